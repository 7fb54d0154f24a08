/*
 * Publishes a headspace sampler vial status as a driver property by reading seven device status
 * keys and combining them through VialStatusCalculator. The constructor stores its collaborators
 * and immediately calls Update, which can be called again later to refresh the value. Depending on
 * the configured status type, the combined status is published as an integer code, a display
 * string, or an equilibration time. The key list is indexed by VialStatusItem values, and its
 * first entry also becomes the base class key, so it must not be empty.
 */
using System;
using System.Collections.Generic;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.HS20.Driver.Resources;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.DDKProperty
{
    /// <summary>
    /// Driver property for the transport status of the headspace sampler.
    /// </summary>
    public class HS20TransportStatusProperty : CMProperty, ICMMonitoringPropery
    {
        private readonly IDeviceControl _control;
        private readonly IPropertyUpdator _updater;
        private DriverLogger _logger;
        /// <summary>
        /// Selects which of the three forms Update publishes; a value outside the three handled
        /// cases publishes nothing.
        /// </summary>
        private VialStatusPropertyType _statusType;
        /// <summary>
        /// Device status keys, read by casting a VialStatusItem value to an index.
        /// </summary>
        private List<string> _ucKeys;

        /// <summary>
        /// Initializes an instance of HS20TransportStatusProperty class.
        /// </summary>
        /// <param name="type">The method or variable type.</param>
        /// <param name="ddkKey">The key in Cm Driver.</param>
        /// <param name="property">The property to be created for cm driver framework.</param>
        /// <param name="ucKeys">The status keys in GC device.</param>
        /// <param name="control">The reference of GC network device.</param>
        /// <param name="updator">The property updater.</param>
        /// <param name="logger">The driver logger.</param>
        /// <param name="statusType">The kind of status value to publish.</param>
        public HS20TransportStatusProperty(
            PropertyType type,
            string ddkKey, 
            IProperty property,
            List<string> ucKeys,
            IDeviceControl control,
            IPropertyUpdator updator,
            DriverLogger logger,
            VialStatusPropertyType statusType)
            : base(type, ddkKey, property, ucKeys[0], null, null)
        {
            _control = control;
            _updater = updator;
            _logger = logger;
            _statusType = statusType;
            _ucKeys = ucKeys;
            // Runs last, after every field is assigned, so the property holds a device value as
            // soon as it is constructed.
            Update();
        }

        /// <summary>
        /// Update internal value of property with value in GC device.
        /// </summary>
        public void Update()
        {
            // This check also stops the integer and string paths, even though those update
            // _property directly rather than through the updater.
            if( _updater == null )
            {
                return;
            }
            // A list whose length differs from the number of VialStatusItem names makes the method
            // return silently, with nothing logged.
            if( _ucKeys.Count != Enum.GetNames( typeof( VialStatusItem ) ).Length )
            {
                return;
            }
            var currentVialNoKey = _control.GetStatusKeyValue( _ucKeys[ (int)VialStatusItem.ElementID ] );
            var carryVialNoKey = _control.GetStatusKeyValue( _ucKeys[ (int)VialStatusItem.BatchLineNo ] );
            // A key that cannot be cast to IUCKeyValueString becomes null and so counts as missing
            // in the check below.
            var vialStatusKey1 = _control.GetStatusKeyValue( _ucKeys[ (int)VialStatusItem.ActionPhase ] ) as IUCKeyValueString;
            var vialStatusKey2 = _control.GetStatusKeyValue( _ucKeys[ (int)VialStatusItem.InjectionPhase ] ) as IUCKeyValueString;
            var stageCounterKey = _control.GetStatusKeyValue( _ucKeys[ (int)VialStatusItem.AgitateRunTime ] );
            var processCounterKey = _control.GetStatusKeyValue( _ucKeys[ (int)VialStatusItem.OvenEquilTime ] );
            var notReadyReasonKey = _control.GetStatusKeyValue( _ucKeys[ (int)VialStatusItem.OvenEquilExtendedReason ] ) as IUCKeyValueString;

            // If any key is missing, an error naming this property's DDK key is logged and the
            // previous value is left in place.
            if( currentVialNoKey == null
                || carryVialNoKey == null
                || vialStatusKey1 == null
                || vialStatusKey2 == null
                || stageCounterKey == null
                || processCounterKey == null
                || notReadyReasonKey == null )
            {
                _logger.LogMessage( EAuditLevel.Error,
                    string.Format( Message.ERROR_FailedToGetProperty, this.DDKKey) );
                return;
            }
            // Both phase strings and the not-ready reason are combined into a single RCVialStatus,
            // which all three output forms are derived from.
            var vialStatus = VialStatusCalculator.GetVialStatus( vialStatusKey1.Value, vialStatusKey2.Value, notReadyReasonKey.Value );
            switch( _statusType )
            {
                case VialStatusPropertyType.TypeInt:
                UpdateIntProperty( (int)VialStatusCalculator.ConvertVialStatus( vialStatus ) );
                break;
                case VialStatusPropertyType.TypeString:
                UpdateStringProperty( VialStatusCalculator.GetVialStatusString( vialStatus ) );
                break;
                case VialStatusPropertyType.TypeTime:
                // The process counter survives only in the four equilibration states; for example,
                // a counter of 120.0 is published as 120.0 during Equilib but as 0.0 in any other
                // state.
                IUCKeyValueDouble value = processCounterKey as IUCKeyValueDouble;
                switch( vialStatus )
                {
                    case RCVialStatus.Equilib:
                    case RCVialStatus.Equilib_Carry:
                    case RCVialStatus.Equilib_GCReady:
                    case RCVialStatus.Equilib_TrapNotReady:
                    break;
                    default:
                    value.Value = 0.0;
                    break;
                }
                // Unlike the other two forms, the time is sent through the updater as the device
                // key value object itself.
                _updater.UpdateProperty( _property, value );
                break;
            }
        }

        /// <summary>
        /// Each of these helpers updates the value only when _property implements the matching
        /// typed interface, and otherwise does nothing.
        /// </summary>
        private void UpdateIntProperty( int value )
        {
            IIntProperty prop = _property as IIntProperty;
            if( prop != null )
            {
                prop.Update( value );
            }
        }

        private void UpdateDoubleProperty( double value )
        {
            IDoubleProperty prop = _property as IDoubleProperty;
            if( prop != null )
            {
                prop.Update( value );
            }
        }

        private void UpdateStringProperty( string value )
        {
            IStringProperty prop = _property as IStringProperty;
            if( prop != null )
            {
                prop.Update( value );
            }
        }
    }
}
