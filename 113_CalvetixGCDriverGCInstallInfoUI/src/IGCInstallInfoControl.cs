namespace Calvetix.GCDriver.GCInstallInfoUI
{
    /// <summary>
    /// インストール情報画面の各タブのコントロール
    /// </summary>
    internal interface IGCInstallInfoControl
    {
        /// <summary>コントロールが保持する値に誤りがあるか</summary>
        bool HasError { get; }

        /// <summary>表示するデータを設定する</summary>
        void SetControlData(IGCInstallInfoControlData controlData);
    }
}
