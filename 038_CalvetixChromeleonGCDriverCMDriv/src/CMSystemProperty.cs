/*
 * Creates an integer method-step property for a device. It is named after an ECMSystemProperty
 * value, has no parent key and is not a time or ramp step. Only a preflight action is attached, so
 * no action runs for run-time writes. The preflight handler is hooked only if intProperty is
 * already writeable.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>
    /// デバイス毎の状態や設定値等 「DDK_State」 「DDK_Method」といったプロパティがこれにあたる.
    /// </summary>
    public class CMSystemProperty : CMProperty<IIntProperty>
    {
        public static string GetSystemPropertyName(ECMSystemProperty propertyType)
        {
            return propertyType.ToString ();
        }

        public CMSystemProperty ( UCIFUniqueID ifID , string logicalDeviceID
            ,ECMSystemProperty propertyType,IIntProperty intProperty, DriverEngine.ILoggingAndSystemAudit  logger)
            : base(new CMPropertyId(ifID, logicalDeviceID, false, false, true, GetSystemPropertyName(propertyType), string.Empty), intProperty)
        {
            SetOnSetAction(null, new PreflightSetMethodPropertyAction(logger));
        }
    }
}
