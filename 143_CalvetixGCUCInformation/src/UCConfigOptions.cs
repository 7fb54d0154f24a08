/*
 * Settable options object that serves four configuration interfaces at once. The constructor gives
 * each settable property a fixed default and uses the passed device name as TabLabel.
 * EnablePretreatment and EnableTrayUI are read-only and fixed to false.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.GCUCInformation
{
    /// <summary>
    /// Represents a connection between a UC Config information and the GC Postrun configuration properties.
    /// </summary>
    public class UCConfigOptions : IUCConfigMethodVolumeOption, IUCConfigPretreatmentOption, IUCConfigTrayUIOption, IUCConfigOptions  
    {
        #region IUCConfigOptions Members

        public string ASTrayLabel { get; set; }
        public bool EnableBaselineCheck { get; set; }
        public bool EnablePDA { get; set; }
        public bool EnableSEC { get; set; }
        public bool EnableSystemCheck { get; set; }
        public bool EnableSystemSuitability { get; set; }
        public string FirmwareRevision { get; set; }
        public bool HideExpectedTraceGraph { get; set; }
        public string ModuleID { get; set; }
        public bool SampleIdentification { get; set; }

        public string SerialNumber { get; set; }
        
        public string TabLabel { get; set; }
        public string UniqueStorageName { get; set; }
        public bool WantDownloadTabSupport { get; set; }
        public bool WantFractionCollection { get; set; }
        public bool WantPrePostSequencePhases { get; set; }
        public bool WantUploadMethodSupport { get; set; }
        /// <summary>
        /// This is the only constructor, so callers must supply deviceName. It is copied unchanged
        /// into TabLabel, and a null name gives a null TabLabel.
        /// </summary>
        public UCConfigOptions(string deviceName)
        {
            ASTrayLabel = string.Empty;
            // EnableBaselineCheck is the only flag on by default; every other boolean option
            // starts false.
            EnableBaselineCheck = true;
            EnablePDA = false;
            EnableSEC = false;
            EnableSystemCheck = false;
            EnableSystemSuitability = false;
            FirmwareRevision = string.Empty;
            HideExpectedTraceGraph = false;
            ModuleID = string.Empty;
            SampleIdentification = false;
            SerialNumber = string.Empty;
            TabLabel = deviceName;
            WantDownloadTabSupport = false;
            WantFractionCollection = false;
            WantPrePostSequencePhases = false;
            WantUploadMethodSupport = false;
            UniqueStorageName = string.Empty;
            // MethodVolumeOption is declared below the constructor but is initialised here, and it
            // starts off like the other flags.
            MethodVolumeOption = false;
        
        }

        public bool MethodVolumeOption { get; set; }

        #endregion

        #region IUCConfigPretreatmentOption Members

        /// <summary>
        /// Has no setter and returns a constant, so pretreatment cannot be switched on through this
        /// class.
        /// </summary>
        public bool EnablePretreatment
        {
            get { return false; }
        }

        #endregion

        #region IUCConfigTrayUIOption Members

        /// <summary>
        /// Also fixed to false; the tray UI option cannot be enabled here.
        /// </summary>
        public bool EnableTrayUI
        {
            get { return false; }
        }

        #endregion
    }
}
