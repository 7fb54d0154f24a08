using System;
using System.Resources;
using System.Text;

using Calvetix.GCGenericData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCInformation;
using Calvetix.GCUCKeyValue;
using Calvetix.GCInfrastructureServices;

using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10Method
{
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class MethodResource
    {
        static System.Resources.ResourceManager resourceMan;

        static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MethodResource()
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.HS10Method.MethodResource", typeof(MethodResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static string AgitateMode_Off
        {
            get { return ResourceManager.GetString("AgitateModes_Off", resourceCulture); }
        }
        internal static string AgitationEquilibriumTime
        {
            get { return ResourceManager.GetString("AgitationEquilibriumTime", resourceCulture); }
        }
        internal static string AgitationLevel
        {
            get { return ResourceManager.GetString("AgitationLevel", resourceCulture); }
        }
        internal static string AgitationTime
        {
            get { return ResourceManager.GetString("AgitationTime", resourceCulture); }
        }
        internal static string GCCycleTime
        {
            get { return ResourceManager.GetString("GCCycleTime", resourceCulture); }
        }
        internal static string HS10Method
        {
            get { return ResourceManager.GetString("HS10Method", resourceCulture); }
        }
        internal static string InjectTime
        {
            get { return ResourceManager.GetString("InjectTime", resourceCulture); }
        }
        internal static string LoadEquilibriumTime
        {
            get { return ResourceManager.GetString("LoadEquilibriumTime", resourceCulture); }
        }
        internal static string LoadTime
        {
            get { return ResourceManager.GetString("LoadTime", resourceCulture); }
        }
        internal static string OvenTemp
        {
            get { return ResourceManager.GetString("OvenTemp", resourceCulture); }
        }
        internal static string PressurizationTime
        {
            get { return ResourceManager.GetString("PressurizationTime", resourceCulture); }
        }
        internal static string PressurizeEquilibriumTime
        {
            get { return ResourceManager.GetString("PressurizeEquilibriumTime", resourceCulture); }
        }
        internal static string ProgressSettings
        {
            get { return ResourceManager.GetString("ProgressSettings", resourceCulture); }
        }
        internal static string ProgressSettings_KeepingTempTimeIncrement
        {
            get { return ResourceManager.GetString("ProgressSettings_KeepingTempTimeIncrement", resourceCulture); }
        }
        internal static string ProgressSettings_OvenTempIncrement
        {
            get { return ResourceManager.GetString("ProgressSettings_OvenTempIncrement", resourceCulture); }
        }
        internal static string ProgressSettings_Target
        {
            get { return ResourceManager.GetString("ProgressSettings_Target", resourceCulture); }
        }
        internal static string PurgeGasPressure
        {
            get { return ResourceManager.GetString("PurgeGasPressure", resourceCulture); }
        }
        internal static string Runmode
        {
            get { return ResourceManager.GetString("Runmode", resourceCulture); }
        }
        internal static string SampleLineTemp
        {
            get { return ResourceManager.GetString("SampleLineTemp", resourceCulture); }
        }
        internal static string SequenceValidateError_DifferentBatchData
        {
            get { return ResourceManager.GetString("SequenceValidateError_DifferentBatchData", resourceCulture); }
        }
        internal static string SequenceValidateError_InvalidType
        {
            get { return ResourceManager.GetString("SequenceValidateError_InvalidType", resourceCulture); }
        }
        internal static string SequenceValidateError_NotHS10
        {
            get { return ResourceManager.GetString("SequenceValidateError_NotHS10", resourceCulture); }
        }
        internal static string SequenceValidateError_VolumeZero
        {
            get { return ResourceManager.GetString("SequenceValidateError_VolumeZero", resourceCulture); }
        }
        internal static string ThermostaticTime
        {
            get { return ResourceManager.GetString("ThermostaticTime", resourceCulture); }
        }
        internal static string TransferLineTemp
        {
            get { return ResourceManager.GetString("TransferLineTemp", resourceCulture); }
        }
        internal static string VialGasPressure
        {
            get { return ResourceManager.GetString("VialGasPressure", resourceCulture); }
        }
    }

    public class MethodEnumResourceProvider : IEnumResourceProvider
    {

        private DefaultEnumResourceProvider _defaultProvider;

        readonly private string AGITATIONLV = typeof(Calvetix.GCDriver.HS10Definitions.AgitateModes).Name;
        readonly private string AGITATIONLV_ID = "Level";

        public MethodEnumResourceProvider(System.Resources.ResourceManager resourceManager)
        {
            _defaultProvider = new DefaultEnumResourceProvider(resourceManager);
        }

        #region IEnumResourceProvider メンバ

        public string Get(string enumName, string enumValue)
        {
            if (enumName == AGITATIONLV && enumValue.StartsWith(AGITATIONLV_ID))
            {
                return (enumValue.Substring(AGITATIONLV_ID.Length));
            }

            return _defaultProvider.Get(enumName, enumValue);
        }

        #endregion
    }
}
