using Calvetix.GCDriver.GCUIControl;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>GCZ用VmodelPGM(double型圧力値、温度値、滴定値用を拡張したエクスプレスタイプ)インターフェース</summary>
    public interface IViewModelGCZProgram : IViewModelPGMRefDoubleExpress
    {
        /// <summary>
        ///  レート表示名を取得
        /// </summary>
        /// <returns>レート表示名</returns>
        string GetRateDisplayName();

        /// <summary>
        ///  値表示名を取得
        /// </summary>
        /// <returns>値表示名</returns>
        string GetValueDisplayName();

        /// <summary>
        /// 保持時間表示名を取得
        /// </summary>
        /// <returns>保持時間表示名</returns>
        string GetHoldTimeDisplayName();

        /// <summary>
        /// 保持時間小数点位置を取得
        /// </summary>
        /// <returns>保持時間の小数点位置</returns>
        int GetHoldTimeDecimalPlaces();

        /// <summary>
        /// 値小数点位置を取得
        /// </summary>
        /// <returns>値の小数点位置</returns>
        int GetValueDecimalPlaces();

        /// <summary>
        /// レート小数点位置を取得
        /// </summary>
        /// <returns>レートの小数点位置</returns>
        int GetRateDecimalPlaces();

        /// <summary>初期プログラム値の要素ID取得</summary>
        /// <returns>初期プログラム値の要素ID</returns>
        string GetInitialValueID();

        /// <summary>プログラム値の要素ID取得</summary>
        /// <returns>一行精密制御の値の要素ID</returns>
        string GetValueElementID();
    }
}
