/*
 * Turns a reported change in HS-10 status into a list of status-log messages, each holding a text
 * in the current UI language and one in the invariant culture. Update stores the method whose
 * agitation level and phase times decide which phases get a message. Create reads those settings,
 * so Update has to be called before Create whenever an oven holder is in a phase that checks them.
 * Create first adds at most one message for the system status, then at most one per oven holder,
 * using CreateFrom to pick a format with or without the vial number. All texts and formats come
 * from the HS10StatusLogMessage resources.
 */
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.HS10.Properties;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.HS10Method;
using Calvetix.GCInfrastructureServices;
using Calvetix.UniversalControl.Types;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Text;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// HS-10状態変化ログファクトリ
    /// </summary>
    public class HS10StatusLogFactory
    {
        /// <summary>
        /// ログ出力を行うインスタンスです。
        /// </summary>
        private ILogger _logger;

        /// <summary>
        /// 現在のメソッドです。
        /// </summary>
        private HS10MethodData _method;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="logger">ログ出力を行うことのできるインスタンスです。</param>
        public HS10StatusLogFactory(ILogger logger)
        {
            // The logger only receives debug traces of the created messages; the messages
            // themselves are returned to the caller of Create.
            this._logger = logger;
        }

        /// <summary>
        /// ドライバが保持するメソッドです。
        /// </summary>
        /// <param name="method">現在のメソッドです。</param>
        public void Update(HS10MethodData method)
        {
            // Replaces the method that Create checks for agitation level and phase times. Create
            // reads it on each call instead of caching its values.
            _method = method;
        }

        /// <summary>
        /// Builds one message from a phase message key and two format keys, running the same steps
        /// for the localized and the invariant text. The phase text is argument 0; when the vial
        /// number is positive, it becomes argument 1 and the vial-number format is used. For
        /// example, vial 3 gives formatIDVialNo with the arguments (text, 3), while vial 0 or a
        /// negative number gives formatIDnoVialNo with only (text).
        /// </summary>
        private StatusLogMessage CreateFrom(HS10BatchActionStatus holderStatus, string messageID, string formatIDVialNo, string formatIDnoVialNo)
        {
            ResourceManager resourceManager = HS10StatusLogMessage.ResourceManager;
            string message = resourceManager.GetString(messageID);
            string messageEn = resourceManager.GetString(messageID, System.Globalization.CultureInfo.InvariantCulture);
            int vialNo = holderStatus.VialNumber;
            // Zero and negative vial numbers both count as no vial, and the argument list built
            // below follows the same test, so the argument count matches the chosen format.
            string idFormat = 0 < vialNo ? formatIDVialNo : formatIDnoVialNo;
            string format = resourceManager.GetString(idFormat);
            string formatEn = resourceManager.GetString(idFormat, System.Globalization.CultureInfo.InvariantCulture);
            List<object> args = new List<object>();
            List<object> argsEn = new List<object>();

            args.Add(message);
            argsEn.Add(messageEn);
            if (0 < vialNo)
            {
                args.Add(vialNo);
                argsEn.Add(vialNo);
            }

            string msg = string.Format(format, args.ToArray());
            string msgEng = string.Format(formatEn, argsEn.ToArray());

            // Logs the bare phase texts, not the formatted lines returned below.
            _logger.LogMessage(ELogLevel.Debug, "Created message:" + message + "(" + messageEn + ")");

            // Every message built here carries the information-level code.
            return new StatusLogMessage(ELogErrorCodes.eLogInformationMessage, msg, msgEng);
        }

        private StatusLogMessage CreateFrom_VialReturnning(HS10BatchActionStatus holderStatus, string formatID)
        {
            ResourceManager manager = HS10StatusLogMessage.ResourceManager;
            int vialNo = holderStatus.VialNumber;
            PropertyNameGetter nameGetter = new PropertyNameGetter();
            string messageID = 0 < vialNo
                ? nameGetter.GetName<string>(() => HS10StatusLogMessage.StartVialReturning)
                : nameGetter.GetName<string>(() => HS10StatusLogMessage.StartVialReturningNoNumber);
            string message = string.Format(manager.GetString(messageID), vialNo.ToString());
            string messageEng = string.Format(manager.GetString(messageID, System.Globalization.CultureInfo.InvariantCulture), vialNo.ToString());

            string format = manager.GetString(formatID);
            string formatEng = manager.GetString(formatID, System.Globalization.CultureInfo.InvariantCulture);
            string msg = string.Format(format, message);
            string msgEng = string.Format(formatEng, messageEng);

            _logger.LogMessage(ELogLevel.Debug, "Created message:" + message + "(" + messageEng + ")");

            return new StatusLogMessage(ELogErrorCodes.eLogInformationMessage, msg, msgEng);
        }

        /// <summary>
        /// ステータスログメッセージのコレクションを作成します。
        /// </summary>
        /// <returns>ステータスログメッセージのコレクションを返却します。</returns>
        /// <param name="statusDiff">状態値差分</param>
        public List<StatusLogMessage> Create(SystemStatusChangedEventArgs statusDiff)
        {
            // Advanced logging is read from the settings on every call. When it is off, the method
            // returns an empty list without looking at statusDiff or the method.
            HS10OptionalSettings settings = new HS10OptionalSettings();
            if (!settings.EnableAdvancedLog)
            {
                return new List<StatusLogMessage>();
            }

            ResourceManager manager = HS10StatusLogMessage.ResourceManager;
            PropertyNameGetter nameGetter = new PropertyNameGetter();
            List<StatusLogMessage> msgs = new List<StatusLogMessage>();

            // システムのステータスのチェック
            if (statusDiff.SystemStatus != null && statusDiff.SystemStatus.Value == SystemStatusID.Aborting)
            {
                // The localized line uses the strongly typed properties, which follow the resource
                // class Culture and fall back to the current UI culture. The English line looks
                // the same key up in the invariant culture.
                string msg = string.Format(
                    HS10StatusLogMessage.MessageFormat_NoVialNo,
                    HS10StatusLogMessage.StartAborting);
                string msgEng = string.Format(
                    HS10StatusLogMessage.MessageFormat_NoVialNo,
                    manager.GetString("StartAborting", System.Globalization.CultureInfo.InvariantCulture));
                StatusLogMessage statusMsg = new StatusLogMessage(ELogErrorCodes.eLogInformationMessage, msg, msgEng);
                msgs.Add(statusMsg);
            }
            // Initializing, NotReady, NotConnected and HeaterOff all map to the same idle message.
            // Since none of these is Aborting, at most one system message is added per call, and
            // it comes before any holder messages.
            if (statusDiff.SystemStatus != null && (
                statusDiff.SystemStatus.Value == SystemStatusID.Initializing ||
                statusDiff.SystemStatus.Value == SystemStatusID.NotReady ||
                statusDiff.SystemStatus.Value == SystemStatusID.NotConnected ||
                statusDiff.SystemStatus.Value == SystemStatusID.HeaterOff))
            {
                string msg = HS10StatusLogMessage.InIdle;
                string msgEng = manager.GetString("InIdle", System.Globalization.CultureInfo.InvariantCulture);
                StatusLogMessage statusMsg = new StatusLogMessage(ELogErrorCodes.eLogInformationMessage, msg, msgEng);
                msgs.Add(statusMsg);
            }



            // These are resource keys that CreateFrom looks up again for both cultures:
            // MessageFormat is used when a vial number is present, and MessageFormat_NoVialNo
            // otherwise.
            string strFormatID = nameGetter.GetName<string>(() => HS10StatusLogMessage.MessageFormat);
            string strFormatNoVialID = nameGetter.GetName<string>(() => HS10StatusLogMessage.MessageFormat_NoVialNo);

            // Each holder adds at most one message, because the checks form a single else-if
            // chain. A phase that is not listed, or a listed phase whose condition fails, adds
            // nothing. Messages follow the order of OvenHolderStatus.
            foreach (var status in statusDiff.OvenHolderStatus)
            {
                if (status.ActionPhase == ModeID.CarryInVial)
                {
                    StatusLogMessage msg = this.CreateFrom(
                        status,
                        nameGetter.GetName<string>(() => HS10StatusLogMessage.StartCarryIn),
                        strFormatID,
                        strFormatNoVialID);
                    msgs.Add(msg);
                }
                else if (status.ActionPhase == ModeID.CarryOutVial)
                {
                    StatusLogMessage msg = this.CreateFrom(
                        status,
                        nameGetter.GetName<string>(() => HS10StatusLogMessage.StartCarryOut),
                        strFormatID,
                        strFormatNoVialID);
                    msgs.Add(msg);
                }
                else if (status.ActionPhase == ModeID.Mixing &&
                    _method.AgitationLevel.GetEnumValue<AgitateModes>() != AgitateModes.Off)
                {
                    // Agitation phases are logged only when the method's agitation level is not
                    // Off. That level is read from _method, so Update must have supplied a method.
                    StatusLogMessage msg = this.CreateFrom(
                        status,
                        nameGetter.GetName<string>(() => HS10StatusLogMessage.StartAgitation),
                        strFormatID,
                        strFormatNoVialID);
                    msgs.Add(msg);
                }
                else if (status.ActionPhase == ModeID.MixingEquilib &&
                    _method.AgitationLevel.GetEnumValue<AgitateModes>() != AgitateModes.Off)
                {
                    StatusLogMessage msg = this.CreateFrom(
                        status,
                        nameGetter.GetName<string>(() => HS10StatusLogMessage.StartAgitationEquilibration),
                        strFormatID,
                        strFormatNoVialID);
                    msgs.Add(msg);
                }
                else if (status.ActionPhase == ModeID.Equilib &&
                         0.0 < _method.ThermostaticTime.GetDoubleValue())
                {
                    // Timed phases are logged only when their method time is strictly positive.
                    // For example, a thermostatic time of 0.0 suppresses this message entirely,
                    // while 5.0 produces it.
                    StatusLogMessage msg = this.CreateFrom(
                        status,
                        nameGetter.GetName<string>(() => HS10StatusLogMessage.StartEquilibrating),
                        strFormatID,
                        strFormatNoVialID);
                    msgs.Add(msg);
                }
                else if (status.ActionPhase == ModeID.CarryOutVialFromOven)
                {
                    // Carry-out from the oven, like carry-in, carry-out and purge, is logged
                    // whenever the phase is reported, with no method condition.
                    StatusLogMessage msg = this.CreateFrom(
                        status,
                        nameGetter.GetName<string>(() => HS10StatusLogMessage.StartVialCarryOutVialFromOven),
                        strFormatID,
                        strFormatNoVialID);
                    msgs.Add(msg);
                }
                else if (status.ActionPhase == ModeID.Inject &&
                         0.0 < _method.InjectTime.GetDoubleValue())
                {
                    // Inject, InjectEquilib and CheckNeedle all depend on InjectTime, so an
                    // injection time of zero silences all three.
                    StatusLogMessage msg = this.CreateFrom(
                        status,
                        nameGetter.GetName<string>(() => HS10StatusLogMessage.StartInjecting),
                        strFormatID,
                        strFormatNoVialID);
                    msgs.Add(msg);
                }
                else if (status.ActionPhase == ModeID.InjectEquilib &&
                         0.0 < _method.InjectTime.GetDoubleValue())
                {
                    StatusLogMessage msg = this.CreateFrom(
                        status,
                        nameGetter.GetName<string>(() => HS10StatusLogMessage.StartInjectEquilibration),
                        strFormatID,
                        strFormatNoVialID);
                    msgs.Add(msg);
                }
                else if (status.ActionPhase == ModeID.CheckNeedle &&
                         0.0 < _method.InjectTime.GetDoubleValue())
                {
                    StatusLogMessage msg = this.CreateFrom(
                        status,
                        nameGetter.GetName<string>(() => HS10StatusLogMessage.StartNeedleChecking),
                        strFormatID,
                        strFormatNoVialID);
                    msgs.Add(msg);
                }
                else if (status.ActionPhase == ModeID.Sampling &&
                         0.0 < _method.LoadTime.GetDoubleValue())
                {
                    // Loading checks LoadTime, while its equilibration below checks
                    // LoadEquilibriumTime; the two are tested independently.
                    StatusLogMessage msg = this.CreateFrom(
                        status,
                        nameGetter.GetName<string>(() => HS10StatusLogMessage.StartLoading),
                        strFormatID,
                        strFormatNoVialID);
                    msgs.Add(msg);
                }
                else if (status.ActionPhase == ModeID.SamplingEquilib &&
                         0.0 < _method.LoadEquilibriumTime.GetDoubleValue())
                {
                    StatusLogMessage msg = this.CreateFrom(
                        status,
                        nameGetter.GetName<string>(() => HS10StatusLogMessage.StartLoadEquilibration),
                        strFormatID,
                        strFormatNoVialID);
                    msgs.Add(msg);
                }
                else if (status.ActionPhase == ModeID.Pressurize &&
                         0.0 < _method.PressurizationTime.GetDoubleValue())
                {
                    // Pressurizing and its equilibration likewise depend on separate times,
                    // PressurizationTime and PressurizeEquilibriumTime.
                    StatusLogMessage msg = this.CreateFrom(
                        status,
                        nameGetter.GetName<string>(() => HS10StatusLogMessage.StartPressurizing),
                        strFormatID,
                        strFormatNoVialID);
                    msgs.Add(msg);
                }
                else if (status.ActionPhase == ModeID.PressurizeEquilib &&
                         0.0 < _method.PressurizeEquilibriumTime.GetDoubleValue())
                {
                    StatusLogMessage msg = this.CreateFrom(
                        status,
                        nameGetter.GetName<string>(() => HS10StatusLogMessage.StartPressurizingEquilibration),
                        strFormatID,
                        strFormatNoVialID);
                    msgs.Add(msg);
                }
                else if (status.ActionPhase == ModeID.Purge)
                {
                    StatusLogMessage msg = this.CreateFrom(
                        status,
                        nameGetter.GetName<string>(() => HS10StatusLogMessage.StartPurging),
                        strFormatID,
                        strFormatNoVialID);
                    msgs.Add(msg);
                }

            }

            // The list can be empty even when advanced logging is on, if nothing in statusDiff
            // matched.
            return msgs;
        }
    }
}
