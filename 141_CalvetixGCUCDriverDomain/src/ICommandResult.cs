namespace Calvetix.GCUCDriverDomain
{
    ///<summary>コマンドの応答結果情報です。</summary>
    public interface ICommandResult
    {
        ///<summary>正常性を取得します。</summary>
        bool IsOK();

        ///<summary>エラーメッセージを取得します。</summary>
        string GetErrorMessage(bool isInvaliant);

        ///<summary>結果のレスポンスを取得します。</summary>
        ICommandResponse GetResponse();
    }
}
