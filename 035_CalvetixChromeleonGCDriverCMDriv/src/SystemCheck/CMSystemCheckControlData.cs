/*
 * Talks to the instrument's system-check resource through a device control. It builds and parses
 * XML control messages, and reads run state, key lock, progress and time table from the instrument
 * status. It also writes or reads options, software name and version, and the result as properties
 * under the SystemCheck resource ID. Readers log and fall back to Error, false, an empty string or
 * null instead of throwing on absent values. Writers need the device control to also implement
 * IDeviceControlDirect and return false otherwise. GetSystemCheckStatus reads the status once and
 * hands the same XML to the static GetTimeTable and GetProgress overloads.
 */
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using System;
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonGCDriver.CMDriver.Resources;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    public class CMSystemCheckControlData : ICMSystemCheckControlData
    {
        /// <summary>
        /// Wraps command in a ControlRequest root with an empty Data child; for command "X" the
        /// output holds &lt;Command&gt;X&lt;/Command&gt; and &lt;Data&gt;&lt;/Data&gt;. The logger
        /// is not used.
        /// </summary>
        public string CreateControlRequest(string command, DriverLogger logger)
        {
            //<ControlRequest>
            XElement ControlRequest = new XElement(nameof(ControlRequest), 
                //  <Command>
                new XElement("Command", command),//--NoCheckList
                //  <Data>
                new XElement("Data", "")//--NoCheckList
                //  </Data>
            //</ControlRequest>
            );

            // ToString() gives indented XML without a declaration.
            var result = ControlRequest.ToString();
            return result;
        }

        /// <summary>
        /// Returns true only when the response parses and its nested ResourceResult equals the
        /// OK name; null, empty, unparsable or missing elements all yield false.
        /// </summary>
        public bool ParseResponse(string responseXml, DriverLogger logger)
        {
            if (string.IsNullOrEmpty(responseXml))
            {
                logger.LogMessage(EAuditLevel.Error, string.Format("Failed to ParseResponse."));
                logger.LogMessage(EAuditLevel.Warning, string.Format("SystemCheck is unavailable now."));

                return false;
            }

            try
            {
                var ControlResponse = XElement.Parse(responseXml);

                // The Data element's text is itself XML and is parsed a second time to reach
                // ResourceResult; a missing Data or ResourceResult element throws and ends in the
                // catch below.
                string resourceResult = XElement.Parse(ControlResponse.Element("Data").Value).Element("ResourceResult").Value;

                // The comparison is with the enum member's name, so the response must spell it
                // exactly, case included.
                if (resourceResult != EResourceResult.OK.ToString())
                {
                    // ResultString is read only on failure, from a fresh parse of the same Data
                    // text, and goes into the error log.
                    string resultString = XElement.Parse(ControlResponse.Element("Data").Value).Element("ResultString").Value;
                    logger.LogMessage(EAuditLevel.Error, string.Format("Failed to SystemCheck: {0}", resultString));
                    logger.LogMessage(EAuditLevel.Warning, string.Format("{0} is unavailable now.", "SystemCheck"));

                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                logger.LogMessage(EAuditLevel.Error, "Fail to ParseResponse.", e);
                return false;
            }
        }

        public SystemCheckState GetState(IDeviceControl deviceControl, DriverLogger logger)
        {
            if (deviceControl == null)
            {
                logger.LogMessage(EAuditLevel.Error, "SystemCheckRunState is invalid");
                return SystemCheckState.Error;
            }

            // A status value that is missing, not a string, empty, or not an enum member name maps
            // to Error instead of throwing.
            var runState = deviceControl.GetStatusKeyValue("SystemCheckRunState") as IUCKeyValueString;
            if (runState == null ||
                string.IsNullOrEmpty(runState.Value) ||
                Enum.IsDefined(typeof(SystemCheckState), runState.Value) == false)
            {
                logger.LogMessage(EAuditLevel.Error, "SystemCheckRunState is invalid");
                return SystemCheckState.Error;
            }

            // Enum.IsDefined on a string checks member names only, so numeric text such as "1" is
            // rejected above and Parse here only sees an exact name.
            return  (SystemCheckState)Enum.Parse(typeof(SystemCheckState), runState.Value);
        }

        public bool GetKeyLock(IDeviceControl deviceControl, DriverLogger logger)
        {
            if (deviceControl == null)
            {
                logger.LogMessage(EAuditLevel.Error, "KeyLock is invalid");
                return false;
            }

            // A KeyLock value that is missing or is not a boolean key value yields false.
            var keyLock = deviceControl.GetStatusKeyValue("KeyLock") as IUCKeyValueBool;
            if (keyLock == null)
            {
                logger.LogMessage(EAuditLevel.Error, "KeyLock is invalid");
                return false;
            }

            return keyLock.Value;
        }

        public bool SetOption(IDeviceControl deviceControl, SystemCheckOptionData option, DriverLogger logger)
        {
            // Both casts must succeed: options are written through IDeviceControlDirect, and only
            // CMSystemCheckOptionData supplies the UC check mode and report type.
            var controlDirect = deviceControl as IDeviceControlDirect;
            var optionObject = option as CMSystemCheckOptionData;
            if (controlDirect == null ||
                optionObject == null)
            {
                logger.LogMessage(EAuditLevel.Error, "SetSystemCheckOption is invalid");
                return false;
            }

            var propertyID = UCResourceIdentifier.SystemCheck.ToString();

            //CheckMode
            IUCKeyValueString check_mode = new UCKeyValueString("CheckMode", optionObject.GetUCCheckMode()).GetInterface();

            //ReportType
            IUCKeyValueInt report_type = new UCKeyValueInt("ReportType", optionObject.GetUCReportType()).GetInterface();

            //SetProperty
            bool ret = controlDirect.SetProperty(propertyID, check_mode);
            if (!ret)
            {
                logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToSystemCheckOption);
            }
            // The ReportType write runs even when CheckMode failed, and ret is overwritten, so the
            // returned value reflects only this second write while a CheckMode failure is only
            // logged.
            ret = controlDirect.SetProperty(propertyID, report_type);
            if (!ret)
            {
                logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToSystemCheckOption);
            }

            return ret;
        }

        public bool PreflightSetOption(SetPropertyEventArgs args, IDeviceControl deviceControl, string proeprtyID, DriverLogger logger)
        {
            // No check is made: every property change passes preflight and the arguments are
            // ignored.
            return true;
        }

        public bool SetSoftwareInformation(IDeviceControl deviceControl, CMSystemCheckSoftwareInfo information, DriverLogger logger)
        {
            var controlDirect = deviceControl as IDeviceControlDirect;
            if (controlDirect == null)
            {
                logger.LogMessage(EAuditLevel.Error, "SetSoftwareInformation is invalid");
                return false;
            }

            var propertyID = UCResourceIdentifier.SystemCheck.ToString();

            //SoftwareName
            IUCKeyValueString softwareName = new UCKeyValueString("SoftwareName", information.Name).GetInterface();

            //SoftwareVersion
            IUCKeyValueString softwareVersion = new UCKeyValueString("SoftwareVersion", information.Version).GetInterface();

            //SetProperty
            bool ret = controlDirect.SetProperty(propertyID, softwareName);
            if (!ret)
            {
                logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToSystemCheckInformation);
            }
            // As in SetOption, both properties are attempted and only the SoftwareVersion result
            // is returned.
            ret = controlDirect.SetProperty(propertyID, softwareVersion);
            if (!ret)
            {
                logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToSystemCheckInformation);
            }

            return ret;
        }

        public bool GetSoftwareInformation(IDeviceControl deviceControl, out CMSystemCheckSoftwareInfo information, DriverLogger logger)
        {
            var controlDirect = deviceControl as IDeviceControlDirect;
            if (controlDirect == null)
            {
                information = new CMSystemCheckSoftwareInfo("", "");
                logger.LogMessage(EAuditLevel.Error, "SetSoftwareInformation is invalid");
                return false;
            }

            // A property that is absent or not a string leaves its part empty and the method still
            // returns true; it fails only when the device control is not IDeviceControlDirect, and
            // then the out value holds two empty strings.
            var name = "";
            var version = "";

            var propertyID = UCResourceIdentifier.SystemCheck.ToString();

            IUCKeyValueString swname = controlDirect.GetProperty(propertyID, "SoftwareName") as IUCKeyValueString;
            if (swname != null)
            {
                name = swname.Value;
            }

            IUCKeyValueString swversion = controlDirect.GetProperty(propertyID, "SoftwareVersion") as IUCKeyValueString;
            if (swversion != null)
            {
                version = swversion.Value;
            }

            information = new CMSystemCheckSoftwareInfo( name, version );

            return true;
        }

        public SystemCheckStatusData GetSystemCheckStatus(IDeviceControl deviceControl, DriverLogger logger)
        {
            //InstrumentStatusにまとめて取得しStatus XMLを返す
            string instrumentStatus = deviceControl.GetInstrumentStatus(true);
            // One status read feeds both extractions, so time table and progress come from the
            // same status string.
            string timeTable = GetTimeTable(instrumentStatus, logger);
            string progress = GetProgress(instrumentStatus, logger);

            // If either part is missing both are dropped, and the caller gets a status with two
            // empty strings, never a half-filled one.
            if (string.IsNullOrEmpty(timeTable) || string.IsNullOrEmpty(progress))
            {
                logger.LogMessage(EAuditLevel.Error, "Fail to GetSystemCheckResult.");

                return new CMSystemCheckStatusData("", "");
            }

            return new CMSystemCheckStatusData( timeTable, progress );
        }

        public string GetResult(IDeviceControl deviceControl, DriverLogger logger)
        {
            var controlDirect = deviceControl as IDeviceControlDirect;
            if (controlDirect == null)
            {
                logger.LogMessage(EAuditLevel.Error, "GetResult is invalid");
                return "";
            }

            var propertyID = UCResourceIdentifier.SystemCheck.ToString();

            // A missing or non-string Result property gives an empty string, the same as an
            // unusable device control.
            var result = controlDirect.GetProperty(propertyID, "Result") as IUCKeyValueString;
            if (result == null)
            {
                logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToSystemCheckOption);
                return "";
            }

            return result.Value;
        }

        /// <summary>
        /// Reads the time table straight from a status key value; unlike the string overload, it
        /// returns null rather than an empty string when the value is missing.
        /// </summary>
        public static string GetTimeTable(IDeviceControl deviceControl, DriverLogger logger)
        {
            var keyvalue = deviceControl.GetStatusKeyValue("SystemCheckTimeTable") as IUCKeyValueString;
            if (keyvalue == null)
            {
                logger.LogMessage(EAuditLevel.Error, "SystemCheckTimeTable is invalid");
                return null;
            }
            return keyvalue.Value;
        }

        public static string GetTimeTable(string statusXml, DriverLogger logger)
        {
            if (string.IsNullOrEmpty(statusXml))
            {
                return "";
            }

            try
            {
                XElement instrumentStatusXml = XElement.Parse(statusXml);
                // Only a direct child of the status root is found; a SystemCheckTimeTable nested
                // deeper is not.
                XElement SystemCheckTimeTable = instrumentStatusXml.Element("SystemCheckTimeTable");

                if (SystemCheckTimeTable == null)
                {
                    return "";
                }

                // Gcではルート要素にSystemCheckTimeTableを指定する
                XNamespace xsi = XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance");
                XNamespace xsd = XNamespace.Get("http://www.w3.org/2001/XMLSchema");
                // <?xml version="1.0" encoding="utf-16" standalone="yes"?>
                XDocument doc = new XDocument(new XDeclaration("1.0", "utf-16", "yes"));
                //XML要素にxmlns:xsi , xmlns:xsd ,Componentsを設定する。
                XElement timeTableElement = new XElement("SystemCheckTimeTable", 
                    //xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance"
                    new XAttribute(XNamespace.Xmlns + "xsi", xsi.NamespaceName),
                    //xmlns:xsd="http://www.w3.org/2001/XMLSchema"
                    new XAttribute(XNamespace.Xmlns + "xsd", xsd.NamespaceName),
                    //Components
                    new XElement(SystemCheckTimeTable.Element("Components"))
                    );
                // The new root holds only a copy of the source's Components child plus the xsi and
                // xsd namespace declarations; a missing Components makes the copy constructor
                // throw, which the catch turns into an empty string.
                doc.Add(timeTableElement);

                string result = "";
                //XML宣言を先頭に付与する
                result = doc.ToString();
                // XDocument.ToString omits the declaration, so it is prepended by hand, with no
                // line break between it and the root element.
                result = doc.Declaration + result;

                return result;
            }
            catch (Exception)
            {
                // Any parse or build failure yields an empty string, which GetSystemCheckStatus
                // treats as missing.
                return "";
            }
        }

        /// <summary>
        /// Same pattern as the key-value GetTimeTable overload, returning null when
        /// SystemCheckProgress is absent.
        /// </summary>
        internal static string GetProgress(IDeviceControl deviceControl, DriverLogger logger)
        {
            var keyvalue = deviceControl.GetStatusKeyValue("SystemCheckProgress") as IUCKeyValueString;
            if (keyvalue == null)
            {
                logger.LogMessage(EAuditLevel.Error, "SystemCheckProgress is invalid");
                return null;
            }
            return keyvalue.Value;
        }

        internal static string GetProgress(string statusXml, DriverLogger logger)
        {
            if (string.IsNullOrEmpty(statusXml))
            {
                return "";
            }

            try
            {
                XElement instrumentStatusXml = XElement.Parse(statusXml);
                XElement SystemCheckTimeTable = instrumentStatusXml.Element("SystemCheckProgress");

                if (SystemCheckTimeTable == null)
                {
                    return "";
                }

                // Gcではルート要素にSystemCheckProgressを指定する
                XNamespace xsi = XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance");
                XNamespace xsd = XNamespace.Get("http://www.w3.org/2001/XMLSchema");
                // <?xml version="1.0" encoding="utf-16" standalone="yes"?>
                XDocument doc = new XDocument(new XDeclaration("1.0", "utf-16", "yes"));
                //XML要素にxmlns:xsi , xmlns:xsd ,CurrentStep ,CurrentElapsedを設定する。
                XElement timeTableElement = new XElement("SystemCheckProgress",
                    //xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance"
                    new XAttribute(XNamespace.Xmlns + "xsi", xsi.NamespaceName),
                    //xmlns:xsd="http://www.w3.org/2001/XMLSchema"
                    new XAttribute(XNamespace.Xmlns + "xsd", xsd.NamespaceName),
                    //CurrentStep
                    new XElement(SystemCheckTimeTable.Element("CurrentStep")),
                    new XElement(SystemCheckTimeTable.Element("CurrentElapsed"))
                    );
                // Only CurrentStep and CurrentElapsed are copied; if either is missing the copy
                // throws and an empty string is returned.
                doc.Add(timeTableElement);

                string result = "";
                //XML宣言を先頭に付与する
                result = doc.ToString();
                // The declaration is prepended the same way as in GetTimeTable.
                result = doc.Declaration + result;

                return result;
            }
            catch (Exception)
            {
                return "";
            }
        }

    }
}
