/*
 * Wraps an IInjectHandler so the driver can expose its inject command, position and volume
 * properties, and pass inject and missing-vial notifications on to it. The constructor resets
 * position and volume to their type minimums. It also hooks preflight handlers that log an Abort
 * message when position or volume is set directly in a manual run, or passed as an inject argument
 * in semantic checks and non-manual runs. Vial positions are translated by the converter given to
 * the constructor.
 */
using System;
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.MethodOperator;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public class CMInjectHandler : IMissingVialHandler
    {
        private IInjectHandler _injectHandler = null;
        private IVialPositionConverter _positionConverter = null;
        private DriverLogger _logger = null; 

        public CMInjectHandler(IInjectHandler injectHandler, 
            IVialPositionConverter positionConverter, DriverLogger logger)
        {
            _logger = logger;
            _positionConverter = positionConverter; 
            _injectHandler = injectHandler; 

            // With a null handler nothing is initialised or subscribed, and IsValid reports false.
            if (_injectHandler != null)
            {
                IDoubleProperty vp = _injectHandler.VolumeProperty;
                ITypeDouble vt = vp.ValueType as ITypeDouble;
                if (vt != null)
                {
                    // This goes through the VolumeProperty getter, which reads _injectHandler, so
                    // the field must be assigned above first.
                    VolumeProperty.Update(vt.Minimum); 
                }

                IIntProperty ip = _injectHandler.PositionProperty;
                ITypeInt it = ip.ValueType as ITypeInt;
                if (it != null)
                {
                    ip.Update(it.Minimum); 
                }

                vp.OnPreflightSetProperty += new SetPropertyEventHandler(VolumeProperty_OnPreflightSetProperty);
                ip.OnPreflightSetProperty += new SetPropertyEventHandler(PositionProperty_OnPreflightSetProperty);
                _injectHandler.InjectCommand.OnPreflightCommand += new CommandEventHandler(InjectCommand_OnPreflightCommand);
            }
        }

        public bool IsValid()
        {
            // Only the handler and logger are tested; _positionConverter is not part of this
            // check.
            return (_injectHandler != null) && (_logger != null); 
        }

        public void NotifyInjected()
        {
            _logger.Trace("Called NotifyInjectResponse.");
            _injectHandler.NotifyInjectResponse();
        }

        public ICommand InjectCommand
        {
            get { return _injectHandler.InjectCommand; }
        }

        public IIntProperty PositionProperty
        {
            get { return _injectHandler.PositionProperty; }
        }

        public IDoubleProperty VolumeProperty
        {
            get { return _injectHandler.VolumeProperty; }
        }

        public void NotifyMissingVial(string errorMessage)
        {
            _logger.Trace("Called NotifyMissingVial.");
            _injectHandler.NotifyMissingVial(errorMessage);
        }

        public string GetUCVialPosition(ISamplePreflight samplePreflight)
        {
            // The sample's position string is handed to the converter unchanged, so the result's
            // format depends on that converter.
            string vialPos = samplePreflight.Position; 
            return _positionConverter.ToUCPosition(vialPos);
        }

        private void PositionProperty_OnPreflightSetProperty(SetPropertyEventArgs args)
        {
            // Only a manual run outside a semantic check reaches the Abort message. For example,
            // IsManual true and IsSemanticCheck false logs it, while a semantic check or a
            // non-manual run returns silently.
            if ((args.RunContext.IsSemanticCheck) || (!args.RunContext.IsManual))
            {
                return;
            }

            _logger.LogMessage(EAuditLevel.Abort, Resources.Message.ERROR_InjectPositonNotAllowed); 
        }

        private void VolumeProperty_OnPreflightSetProperty(SetPropertyEventArgs args)
        {
            if ((args.RunContext.IsSemanticCheck) || (!args.RunContext.IsManual))
            {
                return;
            }

            _logger.LogMessage(EAuditLevel.Abort, Resources.Message.ERROR_InjectVolumeNotAllowed); 
        }

        private void InjectCommand_OnPreflightCommand(CommandEventArgs args)
        {
            // This is the inverse of the property handlers. Manual runs outside a semantic check
            // may pass arguments freely, while semantic checks and non-manual runs go on to the
            // argument checks.
            if ((!args.RunContext.IsSemanticCheck) && (args.RunContext.IsManual))
            {
                return;
            }

            // A parameter counts as given only when its value casts to the matching value type. If
            // Position is given, one Abort is logged and the method returns, so Volume is not
            // checked.
            IIntParameterValue injectPositionParam = args.ParameterValue(args.Command.FindParameter("Position")) as IIntParameterValue;
            if (injectPositionParam != null)
            {
                _logger.LogMessage(EAuditLevel.Abort, Resources.Message.ERROR_InjectPositonNotAllowed);
                return;
            }

            IDoubleParameterValue injectVolumeParam = args.ParameterValue(args.Command.FindParameter("Volume")) as IDoubleParameterValue;
            if (injectVolumeParam != null)
            {
                _logger.LogMessage(EAuditLevel.Abort, Resources.Message.ERROR_InjectVolumeNotAllowed);
                return;
            }
        }
    }
}
