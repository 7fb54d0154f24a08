/*
 * Builds the XML request sent to start a SystemCheck command and parses the device's reply to it.
 * It also reads the SystemCheck run state, key lock, timetable, progress and result from the
 * device, and reads and writes the SystemCheck option and software properties. Status values come
 * through IDeviceControl.GetStatusKeyValue, while resource properties need the control to also be
 * an IDeviceControlDirect and are scoped by the SystemCheck resource identifier string. Each
 * failure path logs and returns a fallback value (false, SystemCheckState.Error, null or "")
 * rather than throwing. The timetable and progress readers come in pairs: one overload fetches the
 * raw status string, and the other rebuilds a chosen part of that XML as a standalone document
 * with an XML declaration.
 */
using System;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using System.Xml.Linq;
using System.Xml;

namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    /// <summary>SystemCheckデータを作成するクラスです。</summary>
    public static class CMSystemCheckControlData
    {
        /// <summary>指定されたパラメータからXML文字列を作成します。</summary>
        /// <param name="command">送ろうとするコマンド文字列です。</param>
        /// <returns>送信データのストリングが返されます。</returns>
        public static string CreateControlRequest(string command)
        {
            // The Data element is given empty string content, so it serializes as an open/close
            // pair rather than being omitted; for command "Start" the result is ControlRequest
            // containing Command "Start" and an empty Data.
            XElement request =
                new XElement("ControlRequest",
                    new XElement("Command", command),
                    new XElement("Data", ""));

            // XElement.ToString returns indented XML without an XML declaration, so the request
            // string starts directly with the ControlRequest element.
            return request.ToString();
        }
        /// <summary>SendControlRequest時のレスポンスデータの解析を行います。</summary>
        /// <param name="responseXml">レスポンスデータのストリングを指定します。</param>
        /// <param name="logger">ロガーを指定します。</param>
        /// <returns>true:成功(解析結果が0) / false:失敗</returns>
        public static bool ParseResponse(string responseXml, DriverLogger logger)
        {
            // A null or empty reply is treated as a failed check before parsing, so XElement.Parse
            // is never called on it; both an error and a warning are logged for this case.
            if (string.IsNullOrEmpty(responseXml))
            {
                logger.LogMessage(EAuditLevel.Error, string.Format("Failed to ParseResponse."));
                logger.LogMessage(EAuditLevel.Warning, string.Format("SystemCheck is unavailable now."));
                return false;
            }

            try
            {
                // The reply is parsed twice: the Data element holds escaped XML as text, its Value
                // unescapes it, and that text is parsed again as its own element whose children
                // are ResourceResult and ResultString.
                XElement response = XElement.Parse(responseXml);
                XElement date = XElement.Parse(response.Element("Data").Value);

                // Success is an exact, case-sensitive match with the enum name of
                // EResourceResult.OK; any other text, including different casing, logs
                // ResultString and returns false.
                if (date.Element("ResourceResult").Value != EResourceResult.OK.ToString())
                {
                    string message = date.Element("ResultString").Value;

                    logger.LogMessage(EAuditLevel.Error, string.Format("Failed to SystemCheck: {0}", message));
                    logger.LogMessage(EAuditLevel.Warning, string.Format("{0} is unavailable now.", "SystemCheck"));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                logger.LogMessage(EAuditLevel.Error, "Fail to ParseResponse.", ex);
                return false;
            }
        }
        /// <summary>SystemCheckの状態を取得します。</summary>
        /// <param name="deviceControl">DeviceControlを指定します。</param>
        /// <param name="logger">ロガーを指定します。</param>
        /// <returns>SystemCheck状態</returns>
        public static SystemCheckState GetState(IDeviceControl deviceControl, DriverLogger logger)
        {
            // A null device control and an unreadable status both return Error, so callers
            // cannot tell the two cases apart from the result.
            if (deviceControl == null)
            {
                logger.LogMessage(EAuditLevel.Error, "SystemCheckRunState is invalid");
                return SystemCheckState.Error;
            }
            // The as cast yields null when the key is missing or is not a string key value, and
            // the check below treats that the same as an unknown text value.
            IUCKeyValueString state = deviceControl.GetStatusKeyValue("SystemCheckRunState") as IUCKeyValueString;
            // Enum.IsDefined is case-sensitive and also accepts a numeric string only if it
            // matches a defined value, so any unexpected text maps to Error instead of throwing
            // in Enum.Parse.
            if (state == null || string.IsNullOrEmpty(state.Value) || !Enum.IsDefined(typeof(SystemCheckState), state.Value))
            {
                logger.LogMessage(EAuditLevel.Error, "SystemCheckRunState is invalid");
                return SystemCheckState.Error;
            }
            return (SystemCheckState)Enum.Parse(typeof(SystemCheckState), state.Value);
        }
        /// <summary>機器のキーロック状態を取得します。</summary>
        /// <param name="deviceControl">DeviceControlを指定します。</param>
        /// <param name="logger">ロガーを指定します。</param>
        /// <returns>キーロック状態  true(OFF) / false(ON)</returns>
        public static bool GetKeyLock(IDeviceControl deviceControl, DriverLogger logger)
        {
            // On a null device control or a key value of the wrong type, false is returned, which
            // is the same value as one of the two real lock states, so the log entry is the only
            // way to tell them apart.
            if (deviceControl == null)
            {
                logger.LogMessage(EAuditLevel.Error, "KeyLock is invalid");
                return false;
            }
            // KeyLock is read as a boolean key value; the as cast gives null if the device reports
            // it with another type.
            IUCKeyValueBool IsInService = deviceControl.GetStatusKeyValue("KeyLock") as IUCKeyValueBool;
            if (IsInService == null)
            {
                logger.LogMessage(EAuditLevel.Error, "KeyLock is invalid");
                return false;
            }
            return IsInService.Value;
        }
        /// <summary>SystemCheckOptionを設定します。</summary>
        /// <param name="deviceControl">DeviceControlを指定します。</param>
        /// <param name="option">SystemCheckOptionを指定します。</param>
        /// <param name="logger">ロガーを指定します。</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        public static bool SetOption(IDeviceControl deviceControl, CMSystemCheckOptionData option, DriverLogger logger)
        {
            // A null deviceControl also fails this cast, so it is reported as invalid rather than
            // throwing.
            IDeviceControlDirect deviceDirect = deviceControl as IDeviceControlDirect;
            if (deviceDirect == null)
            {
                logger.LogMessage(EAuditLevel.Error, "SetSystemCheckOption is invalid");
                return false;
            }
            // Both properties are written under the SystemCheck resource identifier, passed as its
            // enum name string.
            string uciValue = UCResourceIdentifier.SystemCheck.ToString();
            IUCKeyValueString checkMode = new UCKeyValueString("CheckMode", option.GetUCCheckMode()).GetInterface();
            IUCKeyValueInt reportType = new UCKeyValueInt("ReportType", option.GetUCReportType()).GetInterface();

            // A failed CheckMode write is only logged; the method goes on, so its return value
            // reflects the ReportType write alone and can be true even when CheckMode was not set.
            if (!deviceDirect.SetProperty(uciValue, checkMode))
            {
                logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToSystemCheckOption);
            }

            // ReportType is written after CheckMode, and only this second write decides the
            // result.
            bool result = deviceDirect.SetProperty(uciValue, reportType);
            if (!result)
            {
                logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToSystemCheckOption);
            }
            return result;
        }
        /// <summary>Chromeleonソフト名、バージョンを設定します。</summary>
        /// <param name="deviceControl">DeviceControlを指定します。</param>
        /// <param name="information">Chromeleonソフト情報を指定します。</param>
        /// <param name="logger">ロガーを指定します。</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        public static bool SetSoftwareInformation(IDeviceControl deviceControl, CMSystemCheckSoftwareInfo information, DriverLogger logger)
        {
            // A null deviceControl also fails this cast and is reported as invalid.
            IDeviceControlDirect deviceDirect = deviceControl as IDeviceControlDirect;
            if (deviceDirect == null)
            {
                logger.LogMessage(EAuditLevel.Error, "SetSoftwareInformation is invalid");
                return false;
            }
            string uciValue = UCResourceIdentifier.SystemCheck.ToString();
            IUCKeyValueString softwareName = new UCKeyValueString("SoftwareName", information.Name).GetInterface();
            IUCKeyValueString softwareVersion = new UCKeyValueString("SoftwareVersion", information.Version).GetInterface();

            // As in SetOption, a failed name write is only logged, and the return value depends
            // only on the version write that follows.
            if (!deviceDirect.SetProperty(uciValue, softwareName))
            {
                logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToSystemCheckInformation);
            }

            bool result = deviceDirect.SetProperty(uciValue, softwareVersion);
            if (!result)
            {
                logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToSystemCheckInformation);
            }
            return result;
        }
        /// <summary>Chromeleonソフト名、バージョンを取得します。</summary>
        /// <param name="deviceControl">DeviceControlを指定します。</param>
        /// <param name="information">Chromeleonソフト情報(OUT)</param>
        /// <param name="logger">ロガーを指定します。</param>
        /// <returns>true:正常終了/false:取得できない</returns>
        public static bool GetSoftwareInformation(IDeviceControl deviceControl, out CMSystemCheckSoftwareInfo information, DriverLogger logger)
        {
            // The out parameter must be assigned on every path, so the failure path hands back an
            // info object with empty name and version.
            IDeviceControlDirect deviceDirect = deviceControl as IDeviceControlDirect;
            if (deviceDirect == null)
            {
                information = new CMSystemCheckSoftwareInfo("", "");
                logger.LogMessage(EAuditLevel.Error, "SetSoftwareInformation is invalid");
                return false;
            }
            // A missing or wrongly typed property leaves its field as an empty string, and the
            // method still returns true, so true does not mean that either value was present.
            string name = "";
            string version = "";
            string uciValue = UCResourceIdentifier.SystemCheck.ToString();
            IUCKeyValueString softwareName = deviceDirect.GetProperty(uciValue, "SoftwareName") as IUCKeyValueString;
            if (softwareName != null)
            {
                name = softwareName.Value;
            }
            IUCKeyValueString softwareVersion = deviceDirect.GetProperty(uciValue, "SoftwareVersion") as IUCKeyValueString;
            if (softwareVersion != null)
            {
                version = softwareVersion.Value;
            }
            information = new CMSystemCheckSoftwareInfo(name, version);
            return true;
        }
        /// <summary>SystemCheckスケジュールを取得します。</summary>
        /// <param name="deviceControl">DeviceControlを指定します。</param>
        /// <param name="logger">ロガーを指定します。</param>
        /// <returns>SystemCheck実行時間</returns>
        public static string GetTimeTable(IDeviceControl deviceControl, DriverLogger logger)
        {
            // Reads the raw timetable string from the device status; a missing key or non-string
            // value logs an error and returns null, not an empty string.
            IUCKeyValueString timeTable = deviceControl.GetStatusKeyValue("SystemCheckTimeTable") as IUCKeyValueString;

            if (timeTable == null)
            {
                logger.LogMessage(EAuditLevel.Error, "SystemCheckTimeTable is invalid");
                return null;

            }

            return timeTable.Value;
        }
        /// <summary>SystemCheckTimetableデータ形式を取得します。</summary>
        /// <param name="statusXml">SystemCheckTimetableのデータを指定します。</param>
        /// <param name="logger">ロガーを指定します。</param>
        /// <returns>SystemCheckTimetableデータ形式  例：<SystemCheckTimeTable ...>...</SystemCheckTimeTable></returns>
        public static string GetTimeTable(string statusXml, DriverLogger logger)
        {
            // Unlike the device overload, empty input gives "" rather than null, and every failure
            // below also gives "".
            if (string.IsNullOrEmpty(statusXml))
            {
                return "";
            }

            try
            {
                // The timetable is looked up as a direct child of the parsed root, not as the root
                // itself; input whose root element is SystemCheckTimeTable finds no child and
                // returns "".
                XElement tableElement = XElement.Parse(statusXml).Element("SystemCheckTimeTable");

                if (tableElement == null)
                {
                    return "";
                }

                XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
                XNamespace xsd = "http://www.w3.org/2001/XMLSchema";
                XDocument status = new XDocument(new XDeclaration("1.0", "utf-16", "yes"));
                // Only the Components child is copied into the new root, and the xsi and xsd
                // namespace prefixes are declared on it; if Components is missing, the XElement
                // copy constructor receives null and throws, which the catch turns into "".
                XElement table =
                    new XElement("SystemCheckTimeTable",
                        new XAttribute(XNamespace.Xmlns + "xsi", xsi.NamespaceName),
                        new XAttribute(XNamespace.Xmlns + "xsd", xsd.NamespaceName),
                        new XElement(tableElement.Element("Components")));
                status.Add(table);

                string xml = "";
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = false;
                settings.NewLineChars = "\r\n";

                // XDocument.ToString leaves out the declaration, so it is put in front by hand,
                // giving a string that starts with the version 1.0, utf-16, standalone yes
                // declaration followed by the element.
                xml = status.ToString();
                xml = status.Declaration + xml;

                return xml;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>SystemCheck進捗状況を取得します。</summary>
        /// <param name="deviceControl">DeviceControlを指定します。</param>
        /// <param name="logger">ロガーを指定します。</param>
        /// <returns>SystemCheck経過</returns>
        internal static string GetProgress(IDeviceControl deviceControl, DriverLogger logger)
        {
            // A missing key or non-string value logs an error and returns null.
            IUCKeyValueString progress = deviceControl.GetStatusKeyValue("SystemCheckProgress") as IUCKeyValueString;

            if (progress == null)
            {
                logger.LogMessage(EAuditLevel.Error, "SystemCheckProgress is invalid");
                return null;
            }

            return progress.Value;
        }
        /// <summary>SystemCheck進行状況データ形式を取得します。</summary>
        /// <param name="statusXml">SystemCheckProgressのデータを指定します。</param>
        /// <param name="logger">ロガーを指定します。</param>
        /// <returns>SystemCheckProgressデータ形式 例：<SystemCheckProgress ...>...</SystemCheckProgress></returns>
        internal static string GetProgress(string statusXml, DriverLogger logger)
        {
            if (string.IsNullOrEmpty(statusXml))
            {
                return "";
            }

            try
            {
                // As with the timetable, SystemCheckProgress must be a direct child of the root;
                // its CurrentStep and CurrentElapsed children are the only parts copied, and if
                // either is missing the copy throws and "" is returned.
                XElement tableElement = XElement.Parse(statusXml).Element("SystemCheckProgress");

                if (tableElement == null)
                {
                    return "";
                }

                XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
                XNamespace xsd = "http://www.w3.org/2001/XMLSchema";
                XDocument status = new XDocument(new XDeclaration("1.0", "utf-16", "yes"));
                XElement table =
                    new XElement("SystemCheckProgress",
                        new XAttribute(XNamespace.Xmlns + "xsi", xsi.NamespaceName),
                        new XAttribute(XNamespace.Xmlns + "xsd", xsd.NamespaceName),
                        new XElement(tableElement.Element("CurrentStep")),
                        new XElement(tableElement.Element("CurrentElapsed")));
                status.Add(table);

                string xml = "";
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = false;
                settings.NewLineChars = "\r\n";

                // The declaration is prepended here for the same reason as in the timetable
                // overload.
                xml = status.ToString();
                xml = status.Declaration + xml;

                return xml;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>SystemCheck結果を取得します。</summary>
        /// <param name="deviceControl">DeviceControlを指定します。</param>
        /// <param name="logger">ロガーを指定します。</param>
        /// <returns>SystemCheck結果</returns>
        public static string GetResult(IDeviceControl deviceControl, DriverLogger logger)
        {
            // A null deviceControl, or one that is not an IDeviceControlDirect, gives "".
            IDeviceControlDirect deviceDirect = deviceControl as IDeviceControlDirect;
            if (deviceDirect == null)
            {
                logger.LogMessage(EAuditLevel.Error, "GetResult is invalid");
                return "";
            }
            string uciValue = UCResourceIdentifier.SystemCheck.ToString();
            // Result is read from the SystemCheck resource; a missing or non-string property logs
            // the option failure message and returns "".
            IUCKeyValueString result = deviceDirect.GetProperty(uciValue, "Result") as IUCKeyValueString;
            if (result == null)
            {
                logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToSystemCheckOption);
                return "";
            }

            return result.Value;
        }
    }
}
