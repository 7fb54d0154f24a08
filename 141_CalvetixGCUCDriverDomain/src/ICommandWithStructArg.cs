namespace Calvetix.GCUCDriverDomain
{
    /// <summary>構造体データが引数保持しているCommandのインターフェイスです。</summary>
    public interface ICommandWithStructArg<T> : ICommandWithArg, ICommand
        where T: class, GCKeyValueMetaData.IIDDataStruct
    {
        /// <summary>
        /// 内容のコピーを取得します
        /// </summary>
        T GetArgClone();
    }
}
