using Calvetix.UniversalControl;
using Calvetix.GCDriver.GCUIControl;

namespace Calvetix.GCDriver.GC2030UI.Status.DirectControl
{
    /// <summary>直接制御画面のインスタンスを作成するファクトリインターフェイス</summary>
    public interface IDirectControlUIFactory
    {
        /// <summary>直接制御画面を作成する</summary>
        /// <returns>直接制御画面のインスタンス</returns>
        IDirectControlUI Create();
    }

    /// <summary>システムチェックプラグインありの直接制御画面のインスタンスを作成するファクトリインターフェイス</summary>
    public interface IDirectControlUIFactoryPlugInSystemCheck : IDirectControlUIFactory
    {
        /// <summary>直接制御画面に表示する内容を設定する。</summary>
        /// <param name="uiInfo">ステータスUI情報</param>
        /// <param name="viewModel">システムチェック状態用のViewModelのインスタンス</param>
        void SetViewModel(GCZStatusUIInfo uiInfo, SystemCheckUIPlugInViewModel viewModel);
    }

    /// <summary>直接制御画面を操作するためのインターフェイス</summary>
    public interface IDirectControlUI : IUCIFBase
    {
        /// <summary>IDを取得する</summary>
        /// <returns>設定したID</returns>
        string GetID();

        /// <summary>親画面との関連付け</summary>
        /// <param name="parentUI">親画面</param>
        void SetParent(IDirectControlUIParent parentUI);

        /// <summary>画面をCloseできるか</summary>
        /// <returns>trueであれば問題ありません</returns>
        bool CanClose();
    }

    /// <summary>直接制御画面の親画面と関連付けをする子画面のインターフェイス</summary>
    public interface IDirectControlUIParent
    {
        /// <summary>Closeできない状態のまま非表示状態にする</summary>
        void SetInvisible();
    }
}
