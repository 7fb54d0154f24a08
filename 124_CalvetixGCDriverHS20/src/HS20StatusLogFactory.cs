/*
 * Turns one system status change into a list of status log messages, each carrying two texts: one
 * from the default resource lookup and one from the invariant culture. Create returns an empty
 * list unless advanced logging is enabled. It then adds idle or aborting messages from the overall
 * status, at most one message per oven holder chosen by batch and injection phase, and transport
 * messages for cooling, carry-out and vial return. Update must supply the method data before
 * Create handles holder phases, because equilibrating and most inject phases are logged only when
 * the matching method time is above zero.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Linq;

using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.UniversalControl.Types;
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCKeyValueMetaData;


namespace Calvetix.GCDriver.HS20
{
    public class HS20StatusLogFactory
    {
        private ILogger _logger = null;
        /// <summary>
        /// Null until Update is called. Create reads its timing fields to skip phases whose
        /// configured time is zero.
        /// </summary>
        private HS20MethodData _method = null;

        public HS20StatusLogFactory(ILogger logger)
        {
            _logger = logger;
        }

        public void Update(HS20MethodData method)
        {
            _method = method;
        }

        /// <summary>
        /// Looks up the phase text and a wrapper format in both cultures and fills the wrapper with
        /// the text, plus the vial number when there is one. For example, vial 3 formats the vial
        /// wrapper with {text, 3}. Vial 0 formats the no-vial wrapper with {text} only.
        /// </summary>
        private StatusLogMessage CreateFrom(HS20BatchActionStatus holderStatus, string messageID, string formatIDVialNo, string formatIDnoVialNo)
        {
            ResourceManager resource = HS20StatusLogMessage.ResourceManager;
            string currentMessageJP = resource.GetString(messageID);
            string currentMessageEN = resource.GetString(messageID, CultureInfo.InvariantCulture);
            int vialNoNumber = holderStatus.VialNumber;
            // Only a positive vial number counts as present; zero or negative selects the wrapper
            // without a vial slot, so the argument count matches the chosen format.
            string vialMessageFormat = (0 < vialNoNumber) ? formatIDVialNo : formatIDnoVialNo;
            string formatJP = resource.GetString(vialMessageFormat);
            string formatEN = resource.GetString(vialMessageFormat, CultureInfo.InvariantCulture);
            List<object> arrayJP = new List<object>();
            List<object> arrayEN = new List<object>();
            arrayJP.Add(currentMessageJP); arrayEN.Add(currentMessageEN);
            if (0 < vialNoNumber) { arrayJP.Add(vialNoNumber); arrayEN.Add(vialNoNumber); }
            string logMessageJP = string.Format(formatJP, arrayJP.ToArray());
            string logMessageEN = string.Format(formatEN, arrayEN.ToArray());
            // The log records the bare phase texts in both languages, not the fully formatted
            // messages.
            _logger.LogMessage(ELogLevel.Info, "Created message:" + currentMessageJP + "(" + currentMessageEN + ")");
            return new StatusLogMessage(ELogErrorCodes.eLogInformationMessage, logMessageJP, logMessageEN);
        }

        /// <summary>
        /// Vial return puts the vial number inside the phase text itself, choosing the numbered or
        /// unnumbered text, and then wraps that result in formatID. Create passes the no-vial
        /// wrapper, which takes a single argument.
        /// </summary>
        private StatusLogMessage CreateFrom_VialReturnning(HS20BatchActionStatus holderStatus, string formatID)
        {
            ResourceManager resource = HS20StatusLogMessage.ResourceManager;
            int vialNoNumber = holderStatus.VialNumber;
            var getter = new PropertyNameGetter();
            string messageName = (0 < vialNoNumber)
                ? getter.GetName(() => HS20StatusLogMessage.StartVialReturning)
                : getter.GetName(() => HS20StatusLogMessage.StartVialReturningNoNumber);
            // The vial number is passed in both branches; string.Format ignores it when the
            // unnumbered text has no placeholder.
            string valueJP = string.Format(resource.GetString(messageName), vialNoNumber.ToString());
            string valueEN = string.Format(resource.GetString(messageName, CultureInfo.InvariantCulture), vialNoNumber.ToString());
            string messageJP = resource.GetString(formatID);
            string messageEN = resource.GetString(formatID, CultureInfo.InvariantCulture);
            string logMessageJP = string.Format(messageJP, valueJP);
            string logMessageEN = string.Format(messageEN, valueEN);
            _logger.LogMessage(ELogLevel.Info, "Created message:" + valueJP + "(" + valueEN + ")");
            return new StatusLogMessage(ELogErrorCodes.eLogInformationMessage, logMessageJP, logMessageEN);
        }

        public List<StatusLogMessage> Create(SystemStatusChangedEventArgs statusDiff)
        {
            var settings = new HS20OptionalSettings();
            // A disabled setting yields a new empty list, never null, so callers can iterate the
            // result without checking.
            if (!settings.EnableAdvancedLog) return new List<StatusLogMessage>();

            ResourceManager resource = HS20StatusLogMessage.ResourceManager;
            var getter = new PropertyNameGetter();
            List<StatusLogMessage> logs = new List<StatusLogMessage>();

            // The first text comes from the strongly typed properties and the second from the same
            // keys looked up in the invariant culture.
            if (statusDiff.SystemStatus == SystemStatusID.Aborting)
            {
                string messageJP = string.Format(HS20StatusLogMessage.MessageFormat_NoVialNo, 
                    HS20StatusLogMessage.StartAborting);
                string messageEN = string.Format(HS20StatusLogMessage.MessageFormat_NoVialNo, 
                    resource.GetString("StartAborting", CultureInfo.InvariantCulture));
                var log = new StatusLogMessage(ELogErrorCodes.eLogInformationMessage, messageJP, messageEN);
                logs.Add(log);
            }
            // The status is a single value, so it matches at most one of the aborting and idle
            // branches. Ready, NotReady and WaitTempReady all log the same idle message.
            if (statusDiff.SystemStatus == SystemStatusID.Ready ||
                statusDiff.SystemStatus == SystemStatusID.NotReady ||
                statusDiff.SystemStatus == SystemStatusID.WaitTempReady)
            {
                string messageJP = HS20StatusLogMessage.InIdle;
                string messageEN = resource.GetString("InIdle", CultureInfo.InvariantCulture);
                var log = new StatusLogMessage(ELogErrorCodes.eLogInformationMessage, messageJP, messageEN);
                logs.Add(log);
            }

            // The key names come from property expressions through PropertyNameGetter and are
            // passed to CreateFrom, which looks each one up in both cultures.
            string formatName = getter.GetName(() => HS20StatusLogMessage.MessageFormat);
            string formatNameNoVialNo = getter.GetName(() => HS20StatusLogMessage.MessageFormat_NoVialNo);
            // The else-if chain gives each holder at most one message. A phase whose method time
            // is zero or less logs nothing. For example, with InjectTime 0 a holder in the
            // Injecting phase adds no entry.
            foreach (HS20BatchActionStatus holderStatus in statusDiff.OvenHolderStatus)
            {
                // Carry-in and the Inject/Idle vial transfer are logged without any time
                // condition.
                if (holderStatus.ActionPhase == BatchActionPhase.CarryIn)
                {
                    var log = CreateFrom(holderStatus, 
                        getter.GetName(() => HS20StatusLogMessage.StartCarryIn), 
                        formatName, formatNameNoVialNo);
                    logs.Add(log);
                }
                else if (holderStatus.ActionPhase == BatchActionPhase.Equilib && 
                    0.0 < _method.ThermostaticTime.GetDoubleValue())
                {
                    var log = CreateFrom(holderStatus,
                        getter.GetName(() => HS20StatusLogMessage.StartEquilibrating), 
                        formatName, formatNameNoVialNo);
                    logs.Add(log);
                }
                else if (holderStatus.ActionPhase == BatchActionPhase.Inject && holderStatus.InjectionPhase == BatchInjectionPhase.Idle)
                {
                    var log = CreateFrom(holderStatus,
                        getter.GetName(() => HS20StatusLogMessage.StartVialTransferring),
                        formatName, formatNameNoVialNo);
                    logs.Add(log);
                }
                else if (holderStatus.ActionPhase == BatchActionPhase.Inject && holderStatus.InjectionPhase == BatchInjectionPhase.Injecting && 
                    0.0 < _method.InjectTime.GetDoubleValue())
                {
                    var log = CreateFrom(holderStatus,
                        getter.GetName(() => HS20StatusLogMessage.StartInjecting),
                        formatName, formatNameNoVialNo);
                    logs.Add(log);
                }
                else if (holderStatus.ActionPhase == BatchActionPhase.Inject && holderStatus.InjectionPhase == BatchInjectionPhase.Loading && 
                    0.0 < _method.VentTime.GetDoubleValue())
                {
                    var log = CreateFrom(holderStatus,
                        getter.GetName(() => HS20StatusLogMessage.StartLoading),
                        formatName, formatNameNoVialNo);
                    logs.Add(log);
                }
                else if (holderStatus.ActionPhase == BatchActionPhase.Inject && holderStatus.InjectionPhase == BatchInjectionPhase.LoadEquilib && 
                    0.0 < _method.VentEquilibriumTime.GetDoubleValue())
                {
                    var log = CreateFrom(holderStatus,
                        getter.GetName(() => HS20StatusLogMessage.StartLoadEquilibration),
                        formatName, formatNameNoVialNo);
                    logs.Add(log);
                }
                else if (holderStatus.ActionPhase == BatchActionPhase.Inject && holderStatus.InjectionPhase == BatchInjectionPhase.Pressurize && 
                    0.0 < _method.PressurizationTime.GetDoubleValue())
                {
                    var log = CreateFrom(holderStatus,
                        getter.GetName(() => HS20StatusLogMessage.StartPressurizing),
                        formatName, formatNameNoVialNo);
                    logs.Add(log);
                }
                else if (holderStatus.ActionPhase == BatchActionPhase.Inject && holderStatus.InjectionPhase == BatchInjectionPhase.PressEquilib && 
                    0.0 < _method.PressurizeEquilibriumTime.GetDoubleValue())
                {
                    var log = CreateFrom(holderStatus,
                        getter.GetName(() => HS20StatusLogMessage.StartPressurizingEquilibration),
                        formatName, formatNameNoVialNo);
                    logs.Add(log);
                }
                else
                {
                    // Dry purge is the last case. It is logged only when the metadata service
                    // reports DryPurgeTime as available for this method and its value is positive.
                    var metaService = new DependentMetadataService();
                    if (holderStatus.ActionPhase == BatchActionPhase.Inject && holderStatus.InjectionPhase == BatchInjectionPhase.DryPurge &&
                        metaService.IsAvailable(_method.DryPurgeTime, _method) &&
                        0.0 < _method.DryPurgeTime.GetDoubleValue())
                    {
                        var log = CreateFrom(holderStatus,
                            getter.GetName(() => HS20StatusLogMessage.StartDryPurging),
                            formatName, formatNameNoVialNo);
                        logs.Add(log);
                    }
                }
            }

            // Transport status may be null, and then no transport message is added. ActionPhase is
            // one value, so the three checks add at most one message.
            if (statusDiff.TransportStatus != null)
            {
                if (statusDiff.TransportStatus.ActionPhase == BatchActionPhase.Cool)
                {
                    var log = CreateFrom(statusDiff.TransportStatus, 
                        getter.GetName(() => HS20StatusLogMessage.StartVialCooling),
                        formatName, formatNameNoVialNo);
                    logs.Add(log);
                }
                if (statusDiff.TransportStatus.ActionPhase == BatchActionPhase.CarryOut)
                {
                    var log = CreateFrom(statusDiff.TransportStatus, 
                        getter.GetName(() => HS20StatusLogMessage.StartCarryOut),
                        formatName, formatNameNoVialNo);
                    logs.Add(log);
                }
                if (statusDiff.TransportStatus.ActionPhase == BatchActionPhase.Return)
                {
                    // The no-vial wrapper is used because CreateFrom_VialReturnning has already
                    // placed the vial number in the text.
                    var log = CreateFrom_VialReturnning(statusDiff.TransportStatus,
                        formatNameNoVialNo);
                    logs.Add(log);
                }
            }
            // Messages appear in a fixed order: overall status first, then holders in collection
            // order, then transport.
            return logs;
        }
    }
}
