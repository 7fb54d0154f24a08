/*
 * Reads one named child element of the device's status XML and publishes it as an integer or
 * double status property. Each Update fetches and parses the full status XML, then dispatches on
 * the property's interface type. Integer values accept true/false as 1/0, and doubles are rounded
 * to the digit count of the property's value type. When the element is missing or empty, the
 * property is updated with null and an error is logged. The parse helpers are static and take the
 * element and logger as arguments, so they can be called without an instance.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.DeviceControl;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    public class CMParseXmlProperty : CMProperty, ICMMonitoringPropery
    {
        public static readonly string UCNodeRidCellTemperature = "CellTemperature_Actual";
        public static readonly string UCNodeRidBalance = "Balance";
        public static readonly string UCNodeRidWLampOperatingTime = "WLampOperatingTime";
        public static readonly string UCNodeRidAutopurgeIsRunning = "DetectorAutopurgeIsRunning";


        private readonly IDeviceControl _control;
        private DriverLogger _logger;
        private readonly string _nodeName = "";

        public CMParseXmlProperty( IDeviceControl control , string ddkKey , string nodeName , IProperty property , DriverLogger logger )
            : base( PropertyType.GeneralStatusType( ) , ddkKey , property , "" )
        {
            _control = control;
            _nodeName = nodeName;
            _logger = logger;
        }

        public void Update( )
        {
            if ( _control == null || _property==null)
            {
                _logger.LogMessage( EAuditLevel.Error ,
                     string.Format( "{0}:Fail to Update value from UC StatusXML[{1}]." ,
                        base.DDKKey , _nodeName ) );
                return;
            }
            // The status is fetched anew on every call, and XElement.Parse throws on malformed
            // XML, with the exception passing to the caller.
            var element = XElement.Parse( _control.GetInstrumentStatus( false ) );
            // The two type checks are independent, so a property implementing both interfaces
            // would receive both updates.
            if ( _property as IIntProperty != null )
            {
                UpdateIntValue( element );
            }
            if ( _property as IDoubleProperty != null )
            {
                UpdateDoubleValue( element );
            }
        }

        private void UpdateIntValue( XElement resultElement )
        {
            var intProperty = _property as IIntProperty;
            if (intProperty ==null)
            {
                _logger.LogMessage( EAuditLevel.Error ,
                     string.Format( "{0}:Fail to Update value from UC StatusXML[{1}]." ,
                        base.DDKKey , _nodeName ) );
                return;
            }
            int value = 0;
            if ( !ParseStatusXmlNode( resultElement , _nodeName , _logger , out value ) )
            {
                _logger.LogMessage( EAuditLevel.Error , string.Format( "{0} is not available now." , base.DDKKey ) );
                // Passing null instead of 0 keeps a missing element distinguishable from a real
                // zero reading.
                intProperty.Update( null );
                return;
            }
            intProperty.Update( value );
        }

        private void UpdateDoubleValue( XElement resultElement )
        {
            var doubleProperty = _property as IDoubleProperty;
            if ( doubleProperty == null )
            {
                _logger.LogMessage( EAuditLevel.Error ,
                     string.Format( "{0}:Fail to Update value from UC StatusXML[{1}]." ,
                        base.DDKKey , _nodeName ) );
                return;
            }
            double value = 0;
            if ( !ParseStatusXmlNode( resultElement , _nodeName , _logger , out value ) )
            {
                _logger.LogMessage( EAuditLevel.Error , string.Format( "{0} is not available now." , base.DDKKey ) );
                doubleProperty.Update( null );
                return;
            }

            // Digits stays 0 when the value type is not ITypeDouble, so the value is then rounded
            // to a whole number.
            int digits = 0;
            var typeDouble = doubleProperty.ValueType as ITypeDouble;
            if (typeDouble !=null)
            {
                digits = typeDouble.Digits;
            }
            // 整数記号丸め
            value = ( double ) Math.Round(( decimal ) value , digits ,MidpointRounding.AwayFromZero );
            doubleProperty.Update( value );
        }


        public static bool ParseStatusXmlNode( XElement element , string nodeName , DriverLogger logger , out int getValue )
        {
            var stringValue = GetElementValue( element, nodeName );
            // エラー
            if ( string.IsNullOrEmpty( stringValue ) )
            {
                getValue = 0;
                return false;
            }

            //Boolean型の判定を先に。
            var isSuccessed = false;
            bool boolValue = false;
            //Boolanの場合は0 or 1に変換
            if ( bool.TryParse( stringValue , out boolValue ) )
            {
                getValue = boolValue ? 1 : 0;
                isSuccessed = true;
            }
            else
            {
                // XmlConvert.ToInt32 throws FormatException or OverflowException for text that is
                // not an XML integer, so such values raise an exception instead of returning
                // false.
                getValue = XmlConvert.ToInt32( stringValue );
                isSuccessed = true;
            }

            if ( !isSuccessed )
            {
                logger.LogMessage( EAuditLevel.Warning , string.Format( "{0} is unavailable in status XML." , nodeName ) );
            }
            return isSuccessed;
        }

        /// <summary>
        /// booleanのチェック
        /// </summary>
        /// <param name="valueText"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsBoolean( string valueText , out bool value )
        {
            // Applies the same boolean test that ParseStatusXmlNode uses before its integer
            // conversion.
            return bool.TryParse( valueText , out value );
        }


        public static bool ParseStatusXmlNode( XElement element , string nodeName , DriverLogger logger , out double getValue )
        {
            var stringValue = GetElementValue( element, nodeName );
                if (string.IsNullOrEmpty(stringValue))
                {
                    getValue = 0.0d;
                    return false;
                }

                // XmlConvert uses invariant XML syntax, so "1.5" parses regardless of culture and
                // "INF" or "NaN" are accepted, while non-numeric text throws.
                getValue = XmlConvert.ToDouble(stringValue);
            return true;
        }

        public static string GetElementValue( XElement element , string nodeName )
        {
            // Only a direct child of the given element is matched, by exact name. A missing child
            // and an empty one both return an empty string, which the parse helpers treat as
            // unavailable.
            if (element == null)
            {
                return "";
            }

            if (element.Element( nodeName ) == null)
            {
                return "";
            }
            return element.Element( nodeName ).Value;
        }
    }
}
