using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// デバイスを列挙
    /// </summary>
    public enum EDeviceKind
    {
        /// <summary>
        /// None is zero, so an unset EDeviceKind field defaults to None rather than to a real
        /// device.
        /// </summary>
        None = 0,
        
        /// <summary>AOC</summary>
        AOC,

        /// <summary>注入口</summary>
        INJ,

        /// <summary>カラム＆オーブン</summary>
        Column,

        /// <summary>補助検出器</summary>
        AFT,

        /// <summary>検出器</summary>
        DET,

        /// <summary>補助ヒータ</summary>
        AddHeater,

        /// <summary>補助流路</summary>
        AddFlow
    }

    /// <summary>
    /// デバイスメソッドUIのインターフェイス
    /// </summary>
    public interface IDeviceMethodUI
    {
        /// <summary>
        /// UIを最前面に移動
        /// </summary>
        void BringToFront();

        /// <summary>
        /// 変更フラグ
        /// </summary>
        bool IsDirty { get; set; }

        /// <summary>
        /// メソッド画面を保存するためのチェック
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        bool ValidateUI();

        /// <summary>
        /// 表示UIに関連する処理を実行
        /// </summary>
        void ActivateUI();

        /// <summary>
        /// TabStop変更
        /// </summary>
        /// <param name="tabStop">TabStop</param>
        void SetTabStop(bool tabStop);

        /// <summary>
        /// ViewModel設定
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        /// <param name="configData">configData</param>
        /// <param name="uiTitle">UI名称</param>
        void SetViewModel(IViewModelStruct viewModel, GCZConfigData configData, string uiTitle);

        /// <summary>
        /// UI更新
        /// </summary>
        void UpdateUI();

        /// <summary>
        /// ヘルプ
        /// </summary>
        /// <returns>対応(True)非対応(False)</returns>
        bool ShowHelp();

        /// <summary>
        /// メソッドをUIに設定（デバイスメソッドカラム用、現在のUIが無効な場合の設定）
        /// </summary>
        void NotifyMethodXMLSet();
    }
}
