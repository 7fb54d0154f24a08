/*
 * Publishes the device's standard Ready status property as an integer limited to 0 and 1 with
 * named labels, starting at 1. Monitoring calls Update() to recompute it from the control's
 * connection and run state, while Update(bool) sets it directly. Both lock on the instance, so the
 * two writes do not interleave.
 */
using Calvetix.UniversalControl.ResourceInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.PDA.Driver.Properties;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class ReadyProperty : CMProperty, ICMMonitoringPropery, ICMMProperyUpdateWithValue<bool>
    {
        #region Constructors

        private ReadyProperty(string DDKKey, IProperty property, string rcKey, IPDACMControl control, DriverLogger logger)
             : base(
                new PropertyType(
                    PropertyCategory.Status,
                    PropertyOption.NeedsMonitoring),
                      DDKKey, property, rcKey)
        {
            _control = control;
            _logger = logger;
            // The base class holds the property as IProperty; this typed reference is used for
            // integer updates.
            _readyProperty = _property as IIntProperty;
        }

        public static ReadyProperty Create(IDDK ddk, ICMDevice owner, IUCResourcesProvider rcResourceProvider, IPDACMControl control, DriverLogger logger)
        {
            ITypeInt type = ddk.CreateInt(0, 1);
            type.AddNamedValue(Properties.Resources.Ready_FalseLabel, 0);
            type.AddNamedValue(Properties.Resources.Ready_TrueLabel,  1);

            IIntProperty property = owner.AsIDevice().CreateStandardProperty(StandardPropertyID.Ready, type);
            property.HelpText = PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, DDKName);
            // The property starts as ready (1) until the first Update call changes it.
            property.Update(1);

            return new ReadyProperty(DDKName, property, "", control, logger);
        }
        #endregion Constructors

        #region Methods
        public void Update()
        {
            lock (this)
            {
                // When the connection is not online, the property is forced to 0 whatever the run
                // state.
                if (_control.ConnectionState != DDKConnectionState.Online)
                {
                    _readyProperty.Update(0);
                    return;
                }
                // Readiness is queried only in the idle run state. In any other online state the
                // previous value is left unchanged.
                if (_control.DDKRunState == DDKRunState.Idle)
                {
                    _readyProperty.Update(_control.IsReadyForRun() ? 1 : 0);
                    return;
                }
            }
        }

        /// <summary>
        /// Writes 1 for true and 0 for false, under the same lock as Update().
        /// </summary>
        public void Update(bool newValue)
        {
            lock (this)
            {
                _readyProperty.Update(newValue ? 1 : 0);
            }
        }
        #endregion Methods

        #region Fields

        private static readonly string DDKName = "Ready";
        private readonly IPDACMControl _control;
        private readonly DriverLogger _logger;
        private readonly IIntProperty _readyProperty;

        #endregion Fields
    }
}
