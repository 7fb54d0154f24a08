/*
 * Turns an enum type name and value string into display text. APC port values and pressure-unit
 * values get their own text, and every other enum goes to the default provider built over the
 * given resource manager.
 */
using Calvetix.GCGenericData;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.Unit;
using System;
using System.Resources;

namespace Calvetix.GCDriver.HS10Config
{
    public class ConfigEnumResourceProvider : IEnumResourceProvider
    {
        DefaultEnumResourceProvider _defaultProvider;
        
        public ConfigEnumResourceProvider( ResourceManager resourceManager )
        {
            _defaultProvider = new DefaultEnumResourceProvider( resourceManager );
        }

        /// <summary>
        /// Compared against the enumName argument, so pressure-unit values are matched by the
        /// enum's short type name.
        /// </summary>
        private readonly string EPRESSUREUNITID = typeof( EPressureUnit ).Name;

        #region IEnumResourceProvider メンバー

        public string Get( string enumName, string enumValue )
        {
            if ( enumName == typeof( HS10APCPort ).Name )
            {
                try
                {
                    HS10APCPort port = (HS10APCPort)Enum.Parse( typeof( HS10APCPort ), enumValue );
                    if ( port == HS10APCPort.None )
                    {
                        return ConfigResource.HS10APCPort_None;
                    }
                    //1始まり
                    int number = (int)port;
                    // The port's integer value is appended as the number, so a port whose
                    // underlying value is 2 yields the Apc resource text followed by "2".
                    return ConfigResource.HS10APCPort_Apc + number.ToString();
                }
                catch
                {
                    // An unparsable port string falls back to the default provider instead of
                    // throwing.
                    return _defaultProvider.Get( enumName, enumValue );
                }
            }
            else if ( enumName == EPRESSUREUNITID )
            {
                UnitStrings strings = new UnitStrings();
                // A pressure-unit value X is looked up as the unit string ID "Unit_X", ignoring
                // case; a value with no matching ID is returned unchanged.
                string id = string.Format( "Unit_{0}", enumValue );
                try
                {
                    UnitStrings.Eid eid = (UnitStrings.Eid)Enum.Parse( typeof( UnitStrings.Eid ), id, true );
                    return strings.Get( eid );
                }
                catch ( Exception )
                {
                    return enumValue;
                }
            }

            return _defaultProvider.Get( enumName, enumValue );
        }

        #endregion
    }
}
