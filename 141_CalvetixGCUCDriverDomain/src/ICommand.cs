namespace Calvetix.GCUCDriverDomain
{
    /// <summary>機能間インターフェイス情報です。</summary>
    public interface ICommand
    {
        /// <summary>コマンドIDを取得します。</summary>
        string GetID();

        /// <summary>デバイスIDを取得します。</summary>
        string GetDeviceID();

        /// <summary>表示名称を取得します。</summary>
        string GetDisplayName();

        /// <summary>コマンドXMLを生成します。</summary>
        string CreateXML();

        /// <summary>
        /// コマンドXMLの値を変更します。
        /// 変更できない場合はFalseを返します。
        /// </summary>
        bool TryCreateChanged(string commandXML, out ICommand createdCommand);

        /// <summary>コマンドを実行します。</summary>
        ICommandResult Execute();

        /// <summary>Mainへの説明情報を作成します。</summary>
        void GetMessage(out string message, out string messageInvariant);
        
        /// <summary>Rejectの説明文を作成します。</summary>
        void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant);
    }
}
