using System;

namespace Calvetix.GCDriver.GCDriverExtension
{
    #region Public Interface

    #region Icon------------------------
    /// <summary>
    /// デモモードの設定を通知するインターフェース
    /// </summary>
    public interface IAutoConfigUIDemoMode
    {
        /// <summary>
        /// Whether the demo option of the GC is in use.
        /// </summary>
        void SetUseGCDemoOption(Boolean isUsing);

        void SetSoftDemoMode(Boolean isDemo);
    }
    #endregion---------------------

    /// <summary>
    /// ヘッドスペースの自動構成情報を取得するインターフェース
    /// </summary>
    public interface IExtensionAutoConfigHSS : IExtension
    {
        /// <summary>
        /// トランスファーラインの種類
        /// </summary>
        /// <returns></returns>
        EExtHSSTransferLineType GetTransferLine();

        /// <summary>
        /// ニードルチェックの有効性
        /// </summary>
        /// <returns></returns>
        bool EnableNeedleCheck();

        /// <summary>
        /// ニードルチェック圧力
        /// </summary>
        /// <returns></returns>
        double GetNeedleCheckPressure();

        /// <summary>
        /// シリアル番号
        /// </summary>
        /// <returns></returns>
        string GetSerialNo();
    }

    #endregion

    
}
