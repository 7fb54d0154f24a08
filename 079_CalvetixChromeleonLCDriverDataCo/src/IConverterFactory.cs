using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.UniversalControl.ProcessInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// DDKを扱う場合。と　UCを扱う場合
    /// デバイス固有ごとに実装する
    /// の差し替えを行えるクラスです
    /// </summary>
    public interface IConverterFactory
    {
        /// <summary>
        /// DDK用の変換を行うクラスを構築します。
        /// 
        /// 固有のクラスを生成する場所
        /// </summary>
        ConverterCollection CreateDDKtoUC(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF);

        /// <summary>
        /// UC用の変換を行うクラスを構築します。
        /// 固有のクラスを生成する場所
        /// </summary>
        ConverterCollection CreateUCtoDDK(IDeviceSettings deviceSettings, List<string> idsForKeyValue, IUCProcessIFBase processIF);
    }
}
