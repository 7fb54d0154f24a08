using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.UniversalControl.ProcessInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// UCのキーバリューのIDをDDKのID表記に変感するためのクラスの実装用。
    /// Dllデバイスごとに実装する。
    /// </summary>
    public interface IIDResolverKeyValue
    {
        /// <summary>
        /// UCで管理しているKeyValueのIDをDDKの表記に変換して配列で返す
        /// </summary>
        List<string> CreatePropertyValueIDs(IDeviceSettings deviceSettings, IUCProcessIFBase processIF);
    }
}
