namespace Calvetix.BELRARO.DataHelper
{
    using System;
    using Calvetix.UniversalControl.DataInterfaces;

    // Gets or sets IR.C 1.x compatible options.
    /// <summary>
    /// IR.C 1.x and later options.
    /// </summary>
    public class ConfigOptionsHelper : IUCConfigPretreatmentOption, IUCConfigMethodVolumeOption, IUCConfigOptions
    {
        private string m_ASTrayLabel;
        private bool m_EnableBaselineCheck;
        private bool m_EnablePDA;
        private bool m_EnableSEC;
        private bool m_EnableSystemCheck;
        private bool m_EnableSystemSuitability;
        private string m_FirmwareRevision;
        private bool m_HideExpectedTraceGraph;
        private string m_ModuleID;
        private bool m_SampleIdentification;
        private string m_SerialNumber;
        private string m_TabLabel;
        private string m_UniqueStorageName;
        private bool m_WantDownloadTabSupport;
        private bool m_WantFractionCollection;
        private bool m_WantPrePostSequencePhases;
        private bool m_WantUploadMethodSupport;

        /// <summary>
        /// Gets or sets of the ASTray label.
        /// </summary>
        public string ASTrayLabel
        {
            get
            {
                return m_ASTrayLabel;
            }

            set
            {
                m_ASTrayLabel = value;
            }
        }

        /// <summary>
        /// Gets or sets Baseline verification functionality.
        /// </summary>
        public bool EnableBaselineCheck
        {
            get
            {
                return m_EnableBaselineCheck;
            }

            set
            {
                m_EnableBaselineCheck = value;
            }
        }

        /// <summary>
        /// Gets or sets PDA (Diode Array Detector).
        /// </summary>
        public bool EnablePDA
        {
            get
            {
                return m_EnablePDA;
            }

            set
            {
                m_EnablePDA = value;
            }
        }

        /// <summary>
        /// Gets or sets of provided the SEC functionality.
        /// </summary>
        /// <remarks>
        /// The file name is automatically generated file name from a cycle number as
        /// "~\S{cycle:n}\{datafile name}".
        /// </remarks>
        public bool EnableSEC
        {
            get
            {
                return m_EnableSEC;
            }

            set
            {
                m_EnableSEC = value;
            }
        }

        /// <summary>
        /// Gets or sets Continuation functionality of system checkout.
        /// </summary>
        public bool EnableSystemCheck
        {
            get
            {
                return m_EnableSystemCheck;
            }

            set
            {
                m_EnableSystemCheck = value;
            }
        }

        /// <summary>
        /// Gets or sets Continuation functionality of system checkout.
        /// </summary>
        public bool EnableSystemSuitability
        {
            get
            {
                return m_EnableSystemSuitability;
            }

            set
            {
                m_EnableSystemSuitability = value;
            }
        }

        /// <summary>
        /// Gets or sets a firmware version string.
        /// </summary>
        /// <value>
        /// A firmware verion.
        /// </value>
        public string FirmwareRevision
        {
            get
            {
                return m_FirmwareRevision;
            }

            set
            {
                m_FirmwareRevision = value;
            }
        }

        /// <summary>
        /// Gets or sets if module is able to hide the expected trace graph on the TracePreview page.
        /// </summary>
        public bool HideExpectedTraceGraph
        {
            get
            {
                return m_HideExpectedTraceGraph;
            }

            set
            {
                m_HideExpectedTraceGraph = value;
            }
        }

        /// <summary>
        /// Gets or sets a module ID string that is returned from <see cref="Agilent.RapidControlIF.Compat.IUCModuleComm.ModuleRevision"/> method.
        /// </summary>
        /// <value>
        /// A module ID string.
        /// </value>
        public string ModuleID
        {
            get
            {
                return m_ModuleID;
            }

            set
            {
                m_ModuleID = value;
            }
        }

        /// <summary>
        /// Gets or set a support of sample ID validation.
        /// </summary>
        public bool SampleIdentification
        {
            get
            {
                return m_SampleIdentification;
            }

            set
            {
                m_SampleIdentification = value;
            }
        }

        /// <summary>
        /// Gets or sets a serial number string that is returned from <see cref="Agilent.RapidControlIF.Compat.IUCModuleComm.ModuleRevision"/> method. 
        /// </summary>
        /// <value>
        /// A serial number.
        /// </value>
        public string SerialNumber
        {
            get
            {
                return m_SerialNumber;
            }

            set
            {
                m_SerialNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets of tab label.
        /// </summary>
        public string TabLabel
        {
            get
            {
                return m_TabLabel;
            }

            set
            {
                m_TabLabel = value;
            }
        }

        /// <summary>
        /// Gets or sets of a storage name appended with stream name.
        /// </summary>
        /// <remarks>
        /// If two or more same modules are used and this property return equal values <c>true</c>,
        /// IR.C will not handles either module.
        /// 
        /// Leave this <c>null</c> or <c>Empty</c>, ModuleID will be used.
        /// </remarks>
        public string UniqueStorageName
        {
            get
            {
                return m_UniqueStorageName;
            }

            set
            {
                m_UniqueStorageName = value;
            }
        }

        /// <summary>
        /// Gets or sets of a support of the download tab using a method information that is already downloaded to a module.
        /// </summary>
        public bool WantDownloadTabSupport
        {
            get
            {
                return m_WantDownloadTabSupport;
            }

            set
            {
                m_WantDownloadTabSupport = value;
            }
        }

        /// <summary>
        /// Gets or sets of a support of the fraction collection.
        /// </summary>
        /// <remarks>
        /// Other IR.C modules may not work if this property is false.
        /// 
        /// It is also not able to load the sequence file includes the fraction collection device even if this setting is false.
        /// </remarks>
        public bool WantFractionCollection
        {
            get
            {
                return m_WantFractionCollection;
            }

            set
            {
                m_WantFractionCollection = value;
            }
        }

        /// <summary>
        /// Gets or sets of a supports of the pre and post sequence phases.
        /// </summary>
        public bool WantPrePostSequencePhases
        {
            get
            {
                return m_WantPrePostSequencePhases;
            }

            set
            {
                m_WantPrePostSequencePhases = value;
            }
        }

        /// <summary>
        /// Gets or sets of provided the upload tab functionality.
        /// </summary>
        /// <remarks>
        /// This property only has effect for the <see cref="Agilent.RapidControlIF.Compat.IUCMethodUploadComm"/>.
        /// </remarks>
        public bool WantUploadMethodSupport
        {
            get
            {
                return m_WantUploadMethodSupport;
            }

            set
            {
                m_WantUploadMethodSupport = value;
            }
        }

        private bool _enablePretreatment;
        /// <summary>
        /// Gets or sets whether or not the device has pretreatment options.
        /// </summary>
        public bool EnablePretreatment
        {
            get { return _enablePretreatment; }
            set { _enablePretreatment = value; }
        }

        private bool _methodVolumeOption;
        /// <summary>
        /// Gets or sets the device volume option.
        /// </summary>
        public bool MethodVolumeOption
        {
            get { return _methodVolumeOption; }
            set { _methodVolumeOption = value; }
        }
    }
}
