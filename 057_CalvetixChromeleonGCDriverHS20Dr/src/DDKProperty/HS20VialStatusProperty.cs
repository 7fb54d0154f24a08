using System.Linq;

using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonGCDriver.HS20.Driver.Resources;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.DDKProperty
{
    /// <summary>
    /// Monitoring property for Vial status
    /// </summary>
    public class HS20VialStatusProperty : CMProperty, ICMMonitoringPropery
    {
        /// <summary>
        /// Consttant element iD for the vial number
        /// </summary>
        private const string VialNoElementID = "VialStatus_VilaNo";

        /// <summary>
        /// Consttant element iD for the vial status
        /// </summary>
        private const string VialStatusElementID = "VialStatus_ElementID";

        /// <summary>
        /// Consttant element iD for the batch line number
        /// </summary>
        private const string VialStatusBatchLineNo = "VialStatus_BatchLineNo";
 
        /// <summary>
        /// Consttant element iD for the action phase status
        /// </summary>
        private const string VialStatusActionPhase = "VialStatus_ActionPhase";

        /// <summary>
        /// Consttant element iD for the injection phase status
        /// </summary>
        private const string VialStatusInjectionPhase = "VialStatus_InjectionPhase";

        /// <summary>
        /// Consttant element iD for the agitate time
        /// </summary>
        private const string VialStatusAgitateRunTime = "VialStatus_AgitateRunTime";

        /// <summary>
        /// Consttant element iD for the remaining equilibration time
        /// </summary>
        private const string VialStatusOvenEquilTime = "VialStatus_OvenEquilTime";

        /// <summary>
        /// Consttant element iD for the reason of equilibration extension
        /// </summary>
        private const string VialStatusOvenEquilExtendedReason = "VialStatus_OvenEquilExtendedReason";

        /// <summary>
        /// DDK instance
        /// </summary>
        private readonly IDeviceControl _control;

        /// <summary>
        /// instrument property updator
        /// </summary>
        private readonly IPropertyUpdator _updater;
        
        /// <summary>
        /// DriverLogger instance
        /// </summary>
        private DriverLogger _logger;

        /// <summary>
        /// vial number
        /// </summary>
        private int _ddkPropertyNo;

        /// <summary>
        /// Property data type
        /// </summary>
        private VialStatusPropertyType _statusType;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">Property type</param>
        /// <param name="ddkKey">DDK key</param>
        /// <param name="property">Chromeleon property</param>
        /// <param name="ucKey">Universal control key</param>
        /// <param name="updator">Instrument property updator</param>
        /// <param name="ddkProeprtyNo">vial number</param>
        /// <param name="statusType">Property data type</param>
        public HS20VialStatusProperty(PropertyType type, string ddkKey, IProperty property, string ucKey,IDeviceControl control, IPropertyUpdator updator, DriverLogger logger, int ddkProeprtyNo, VialStatusPropertyType statusType)
            : base(type, ddkKey, property, ucKey)
        {
            // All fields are assigned before Update runs, because Update reads every one of them;
            // the property therefore holds the instrument value as soon as it is constructed.
            _control = control;
            _updater = updator;
            _logger = logger;
            _ddkPropertyNo = ddkProeprtyNo;
            _statusType = statusType;
            Update();
        }

        /// <summary>
        /// Update the property value
        /// </summary>
        public void Update()
        {
            // Without an updater or a UC key there is nothing to read, so the property keeps its
            // previous value and nothing is logged.
            if (_updater == null || string.IsNullOrEmpty(UCKey))
            {
                return;
            }

            // get monitoring data from Vial_x
            IUCKeyValueCollection statusCollection = _control.GetStatusKeyValue(UCKey) as IUCKeyValueCollection;
            // The status value for this key must be a collection of per-vial collections; any
            // other shape leaves the property unchanged.
            if (statusCollection == null)
            {
                return;
            }

            // convert Vial_x to collection
            IUCKeyValueCollection collection = GetVialStatusCollection(statusCollection);
            // If no vial entry matches this property's vial number, the property is left unchanged
            // and nothing is logged.
            if (collection == null)
            {
                return;
            }

            // get value from collection
            IUCKeyValueString vialStatus = null;
            IUCKeyValueInt batchlineNo = null;
            IUCKeyValueString actionPhase = null;
            IUCKeyValueString injectionPhase = null;
            IUCKeyValueInt agitatTime = null;
            IUCKeyValueDouble ovenEquilTime = null;
            IUCKeyValueString ovenEquilExtended = null;
            IUCKeyValueInt ddkVialNo = null;

            // Entries with unknown IDs are ignored; if an ID occurs twice, the later entry wins.
            // An entry of the wrong value type ends up null here and fails the check below.
            foreach (IUCKeyValue one in collection.Entries)
            {
                switch (one.ID)
                {
                    case VialNoElementID:
                        ddkVialNo = one as IUCKeyValueInt;
                        break;
                    case VialStatusElementID:
                        vialStatus = one as IUCKeyValueString;
                        break;
                    case VialStatusBatchLineNo:
                        batchlineNo = one as IUCKeyValueInt;
                        break;
                    case VialStatusActionPhase:
                        actionPhase = one as IUCKeyValueString;
                        break;
                    case VialStatusInjectionPhase:
                        injectionPhase = one as IUCKeyValueString;
                        break;
                    case VialStatusAgitateRunTime:
                        agitatTime = one as IUCKeyValueInt;
                        break;
                    case VialStatusOvenEquilTime:
                        ovenEquilTime = one as IUCKeyValueDouble;
                        break;
                    case VialStatusOvenEquilExtendedReason:
                        ovenEquilExtended = one as IUCKeyValueString;
                        break;
                    default:
                        break;
                }
            }

            // All eight entries must be present with the expected value type, whatever _statusType
            // this property reports; otherwise an error is logged and the value stays unchanged.
            if (vialStatus == null || batchlineNo == null || actionPhase == null || injectionPhase == null || agitatTime == null ||
                ovenEquilTime == null || ovenEquilExtended == null || ddkVialNo == null)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_FailedToGetProperty, DDKKey));
                return;
            }
                

            // calculate current state
            RCVialStatus status = VialStatusCalculator.GetVialStatus(actionPhase.Value, injectionPhase.Value, ovenEquilExtended.Value);

            // update
            switch (_statusType)
            {
                case VialStatusPropertyType.TypeVialNo:
                    UpdateIntProperty(ddkVialNo.Value);
                    break;
                case VialStatusPropertyType.TypeInt:
                    UpdateIntProperty((int)VialStatusCalculator.ConvertVialStatus(status));
                    break;
                case VialStatusPropertyType.TypeString:
                    UpdateStringProperty(VialStatusCalculator.GetVialStatusString(status));
                    break;
                case VialStatusPropertyType.TypeTime:
                    // The remaining equilibration time only counts in the four equilibration
                    // states; in every other state 0 is reported.
                    if (status != RCVialStatus.Equilib && status != RCVialStatus.Equilib_Carry &&
                        status != RCVialStatus.Equilib_GCReady && status != RCVialStatus.Equilib_TrapNotReady)
                    {
                        ovenEquilTime.Value = 0;
                    }
                    // Unlike the other types, the whole key value is handed to the updater rather
                    // than a plain number.
                    _updater.UpdateProperty(_property, ovenEquilTime);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Get the collection of desired vial
        /// </summary>
        /// <param name="collection">all collection of vial status</param>
        /// <returns>the collection of desired vial</returns>
        private IUCKeyValueCollection GetVialStatusCollection(IUCKeyValueCollection collection)
        {
            // Only nested collections are searched; plain entries at the top level are skipped,
            // and the first matching vial is returned.
            foreach (IUCKeyValueCollection one in collection.Entries.OfType<IUCKeyValueCollection>())
            {
                IUCKeyValueString vialElementID = one.Entries.FirstOrDefault(one1 => one1.ID == VialStatusElementID) as IUCKeyValueString;
                if (vialElementID != null)
                {
                    // Vial numbers count from the other end: a property number n matches "Vial_" +
                    // (12 - n), so 0 gives "Vial_12", 11 gives "Vial_1" and 12 gives "Vial_0". The
                    // match is an exact string comparison.
                    if (vialElementID.Value == "Vial_" + (12 - _ddkPropertyNo).ToString())
                    {
                        return one;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// update value property value
        /// </summary>
        /// <param name="value">property value</param>
        private void UpdateIntProperty(int value)
        {
            // If the property is not of the matching type, the update is skipped silently; the
            // same applies to the two helpers below.
            IIntProperty intProperty = _property as IIntProperty;
            if (intProperty != null)
            {
                intProperty.Update(value);
            }
        }

        /// <summary>
        /// update value property value
        /// </summary>
        /// <param name="value">property value</param>
        private void UpdateDoubleProperty(double value)
        {
            IDoubleProperty doubleProperty = _property as IDoubleProperty;
            if (doubleProperty != null)
            {
                doubleProperty.Update(value);
            }
        }

        /// <summary>
        /// update value property value
        /// </summary>
        /// <param name="value">property value</param>
        private void UpdateStringProperty(string value)
        {
            IStringProperty stringProperty = _property as IStringProperty;
            if (stringProperty != null)
            {
                stringProperty.Update(value);
            }
        }
    }
}
