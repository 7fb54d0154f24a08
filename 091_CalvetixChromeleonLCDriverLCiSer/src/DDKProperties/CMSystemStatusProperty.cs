/*
 * Shows the integrated LC's overall state as a text property plus a numeric color property. Update
 * asks the device control for its connection state and status XML and reads the status words and
 * flags from that XML. StatusIndicateData_IntegratedLC combines them with the run state and the
 * pump's valve-port flags into one EnumSystemStatus. NotifyDisconnected skips all that and shows
 * NotConnected. Show then maps the state to a resource text and a color and writes both properties
 * together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.UniversalControl.Types;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties
{
    /// <summary>
    /// The system status of the integrated LC (text and color), decoded from the system controller's
    /// status XML by the integrated LC's own status table; the pump's valve ports, which that table
    /// needs, come from the shared DeviceNumbers.
    /// </summary>
    public class CMSystemStatusProperty : CMProperty, ICMMonitoringPropery, ICMNotifyDisconnectedProperty
    {
        //Statusカラー管理値
        private const int ColorDisconnect = 0;
        /// <summary>
        /// The color codes form the contiguous range 0 to 4 that CreateStatusColorPossibleValues
        /// publishes as min and max; a color outside it would need max changed too.
        /// </summary>
        private const int ColorProcessing = 1;
        private const int ColorRunning = 2;
        private const int ColorError = 3;
        private const int ColorReady = 4;

        private IDeviceControl _control;
        private IIntProperty _statusColor;
        private DeviceNumbers _deviceNumbers;
        private DriverLogger _logger;

        /// <summary>
        /// Devices and options the status needs, filled in by the module factories of one
        /// instrument (one shared object, so the pump's valve ports reach the status).
        /// </summary>
        public class DeviceNumbers
        {
            public IDeviceControl PDADevice { get; set; }
            public bool HasValvePumpPortA { get; set; }
            public bool HasValvePumpPortB { get; set; }
            public bool HasValvePumpPortC { get; set; }
            public bool HasValvePumpPortD { get; set; }
        }

        public CMSystemStatusProperty(IDeviceControl control, string ddkKey, IProperty propertyStatus, IProperty statusColor, DeviceNumbers deviceNumbers, DriverLogger logger)
            : base(PropertyType.GeneralStatusType(), ddkKey, propertyStatus, "")
        {
            _control = control;
            _statusColor = statusColor as IIntProperty;
            // A null DeviceNumbers becomes an empty one, so every valve-port flag reads false.
            _deviceNumbers = deviceNumbers ?? new DeviceNumbers();
            _logger = logger;
        }

        /// <summary>
        /// StatusColorに使用する想定値を設定する処理
        /// </summary>
        public static Dictionary<string, int> CreateStatusColorPossibleValues(out int min, out int max, out int init)
        {
            // Keys are the color names and values the codes above; the initial value is the
            // Disconnect code.
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dic["Disconnect"] = ColorDisconnect;
            dic["Processing"] = ColorProcessing;
            dic["Running"] = ColorRunning;
            dic["Error"] = ColorError;
            dic["Ready"] = ColorReady;
            init = ColorDisconnect;
            min = ColorDisconnect;
            max = ColorReady;
            return dic;
        }

        /// <summary>
        /// ステータスプロパティを更新する処理
        /// </summary>
        public void Update()
        {
            // Update and NotifyDisconnected both go through Show, so text and color are set the
            // same way for polled and disconnect states.
            Show(GetSystemStatus());
        }

        /// <summary>
        /// システムの電源が落とされた際にプロパティの状態を変更する処理
        /// </summary>
        public void NotifyDisconnected()
        {
            Show(EnumSystemStatus.NotConnected);
        }

        private void Show(EnumSystemStatus status)
        {
            // Nothing is written unless both the text property and the color property have the
            // expected types, so text and color never get out of step.
            IStringProperty property = _property as IStringProperty;
            if (property == null || _statusColor == null)
            {
                return;
            }
            int statusColor;
            property.Update(CreateStatusText(status, out statusColor));
            _statusColor.Update(statusColor);
        }

        private EnumSystemStatus GetSystemStatus()
        {
            // These three connection states end the update before any status XML is requested.
            switch (_control.ConnectionState)
            {
                case DDKConnectionState.Connecting:
                case DDKConnectionState.Offline:
                case DDKConnectionState.Disconnecting:
                    return EnumSystemStatus.NotConnected;
            }

            XElement status;
            try
            {
                // Only an XmlException is caught and shown as NotConnected; any other exception
                // from the control leaves this method.
                status = XElement.Parse(_control.GetInstrumentStatus(true));
            }
            catch (XmlException ex)
            {
                _logger.Trace("System status is not available now: " + ex.Message);
                return EnumSystemStatus.NotConnected;
            }

            // Missing status words read as 0. SystemIsReadyForRun counts only when it reads
            // exactly true after trimming. Missing enum nodes fall back to the enum's zero value
            // for the system check and to Done for auto purge.
            return StatusIndicateData_IntegratedLC.ConvertSystemControllerStatus(
                        ReadInt(status, "Status1"), ReadInt(status, "Status2"), ReadInt(status, "Status3"),
                        ReadInt(status, "Status4"), ReadInt(status, "Status5"), ReadInt(status, "Status6"),
                        0, ReadInt(status, "RidStatus"), ReadInt(status, "ErrorStatus"), ReadInt(status, "NotReadyStatus"),
                        _control.DeviceRunState, ReadValue(status, "SystemIsReadyForRun") == "true",
                        ReadEnum(status, "SystemCheckRunState", default(EnumSystemCheckState)),
                        ReadEnum(status, "AutoPurgeRunState", EnumAutoPurgeRunState.Done),
                        _deviceNumbers.HasValvePumpPortA, _deviceNumbers.HasValvePumpPortB,
                        _deviceNumbers.HasValvePumpPortC, _deviceNumbers.HasValvePumpPortD);
        }

        private static string ReadValue(XElement status, string name)
        {
            // The first element of that name anywhere in the tree, in document order, is used; its
            // text is trimmed, and a missing element gives null.
            XElement element = status.DescendantsAndSelf(name).FirstOrDefault();
            return element == null ? null : element.Value.Trim();
        }

        /// <summary>
        /// A missing or unreadable node reads as 0: no bits set.
        /// </summary>
        private int ReadInt(XElement status, string name)
        {
            int value;
            // int.TryParse fails on null, so a missing node takes the same path as unreadable
            // text.
            if (!int.TryParse(ReadValue(status, name), out value))
            {
                _logger.Trace(string.Format("{0} is not available now.", name));
                return 0;
            }
            return value;
        }

        private static T ReadEnum<T>(XElement status, string name, T defaultValue) where T : struct
        {
            T value;
            // Enum.TryParse is case-sensitive here and also accepts numeric text, so a node "2"
            // yields the member with value 2.
            return Enum.TryParse(ReadValue(status, name), out value) ? value : defaultValue;
        }

        /// <summary>
        /// The text is the SystemStatus resource of the same name; disconnection, error, running and
        /// ready have their own colors, every other state the processing color.
        /// </summary>
        private static string CreateStatusText(EnumSystemStatus status, out int statusColor)
        {
            // NotInitialized shows empty text, and PdaCalibrateWavelength uses its own resource;
            // the other cases only choose the color.
            switch (status)
            {
                case EnumSystemStatus.NotInitialized:
                    statusColor = ColorDisconnect;
                    return string.Empty;
                case EnumSystemStatus.Offline:
                case EnumSystemStatus.NotConnected:
                    statusColor = ColorDisconnect;
                    break;
                case EnumSystemStatus.Error:
                case EnumSystemStatus.PdaError:
                    statusColor = ColorError;
                    break;
                case EnumSystemStatus.Running:
                    statusColor = ColorRunning;
                    break;
                case EnumSystemStatus.Ready:
                    statusColor = ColorReady;
                    break;
                case EnumSystemStatus.PdaCalibrateWavelength:
                    statusColor = ColorProcessing;
                    return SystemStatus.PdaNotCalibrateWavelength;
                default:
                    statusColor = ColorProcessing;
                    break;
            }
            // The lookup uses the enum member's name as the resource key, so Ready gives the Ready
            // resource with color 4. A missing or empty resource shows the plain name.
            string text = SystemStatus.ResourceManager.GetString(status.ToString(), SystemStatus.Culture);
            return string.IsNullOrEmpty(text) ? status.ToString() : text;
        }
    }
}
