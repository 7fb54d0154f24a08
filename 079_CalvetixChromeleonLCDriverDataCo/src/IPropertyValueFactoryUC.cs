using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.UniversalControl.ProcessInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// プロパティーバリューを生成するファクトリです。
    /// </summary>
    public interface IPropertyValueFactoryUC
    {
        /// <summary>
        /// リソースから、プロパティーバリューの配列を生成します。
        /// </summary>
        /// <param name="uID">ユニークなデバイスID。</param>
        /// <param name="processIF">UC動的生成処理。</param>
        /// <param name="methodXML">リソース。</param>
        /// <param name="ucIDCollection">UCのキーバリューIDの配列。</param>
        List<IPropertyValueInternal> CreateByResources(ModuleUniqueID uID, IUCProcessIFMethod processIF, string methodXML, List<string> ucIDCollection);
    }
}
