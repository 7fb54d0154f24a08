using System.Xml.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10Status
{
    /// <summary>
    /// A status summary for the host, built either from raw values or from status XML. Until
    /// parsing succeeds the status defaults to Error, which shows as an error.
    /// </summary>
    public class HS10StatusSummaryData: IExtensionStatusSummary
    {
        #region statusメンバ
        /// <summary>
        /// Error is the value the status keeps when the XML lacks a summary.
        /// </summary>
        private Calvetix.GCDriver.HS10Definitions.SystemStatusID _statusID = Calvetix.GCDriver.HS10Definitions.SystemStatusID.Error;
        private bool _isAborting;
        #endregion

        /// <summary>
        /// Builds the summary directly from a status and an abort flag.
        /// </summary>
        public HS10StatusSummaryData(Calvetix.GCDriver.HS10Definitions.SystemStatusID statusID, bool isAborting)
        {
            _statusID = statusID;
            _isAborting = isAborting;
        }

        /// <summary>
        /// Reads the summary element and the Aborting element from the root. Invalid XML, or a
        /// summary name that isn't in the enum, throws.
        /// </summary>
        public HS10StatusSummaryData(string statusXML)
        {
            var xml = XElement.Parse(statusXML);
            var target = xml.Element(HS10StatusData.SUMMARY_ID);
            // An empty summary leaves the status at Error and never reads the abort flag.
            if (target == null || string.IsNullOrEmpty(target.Value))
            {
                return;
            }
            // Parsing is case-sensitive and accepts a numeric string as well as a name.
            _statusID = (Calvetix.GCDriver.HS10Definitions.SystemStatusID)System.Enum.Parse(typeof(Calvetix.GCDriver.HS10Definitions.SystemStatusID), target.Value);

            var abortTarget = xml.Element("Aborting");
            // A missing Aborting element leaves the flag false.
            if (abortTarget == null || string.IsNullOrEmpty(abortTarget.Value))
            {
                return;
            }
            // Text that is not a boolean counts as not aborting.
            if (!bool.TryParse(abortTarget.Value, out _isAborting))
            {
                _isAborting = false;
            }
        }
        /// <summary>
        /// Every status except NotConnected counts as connected.
        /// </summary>
        public bool IsConnected()
        {
            return _statusID != Calvetix.GCDriver.HS10Definitions.SystemStatusID.NotConnected;

        }

        /// <summary>
        /// Always returns the same resource string.
        /// </summary>
        public string GetDeviceIdentificationDisplayString()
        {
            return StatusResource.DeviceIdentificationDisplayString;
        }

        /// <summary>
        /// The display text is looked up under the enum name SystemStatusID.
        /// </summary>
        public string GetStatusString()
        {
            var enumResource = new GCGenericData.DefaultEnumResourceProvider(StatusResource.ResourceManager);
            return enumResource.Get("SystemStatusID", _statusID.ToString());
        }

        /// <summary>
        /// The checks run in this order: offline, error, not ready, caution (shown as not ready),
        /// then ready. Any status not listed here counts as ready.
        /// </summary>
        public EExtStatusTypeDisplay GetStatusDisplayType()
        {
            if (_statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.NotConnected)
            {
                return EExtStatusTypeDisplay.NoStatus;
            }
            if (_statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.Error)
            {
                return EExtStatusTypeDisplay.Error;
            }
            if (_statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.NotReady)
            {
                return EExtStatusTypeDisplay.NotReady;
            }
            // Initializing, heater-off, heating and system check (security module) states show as a caution.
            if (_statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.Initializing
                || _statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.SystemCheck
                || _statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.HeaterOff
                || _statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.WaitTempReady)
            {
                return EExtStatusTypeDisplay.NotReady;
            }
            return EExtStatusTypeDisplay.Ready;
        }

        /// <summary>
        /// The abort flag only applies after the offline, error and warning checks, so a
        /// NotConnected, Error or NotReady status still wins while aborting.
        /// </summary>
        public EExtStatusType GetStatusType()
        {
            if(_statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.NotConnected)
            {
                return EExtStatusType.NoStatusOrNotConnected;
            }
            if (_statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.Error)
            {
                return EExtStatusType.Error;
            }
            if (_statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.NotReady)
            {
                return EExtStatusType.NotReadyOrProcessing;
            }
            // This differs from IsOperatable: Maintenance counts here, while NotReady was already caught
            // as a warning and Aborting is included in both.
            if (_statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.Ready
                || _statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.HeaterOff
                || _statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.WaitTempReady
                || _statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.Maintenance
                || _statusID == Calvetix.GCDriver.HS10Definitions.SystemStatusID.Aborting
                || _isAborting
                )
            {
                return EExtStatusType.Ready;
            }
            // Any status not listed here counts as running.
            return EExtStatusType.RunningCorrectly;
        }
    }
}
