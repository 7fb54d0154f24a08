using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ProcessInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// メソッドXMLを生成するためのインタフェースです。
    /// Dllデバイスごとに実装する。
    /// </summary>
    public interface IPropertyValueInternalToXML
    {
        // プロパティバリューの内容からXMLの生成を行う

        string GetMethodXML(IDeviceSettings deviceSettings, IUCProcessIFMethod processIF, List<IPropertyValueInternal> propertyValues, DriverLogger logger);
    }
}
