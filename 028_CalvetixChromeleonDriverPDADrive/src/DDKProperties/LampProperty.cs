/*
 * Publishes a read-only lamp state with four named values, Off 0, On 1, Ignition 2 and Shutdown 3,
 * derived from two status values of the control. Create registers the integer property on the
 * owner device and starts it at Off. Update reads the user lamp mode under "Lamp" and the light
 * status under "LightStatus", and converts the light status with LightStatus.GetD2State. Only
 * while that reports a transition does the mode decide between Ignition and Shutdown.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;
using IInt = Calvetix.ChromeleonDriver.CMDriver.ICMDevice;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class LampProperty : CMProperty, ICMMonitoringPropery
    {
        private static readonly string DDKName = "Lamp";
        private static readonly string RCID = "LightStatus";
        private readonly IPDACMControl _control;
        private readonly DriverLogger _logger;

        /// <summary>
        /// These numbers are the property values; they must stay within the 0..3 range given to
        /// CreateInt in Create.
        /// </summary>
        private enum LampState : int
        {
            Off = 0,
            On = 1,
            Ignition = 2,
            Shutdown = 3
        }

        /// <summary>
        /// Lamp mode set by the user (0 Off, 1 UV): Idle leaves the lamp off.
        /// </summary>
        private enum UGLampState : int
        {
            Idle = 0
        }
        private LampProperty(string DDKKey, IProperty property, string rcKey, IPDACMControl control, DriverLogger logger)
            : base(PropertyType.GeneralStatusType(), DDKKey, property, rcKey)
        {
            _control = control;
            _logger = logger;
        }

        public static LampProperty Create(IDDK ddk, ICMDevice owner, IUCResourcesProvider rcResourceProvider, IPDACMControl control, DriverLogger logger)
        {
            var type = ddk.CreateInt(0, 3);
            type.AddNamedValue(LampState.Off.ToString(), (int)LampState.Off);
            type.AddNamedValue(LampState.On.ToString(), (int)LampState.On);
            type.AddNamedValue(LampState.Ignition.ToString(), (int)LampState.Ignition);
            type.AddNamedValue(LampState.Shutdown.ToString(), (int)LampState.Shutdown);

            var property = owner.AsIDevice().CreateProperty(DDKName, PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, DDKName), type);
            // Stays Off until the first Update succeeds.
            property.Update((int)LampState.Off);
            
            return new LampProperty(DDKName, property, RCID, control, logger);
        }

        public void Update()
        {
            // Both status values are required; if either is absent the miss is logged at Message
            // level and the property keeps its previous state.
            IUCKeyValueInt lamp = _control.GetProperty(RCResourceIdentifier.Status, "Lamp") as IUCKeyValueInt;
            if (lamp == null)
            {
                _logger.LogMessage(EAuditLevel.Message, string.Format(Message.ERROR_FailedToGetProperty, DDKKey));
                return;
            }

            IUCKeyValueInt d2light = _control.GetProperty(RCResourceIdentifier.Status, RCID) as IUCKeyValueInt;
            if (d2light == null)
            {
                _logger.LogMessage(EAuditLevel.Message, string.Format(Message.ERROR_FailedToGetProperty, DDKKey));
                return;
            }

            IIntProperty property = _property as IIntProperty;

            // Example: during a transition, mode 0 (Idle) gives Shutdown 3 and mode 1 gives
            // Ignition 2; outside a transition only On maps to On 1 and every other state maps to
            // Off 0.
            SignleLampState dGlampState = LightStatus.GetD2State(d2light.Value);
            if(dGlampState == SignleLampState.TurningOnOFf)
            {
                int ugLampValue = lamp.Value;
                property.Update(ugLampValue == (int)UGLampState.Idle ? (int)LampState.Shutdown : (int) LampState.Ignition);
            }
            else
            {
                property.Update(dGlampState == SignleLampState.On ? (int)LampState.On : (int)LampState.Off);
            }
        }
    }
}
