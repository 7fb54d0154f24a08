using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>引数を持つCommandのインターフェイスです。</summary>
    public interface ICommandWithArg:ICommand
    {
        /// <summary>引数情報を変更した、新規のコマンドを作成します。</summary>
        ICommandWithArg CreateChangedByArg(IValueAbstruct value);

        /// <summary>引数情報を作成します。</summary>
        IValueAbstruct GetDefaultArg();
    }

    /// <summary>引数のデータプロバイダーになれるコマンドのインターフェイスです。</summary>
    public interface ICommandWithArgData : ICommandWithArg, ICommand
    {
        /// <summary>現在保持している引数情報を含むデータをコピーして、新規作成します。。</summary>
        IIDData CreateCurrentData();
    }
}
