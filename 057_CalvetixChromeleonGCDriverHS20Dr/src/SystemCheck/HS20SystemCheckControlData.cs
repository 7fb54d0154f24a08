/*
 * Builds the XML control requests that start or cancel an HS-20 system check, and reads the
 * check's state, timing, progress and result back through the device control. CreateControlRequest
 * turns a command name into request XML, and ParseResponse only checks that a reply arrived.
 * GetState and GetSystemCheckStatus translate the state text and the time and progress status keys
 * into driver values. Options and the software name and version are written as properties under
 * the SystemCheck resource key, and GetSoftwareInformation and GetResult read from that same key.
 * The class has no instance fields, so each method works from its arguments alone.
 */
using Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.HS20.Driver.Resources;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.SystemCheck
{
    /// <summary>
    /// ICMSystemCheckControlData
    /// Implementation of HS-20 SystemCheck control request, status data
    /// </summary>
    public class HS20SystemCheckControlData : ICMSystemCheckControlData
    {
        // Elements of XML for SystemCheck run request
        #region SystemCheck

        internal static readonly string XML_ELEMENT_ARRAY_COMMAND = "ArrayOfCommand";
        /// <summary>
        /// Root and child element names of the request envelope; both requests wrap a single
        /// Command inside ArrayOfCommand.
        /// </summary>
        internal static readonly string XML_ELEMENT_COMMAND = "Command";
        /// <summary>
        /// Used twice in the start request: as the text of the Command ID and as the element that
        /// wraps the two argument elements inside Values.
        /// </summary>
        internal static readonly string XML_OBJECT_DO_SYSTEMCHECK = "_DoSystemCheck";
        /// <summary>
        /// Command ID of the cancel request, whose Values element carries no arguments.
        /// </summary>
        internal static readonly string XML_OBJECT_STOP_SYSTEMCHECK = "SystemCheck_Stop";

        /// <summary>
        /// Both requests put Standard in the Category element.
        /// </summary>
        internal static readonly string XML_ELEMENT_CATEGORY = "Category";
        internal static readonly string XML_OBJECT_STANDARD = "Standard";
        internal static readonly string XML_ELEMENT_ID = "ID";
        internal static readonly string XML_ELEMENT_VALUES = "Values";

        /// <summary>
        /// Text placed in both argument elements of every start request, so the request XML carries
        /// true for both checks.
        /// </summary>
        internal static readonly string DEFAULT_ARGUMENT_SYSTEMCHECK = "true";

        /// <summary>
        /// These names serve both as argument element names in the start request XML and as the
        /// property keys that SetOption writes.
        /// </summary>
        internal static readonly string RC_KEY_NAME_ARG_CONSUMABLES = "SystemCheckArg_ConsumablesCheck";
        internal static readonly string RC_KEY_NAME_ARG_NEEDLE = "SystemCheckArg_NeedleCheck";

        /// <summary>
        /// Status keys read through GetStatusKeyValue: the state is read as a string, the two times
        /// as integer seconds and the progress as an integer percent.
        /// </summary>
        internal static readonly string RC_KEY_NAME_SYSTEMCHECK_STATE = "SystemCheck_State";
        internal static readonly string RC_KEY_NAME_SYSTEMCHECK_TOTAL_TIME = "SystemCheck_TotalTimeSec";
        internal static readonly string RC_KEY_NAME_SYSTEMCHECK_REMAIN_TIME = "SystemCheck_RemainTimeInSec";
        internal static readonly string RC_KEY_NAME_SYSTEMCHECK_PROGRESS = "SystemCheck_ProgressPercent";
        /// <summary>
        /// Property keys that are read or written with GetProperty or SetProperty under the
        /// SystemCheck resource key, not read as status keys.
        /// </summary>
        internal static readonly string RC_KEY_NAME_SYSTEMCHECK_RESULT = "Result";
        internal static readonly string RC_KEY_NAME_SOFTWARE_NAME = "SoftwareName";
        internal static readonly string RC_KEY_NAME_SOFTWARE_VERSION = "SoftwareVersion";

        /// <summary>
        /// Command names that CreateControlRequest switches on; these and the state texts below are
        /// const because switch case labels need compile-time constants, unlike the static readonly
        /// names above.
        /// </summary>
        internal const string CONTROL_REQUEST_SYSTEMCHECK_RUN = "DoSystemCheck";
        internal const string CONTROL_REQUEST_SYSTEMCHECK_ABORT = "CancelSystemCheck";
        /// <summary>
        /// State texts reported under SystemCheck_State; GetState compares them case-sensitively,
        /// so any other spelling maps to Error.
        /// </summary>
        internal const string SYSTEMCHECK_STATE_NOT_EXEC = "NotExec";
        internal const string SYSTEMCHECK_STATE_FINISHED = "Finished";
        internal const string SYSTEMCHECK_STATE_ABORTED = "Aborted";
        internal const string SYSTEMCHECK_STATE_STOPPED = "Stopped";
        internal const string SYSTEMCHECK_STATE_EXECUTING = "Executing";
        internal const string SYSTEMCHECK_STATE_STOPPING = "Stopping";

        #endregion

        #region ICMSystemCheckControlData メンバ

        /// <summary>
        /// コントロールリクエスト生成
        /// </summary>
        /// <param name="command">実行コマンド</param>
        /// <param name="logger">ログ出力クラス</param>
        /// <returns>生成したリクエスト</returns>
        public string CreateControlRequest(string command, DriverLogger logger)
        {
            String request = "";
            // Matching is ordinal and case-sensitive: "DoSystemCheck" builds the start XML and
            // "CancelSystemCheck" builds the cancel XML. Any other command, null included, leaves
            // the empty string, and no exception is thrown.
            switch (command)
            {
                case CONTROL_REQUEST_SYSTEMCHECK_RUN:
                    request = CreateRequestStartSystemCheck();
                    break;
                case CONTROL_REQUEST_SYSTEMCHECK_ABORT:
                    request = CreateRequestAbortSystemCheck();
                    break;
            }
            return request;
        }

        /// <summary>
        /// SystemCheck開始コマンド生成
        /// </summary>
        /// <returns></returns>
        private string CreateRequestStartSystemCheck()
        {
            List<object> args;
            List<object> param;
            XElement cmd;


            // Both arguments are fixed to the text true and are added in this order, consumables
            // first and then needle.
            args = new List<object>();
            args.Add(new XElement(RC_KEY_NAME_ARG_CONSUMABLES, DEFAULT_ARGUMENT_SYSTEMCHECK));
            args.Add(new XElement(RC_KEY_NAME_ARG_NEEDLE, DEFAULT_ARGUMENT_SYSTEMCHECK));

            param = new List<object>();
            // The arguments are nested inside an element named like the command ID, giving
            // Values/_DoSystemCheck/SystemCheckArg_ConsumablesCheck and
            // SystemCheckArg_NeedleCheck.
            param.Add(new XElement(XML_OBJECT_DO_SYSTEMCHECK, args));

            // Resulting shape: ArrayOfCommand > Command > Category=Standard, ID=_DoSystemCheck,
            // Values > _DoSystemCheck > SystemCheckArg_ConsumablesCheck=true,
            // SystemCheckArg_NeedleCheck=true.
            cmd = new XElement(XML_ELEMENT_ARRAY_COMMAND,
                            new XElement(XML_ELEMENT_COMMAND,
                                new XElement(XML_ELEMENT_CATEGORY, XML_OBJECT_STANDARD),
                                new XElement(XML_ELEMENT_ID, XML_OBJECT_DO_SYSTEMCHECK),
                                new XElement(XML_ELEMENT_VALUES, param)));

            // XElement.ToString returns indented XML without an XML declaration.
            String xml = cmd.ToString();
            return xml;
        }

        /// <summary>
        /// SystemCheck中止コマンド生成
        /// </summary>
        /// <returns></returns>
        private string CreateRequestAbortSystemCheck()
        {
            XElement cmd;


            // Same envelope as the start request, but the ID is SystemCheck_Stop. Passing an empty
            // string as content makes LINQ to XML write <Values></Values> instead of a
            // self-closing <Values />.
            cmd = new XElement(XML_ELEMENT_ARRAY_COMMAND,
                            new XElement(XML_ELEMENT_COMMAND,
                                new XElement(XML_ELEMENT_CATEGORY, XML_OBJECT_STANDARD),
                                new XElement(XML_ELEMENT_ID, XML_OBJECT_STOP_SYSTEMCHECK),
                                new XElement(XML_ELEMENT_VALUES, ""))); // Attention 値は“”のみ

            String xml = cmd.ToString();
            return xml;
        }

        /// <summary>
        /// SystemCheckコマンドのレスポンスをパースする。
        /// </summary>
        /// <param name="responseXml">解析するレスポンス</param>
        /// <param name="logger">ログ出力クラス</param>
        /// <returns>レスポンスが有効か</returns>
        public bool ParseResponse(string responseXml, DriverLogger logger)
        {
            // A null or empty reply is logged twice, as a plain error and as the localized
            // system-check-unavailable message, and is then reported as invalid.
            if (String.IsNullOrEmpty(responseXml))
            {
                logger.LogMessage(EAuditLevel.Error, string.Format("Failed to ParseResponse."));
                logger.LogMessage(EAuditLevel.Message, Message.ERROR_SystemCheckUnavailable);
                return false;
            }
            try
            {
                // Any non-empty text counts as valid; its content is not parsed here.
                return true;
            }
            catch (Exception e)
            {
                logger.LogMessage(EAuditLevel.Error, "Fail to ParseResponse.", e);
                return false;
            }
        }

        /// <summary>
        /// SystemCheck動作状態を取得する
        /// </summary>
        /// <param name="deviceControl">デバイスコントロール</param>
        /// <param name="logger">ログ出力クラス</param>
        /// <returns>SystemCheck動作中かどうか</returns>
        public SystemCheckState GetState(IDeviceControl deviceControl, DriverLogger logger)
        {
            // A missing device control and an unreadable state both yield Error and log the same
            // text.
            if (deviceControl == null)
            {
                logger.LogMessage(EAuditLevel.Error, "SystemCheckRunState is invalid");
                return SystemCheckState.Error;
            }

            // SystemCheckの実行状態を取得できない場合はInvalidを返す
            IUCKeyValueString state = deviceControl.GetStatusKeyValue(RC_KEY_NAME_SYSTEMCHECK_STATE) as IUCKeyValueString;
            // The cast yields null when the key is absent or holds a value that is not a string.
            // Either case, like an empty string, ends as Error.
            if (state == null || String.IsNullOrEmpty(state.Value))
            {
                logger.LogMessage(EAuditLevel.Error, "SystemCheckRunState is invalid");
                return SystemCheckState.Error;
            }

            SystemCheckState sysCheckState = SystemCheckState.Error;
            // NotExec, Aborted, Finished and Stopped all read as Idle, Stopping reads as Stopping,
            // and Executing reads as Running. For example, "Aborted" gives Idle, while "executing"
            // in lower case falls to the default branch and gives Error.
            switch (state.Value)
            {
                case SYSTEMCHECK_STATE_NOT_EXEC:
                    {
                        sysCheckState = SystemCheckState.Idle;
                        break;
                    }
                case SYSTEMCHECK_STATE_ABORTED:
                    {
                        sysCheckState = SystemCheckState.Idle;
                        break;
                    }
                case SYSTEMCHECK_STATE_FINISHED:
                    {
                        sysCheckState = SystemCheckState.Idle;
                        break;
                    }
                case SYSTEMCHECK_STATE_STOPPED:
                    {
                        sysCheckState = SystemCheckState.Idle;
                        break;
                    }
                case SYSTEMCHECK_STATE_STOPPING:
                    {
                        sysCheckState = SystemCheckState.Stopping;
                        break;
                    }
                case SYSTEMCHECK_STATE_EXECUTING:
                    {
                        sysCheckState = SystemCheckState.Running;
                        break;
                    }
                default:
                    {
                        sysCheckState = SystemCheckState.Error;
                        break;
                    }
            }
            return sysCheckState;
        }

        /// <summary>
        /// SystemCheckの排他を取得する(HS20用未使用)
        /// </summary>
        /// <param name="deviceControl">デバイスコントロール</param>
        /// <param name="logger">ログ出力クラス</param>
        /// <returns>SystemCheck排他</returns>
        public bool GetKeyLock(IDeviceControl deviceControl, DriverLogger logger)
        {
            // Returns false for every device and logs nothing; none of the parameters is read.
            return false;
        }

        /// <summary>
        /// SystemCheckオプションを設定する
        /// </summary>
        /// <param name="deviceControl">デバイスコントロール</param>
        /// <param name="option">SystemCheckオプション</param>
        /// <param name="logger">ログ出力クラス</param>
        /// <returns>設定成否</returns>
        public bool SetOption(IDeviceControl deviceControl, SystemCheckOptionData option, DriverLogger logger)
        {
            // Both casts must succeed: the control must support direct property access and the
            // option must be the HS-20 option type. Otherwise nothing is written and false is
            // returned.
            IDeviceControlDirect deviceControlDirect = deviceControl as IDeviceControlDirect;

            HS20SystemCheckOptionData setOption = option as HS20SystemCheckOptionData;
            if (deviceControlDirect == null || setOption == null)
            {
                logger.LogMessage(EAuditLevel.Error, "SetSystemCheckOption is invalid");
                return false;
            }

            // Both options are written under the SystemCheck resource key as booleans, named like
            // the argument elements of the start request.
            String key = UCResourceIdentifier.SystemCheck.ToString();
            IUCKeyValueBool consumable = new UCKeyValueBool(RC_KEY_NAME_ARG_CONSUMABLES, setOption.Consumable).GetInterface();
            IUCKeyValueBool needle = new UCKeyValueBool(RC_KEY_NAME_ARG_NEEDLE, setOption.NeedleCheck).GetInterface();
            // The consumables write runs first, and the needle write below still runs if this one
            // fails.
            bool result = deviceControlDirect.SetProperty(key, consumable);
            if (!result)
            {
                logger.LogMessage(EAuditLevel.Message, Message.ERROR_FailedToSystemCheckOption);
            }
            // The returned value is the outcome of the needle write alone. A failed consumables
            // write is logged but does not change it; for example, if consumables fails and needle
            // succeeds, the method returns true.
            result = deviceControlDirect.SetProperty(key, needle);
            if (!result)
            {
                logger.LogMessage(EAuditLevel.Message, Message.ERROR_FailedToSystemCheckOption);
            }
            return result;
        }

        /// <summary>
        /// SetOptionに対する事前チェック
        /// </summary>
        /// <param name="args">プロパティイベント</param>
        /// <param name="deviceControl">デバイスコントロール</param>
        /// <param name="proeprtyID">プロパティID</param>
        /// <param name="logger">ログ出力クラス</param>
        /// <returns>ステータス更新可能かどうか</returns>
        public bool PreflightSetOption(Dionex.Chromeleon.Symbols.SetPropertyEventArgs args, IDeviceControl deviceControl, string proeprtyID, DriverLogger logger)
        {
            // Manual以外(Sample, Method, Custom)ではイベントをキャンセルする
            if (!args.RunContext.IsManual)
            {
                // Non-manual contexts are refused without any log entry.
                return false;
            }

            // AnalysisRun実行中でないことを確認する
            if (deviceControl.DDKRunState != DDKRunState.Idle)
            {
                // A refusal during a run is logged at Debug level, with the property ID filled
                // into the message.
                logger.LogMessage(EAuditLevel.Debug, String.Format(Message.ERROR_ManualDuringRunExecution, proeprtyID));
                return false;
            }

            // A manual context and an idle run state are both required, and they are checked in
            // that order.
            return true;
        }

        /// <summary>
        /// SystemCheckソフトウェア情報を設定する
        /// </summary>
        /// <param name="deviceControl"></param>
        /// <param name="information"></param>
        /// <param name="logger"></param>
        /// <returns></returns>
        public bool SetSoftwareInformation(IDeviceControl deviceControl, CMSystemCheckSoftwareInfo information, DriverLogger logger)
        {
            // Requires direct property access; otherwise nothing is written and false is returned.
            IDeviceControlDirect deviceControlDirect = deviceControl as IDeviceControlDirect;
            if (deviceControlDirect == null)
            {
                logger.LogMessage(EAuditLevel.Error, "SetSoftwareInformation is invalid");
                return false;
            }

            String key = UCResourceIdentifier.SystemCheck.ToString();
            IUCKeyValueString name = new UCKeyValueString(RC_KEY_NAME_SOFTWARE_NAME, information.Name).GetInterface();
            IUCKeyValueString version = new UCKeyValueString(RC_KEY_NAME_SOFTWARE_VERSION, information.Version).GetInterface();
            // The name is written before the version, both under the SystemCheck key. As in
            // SetOption, the returned value reflects only the second write, and a failed first
            // write is only logged.
            bool result = deviceControlDirect.SetProperty(key, name);
            if (!result)
            {
                logger.LogMessage(EAuditLevel.Message, Message.ERROR_FailedToSystemCheckInformation);
            }
            result = deviceControlDirect.SetProperty(key, version);
            if (!result)
            {
                logger.LogMessage(EAuditLevel.Message, Message.ERROR_FailedToSystemCheckInformation);
            }

            return result;
        }
        /// <summary>
        /// SystemCheckソフトウェア情報を取得する
        /// </summary>
        /// <param name="deviceControl"></param>
        /// <param name="information"></param>
        /// <param name="logger"></param>
        /// <returns></returns>
        public bool GetSoftwareInformation(IDeviceControl deviceControl, out CMSystemCheckSoftwareInfo information, DriverLogger logger)
        {
            IDeviceControlDirect deviceControlDirect = deviceControl as IDeviceControlDirect;
            if (deviceControlDirect == null)
            {
                // The out parameter has to be assigned on every path, so this failure still hands
                // back an info object with an empty name and version.
                information = new CMSystemCheckSoftwareInfo("", "");
                logger.LogMessage(EAuditLevel.Error, "SetSoftwareInformation is invalid");
                return false;
            }

            // These defaults are kept when a property is absent or is not a string. The method
            // still returns true in that case, so true does not prove that either value was found.
            String name = "";
            String version = "";
            String key = UCResourceIdentifier.SystemCheck.ToString();
            IUCKeyValueString propaName = deviceControlDirect.GetProperty(key, RC_KEY_NAME_SOFTWARE_NAME) as IUCKeyValueString;
            if (propaName != null)
            {
                name = propaName.Value;
            }
            IUCKeyValueString propaVersion = deviceControlDirect.GetProperty(key, RC_KEY_NAME_SOFTWARE_VERSION) as IUCKeyValueString;
            if (propaVersion != null)
            {
                version = propaVersion.Value;
            }

            information = new CMSystemCheckSoftwareInfo(name, version);

            return true;
        }

        /// <summary>
        /// SystemCheckステータスを取得する
        /// </summary>
        /// <param name="deviceControl"></param>
        /// <param name="logger">ログ出力クラス</param>
        /// <returns></returns>
        public SystemCheckStatusData GetSystemCheckStatus(IDeviceControl deviceControl, DriverLogger logger)
        {
            // Without a device control, the result is a default SystemCheckStatusData rather than
            // the HS-20 subtype built below.
            if (deviceControl == null)
            {
                logger.LogMessage(EAuditLevel.Error, "GetSystemCheckStatus is invalid");
                return new SystemCheckStatusData();
            }

            //Mainメッセージ
            String message = SystemCheckMessage.NotExec.ToString();
            // Reads the same state key as GetState. A missing key, or a value that is not a
            // string, keeps the NotExec name.
            IUCKeyValueString propaMessage = deviceControl.GetStatusKeyValue(RC_KEY_NAME_SYSTEMCHECK_STATE) as IUCKeyValueString;
            if (propaMessage != null)
            {
                message = propaMessage.Value;
            }

            //経過時間(Min)
            float totalTime = 0;
            // Times arrive as integer seconds. Casting to float before the division keeps the
            // fraction: 90 s gives 1.5 min rather than 1. A missing or non-integer key leaves 0.
            IUCKeyValueInt propaTotalTime = deviceControl.GetStatusKeyValue(RC_KEY_NAME_SYSTEMCHECK_TOTAL_TIME) as IUCKeyValueInt;
            if (propaTotalTime != null)
            {
                // 単位を秒から分に変換
                totalTime = (float)propaTotalTime.Value / 60;
            }
            //残り時間(Min)
            float remainTime = 0;
            // Remaining time is converted the same way; for example, 45 s becomes 0.75 min.
            IUCKeyValueInt propaRemainTime = deviceControl.GetStatusKeyValue(RC_KEY_NAME_SYSTEMCHECK_REMAIN_TIME) as IUCKeyValueInt;
            if (propaRemainTime != null)
            {
                // 単位を秒から分に変換
                remainTime = (float)propaRemainTime.Value / 60;
            }
            //経過時間(%)
            int progress = 0;
            // Progress is passed through unchanged. The status property that shows it is created
            // with an integer range of 0 to 100.
            IUCKeyValueInt propaProgress = deviceControl.GetStatusKeyValue(RC_KEY_NAME_SYSTEMCHECK_PROGRESS) as IUCKeyValueInt;
            if (propaProgress != null)
            {
                progress = propaProgress.Value;
            }

            // An unknown state text is logged and shown as NotExec, the same as a missing state
            // key; the caller reads the result as HS20SystemCheckStatusData.
            SystemCheckMessage parsedMessage;
            if (!Enum.TryParse(message, out parsedMessage))
            {
                logger.LogMessage(EAuditLevel.Error, "GetSystemCheckStatus is invalid");
                parsedMessage = SystemCheckMessage.NotExec;
            }

            // Mainメッセージだけ表示している値が違う
            return new HS20SystemCheckStatusData(
                (int)parsedMessage,
                totalTime,
                remainTime,
                progress);
        }

        /// <summary>
        /// SystemCheckの結果を返す
        /// </summary>
        /// <param name="deviceControl">デバイスコントロール</param>
        /// <param name="logger">ログ出力クラス</param>
        /// <returns>result</returns>
        public String GetResult(IDeviceControl deviceControl, DriverLogger logger)
        {
            // Requires direct property access. An empty string stands for "no result", both here
            // and when the property is missing.
            IDeviceControlDirect deviceControlDirect = deviceControl as IDeviceControlDirect;
            if (deviceControlDirect == null)
            {
                logger.LogMessage(EAuditLevel.Error, "GetResult is invalid");
                return "";
            }

            String key = UCResourceIdentifier.SystemCheck.ToString();
            // The result text is read as a property under the SystemCheck key, not as a status
            // key, and it must be a string value to be returned.
            IUCKeyValueString result = deviceControlDirect.GetProperty(key, RC_KEY_NAME_SYSTEMCHECK_RESULT) as IUCKeyValueString;
            if (result == null)
            {
                logger.LogMessage(EAuditLevel.Message, Message.ERROR_FailedToSystemCheckOption);
                return "";
            }

            return result.Value;
        }

        #endregion
    }
}
