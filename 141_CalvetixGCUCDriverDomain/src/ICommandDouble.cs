using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>(相当する)数値型の引数を取るインターフェイスです。</summary>
    public interface ICommandDouble : ICommandValidate, ICommandUnit, ICommandWithArg, ICommand
    {
        /// <summary>小数点以下の桁数を取得します。</summary>
        int GetDecimalPlaces();

    }
}
