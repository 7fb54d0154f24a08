namespace Calvetix.GCDriver.GCInstallInfoUI
{
    /// <summary>
    /// インストール情報画面の各タブが参照するデータ
    /// </summary>
    internal interface IGCInstallInfoControlData
    {
        /// <summary>インストール情報の変更をデータに反映する</summary>
        void UpdateControlData();

        /// <summary>編集可能であるか</summary>
        bool Editable { get; }

        /// <summary>編集可能であるか設定する</summary>
        void SetEditable(bool editable);
    }
}
