/*
 * Handles requests to set DDK properties. The lamp action sends a new lamp value to the instrument
 * only in a manual run while the device is idle, and updates the property only after the
 * instrument accepts it. The method action, and the lamp action in any other situation, only
 * record the new value through DDKPropertyUpdater.
 */
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class SetLampPropertyAction : ISetPropertyAction
    {
        private readonly DriverLogger _logger;
        private readonly IPDACMControl _control;

        public SetLampPropertyAction(DriverLogger logger, IPDACMControl control)
        {
            this._logger = logger;
            this._control = control;
        }

        public void Execute(SetPropertyEventArgs args)
        {
            // In a non-manual or busy context the value is only recorded and nothing is sent to
            // the instrument.
            if (args.RunContext.IsManual == false)
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }

            if (this._control.DDKRunState != DDKRunState.Idle)
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }

            SetIntPropertyEventArgs intArgs = (SetIntPropertyEventArgs) args;
            IIntProperty intProperty = (IIntProperty)args.Property;

            // A null new value is dropped: nothing is sent and the property keeps its old value.
            if (intArgs.NewValue == null)
            {
                return;
            }

            // The value goes to the Status resource under the key "Lamp".
            bool result = _control.SetProperty(RCResourceIdentifier.Status,
                new RCKeyValueInt("Lamp", intArgs.NewValue.Value).GetInterface());
            if (!result)
            {
                this._logger.LogMessage(EAuditLevel.Error, Message.ERROR_FailedToSetLampMode);
                return;
            }

            // The property changes only after the instrument has accepted the value, so a failed
            // set leaves the old value shown.
            intProperty.Update(intArgs.NewValue);
        }
    }

    internal class SetMethodPropertyAction : ISetPropertyAction
    {
        public void Execute(SetPropertyEventArgs args)
        {
            DDKPropertyUpdater.UpdatePropertyOnly(args);
        }
    }
}
