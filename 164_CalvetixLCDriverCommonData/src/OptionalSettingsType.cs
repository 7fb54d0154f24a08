/*
 * Describes the settings that OptionalSettings reads from XML, with root element OptionalSettings.
 * The constructor sets every default. Deserialization creates an instance through that constructor
 * and then assigns each element present, so any element left out of the file keeps its default.
 * The shared Serializer, an OptionalSettingsTypeSerializer, is what OptionalSettings uses to read
 * the file.
 */
using System;
using System.Xml.Serialization;

//一時対応 22.08.01
using Calvetix.LCDriver.CommonData.Serializers.OptionalSettingsType;

namespace Calvetix.LCDriver.CommonData
{
    [Serializable]
    [XmlRoot("OptionalSettings")]
    public class OptionalSettingsType : IOptionalSettings
    {
        /// <summary>
        /// Serves as the starting list, so four units are supported when the file names none.
        /// </summary>
        private static readonly EnumPressureUnit[] DEFAULT_SUPPORTTED_PRESSURE_UNIT_TYPES =
        {
            EnumPressureUnit.Unit_kgf,
            EnumPressureUnit.Unit_psi,
            EnumPressureUnit.Unit_MPa,
            EnumPressureUnit.Unit_bar
        };
                
        public OptionalSettingsType()
        {
            // The shared static array is stored directly. It is never altered through this class,
            // because the getter returns copies and the setter swaps the reference instead of
            // writing into the array.
            _supportedPressureUnitTypes = OptionalSettingsType.DEFAULT_SUPPORTTED_PRESSURE_UNIT_TYPES;
            // 通常は無効
            NonInteractiveSystemCheckActionEnabled = false;
            // 通常は無効
            ConnectActionEnabled = false;
            // デフォルト：有効
            AuxRangeSettingsEnabled = true;
            // デフォルト:有効(Static)
            TimeProgramCommentEnabled = true;
            // デフォルト：有効
            PretreatmentProgramProgramModeEnabled = true;
            // デフォルト：有効
            PretreatmentOptimizationEnabled = true;
            // デフォルト：有効
            DetectorAcqEndTimeEnabled = true;
            // デフォルト：有効
            SystemSettingsReportEnabled = true;
            // デフォルト：레포트
            ReportMode = EnumReportMode.Report;
            // DefaultSetteing
            SystemCheckResultStoreFolder = "Calvetix\\LCDriver\\SystemCheck";
            StyleName = "CalvetixModern";
            // ストップ時間表示制御（デフォルト：表示）
            MethodStopTimeEnabled = true;
            // 液量表示制御（デフォルト：非表示）
            MethodVolumeEnabled = false;
            // Time program UI 表示制御（デフォルト：表示）
            TimeProgramUIVisible = true;
            // ファイル接続チェックに使用するKey
            ConnectionKey = "";
        }
        
        private EnumPressureUnit[] _supportedPressureUnitTypes;
        [XmlArrayItem("EnumPressureUnitType")]
        public EnumPressureUnit[] SupportedPressureUnitTypes
        {
            // Each read returns a fresh copy, so callers can change the result without affecting
            // the settings; reading in a loop allocates each time.
            get { return (EnumPressureUnit[])_supportedPressureUnitTypes.Clone(); }
            set
            {
                // A null or empty array is ignored, so assigning one leaves the previous list,
                // initially the four defaults, in place.
                if (value != null && value.Length > 0)
                    _supportedPressureUnitTypes = value;
            }
        }

        public bool NonInteractiveSystemCheckActionEnabled { get; set; }

        public bool ConnectActionEnabled { get; set; }
                
        public bool AuxRangeSettingsEnabled { get; set; }

        public bool TimeProgramCommentEnabled { get; set; }

        public bool PretreatmentProgramProgramModeEnabled { get; set; }

        public bool PretreatmentOptimizationEnabled { get; set; }

        public bool DetectorAcqEndTimeEnabled { get; set; }

        public bool SystemSettingsReportEnabled { get; set; }

        public EnumReportMode ReportMode { get; set; }

        public string SystemCheckResultStoreFolder { get; set; }

        public string StyleName { get; set; }

        public bool MethodStopTimeEnabled { get; set; }

        public string ConnectionKey { get; set; }

        public bool MethodVolumeEnabled { get; set; }

        /// <summary>
        /// Time program UI 表示制御
        /// </summary>
        public bool TimeProgramUIVisible { get; set; }

        /// <summary>
        /// Created once when the type is first used and shared by every caller.
        /// </summary>
        private static XmlSerializer _xmlSerializer = new OptionalSettingsTypeSerializer();
        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }
    }
}
