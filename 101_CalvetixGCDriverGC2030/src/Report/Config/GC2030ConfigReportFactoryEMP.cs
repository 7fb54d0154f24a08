using System;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;


namespace Calvetix.GCDriver.GC2030.Report.Config {
    /// <summary>
    /// GC2030 Emulate装置情報レポートの生成ビルダーです。
    /// </summary>
    public class GC2030ConfigReportFactoryEMP : IReportDataFactory<GCZConfigData> {

        #region Field

        /// <summary>
        /// This value is shown in place of a null or empty serial number or firmware version.
        /// </summary>
        private static string _emptyStringValue = "---";

        #endregion

        #region Implements of IReportDataFactory<GCZConfigData>
        /// <summary>
        /// 装置情報レポート生成処理を実行します。
        /// </summary>
        /// <param name="rootData">元になる装置情報</param>
        /// <returns>生成された装置情報レポート</returns>
        public ReportData Create(GCZConfigData rootData) {
            ReportData reportData = new ReportData();

            // The report ID is fixed to "GC2030ConfigReport", independent of the source config's
            // own ID.
            reportData.ID = "GC2030ConfigReport";

            //<!-- Title -->
            Calvetix.GCGenericReport.ParameterData itemTitle = new Calvetix.GCGenericReport.ParameterData(
                    rootData.GetID(),
                    ReportResources.Title_Config,
                    rootData.GCInfo.UnitType.GetDisplayValue(),
                    string.Empty);
            // The title row's value is the display value of the GC unit type.
            reportData.Add(itemTitle);

            IValueString value = null;
            string _value = string.Empty;

            //<!-- GC Serial Number -->
            value = (rootData.GCInfo.SerialNumber as StringData).GetValue() as IValueString;
            _value = value.GetValue();
            if (string.IsNullOrEmpty(_value)) {
                _value = _emptyStringValue; //-- レポートでは初期値が[0]で表示される -> ここで[---]に変え
            }

            Calvetix.GCGenericReport.ParameterData gcSerialNumber = new Calvetix.GCGenericReport.ParameterData(
                    (rootData.GCInfo.SerialNumber as StringData).GetID(),
                    (rootData.GCInfo.SerialNumber as StringData).GetDisplayName(),
                    _value,
                    string.Empty);
            reportData.Add(gcSerialNumber);

            //<!-- GC FW Version -->
            value = rootData.GCInfo.RomVersion.GetValue() as IValueString;
            // This uses the same empty check as the serial number: an empty firmware string
            // becomes "---", and a non-empty one is kept as is.
            _value = value.GetValue();
            if (string.IsNullOrEmpty(_value)) {
                _value = _emptyStringValue; //-- レポートでは初期値が[0]で表示される -> ここで[---]に変る
            }

            Calvetix.GCGenericReport.ParameterData gcRom = new Calvetix.GCGenericReport.ParameterData(
                    rootData.GCInfo.RomVersion.GetID(),
                    rootData.GCInfo.RomVersion.GetDisplayName(),
                    _value,
                    string.Empty);
            reportData.Add(gcRom);

            //<!-- AOC -->
            if (rootData.Modules.GCAutoSamplers.AOCExists(GC2030Definitions.ELineNo.Line1)) {
                //-- Line 1
                foreach (AutoSamplerModuleConfig autoSampler in rootData.Modules.GCAutoSamplers.GetAOCs()) {
                    if (autoSampler.LineNo.GetEnumValue() == GC2030Definitions.ELineNo.Line1) {
                        // The type row's value is the AOC20i name from this enum provider, not the
                        // unit's own type value, even when the unit is an AOC20is.
                        var autoSamplerProvider = new GC2030Definitions.GCZEnumResourceProvider();

                        //< AOC Uint Type>
                        var AOCType = new Calvetix.GCGenericReport.ParameterData(
                               autoSampler.AOCInfo.UnitType.GetID(),
                               ReportResources.Title_AutoSamplerType,
                               autoSamplerProvider.Get(GC2030Definitions.EAOCType.AOC20i),
                               string.Empty);
                        reportData.Add(AOCType);

                        //< AOC FW Version >
                        Calvetix.GCGenericReport.ParameterData AOCFWVersion = new Calvetix.GCGenericReport.ParameterData(
                               autoSampler.AOCInfo.RomVersion.GetID(),
                               autoSampler.AOCInfo.RomVersion.GetDisplayName(),
                               autoSampler.AOCInfo.RomVersion.GetStringValue(),
                               string.Empty);
                        reportData.Add(AOCFWVersion);

                        // The sampler rows depend on the unit's actual type. Only an AOC20is adds
                        // the sampler type and firmware rows, and the sampler type row reuses the
                        // autosampler type title.
                        if (autoSampler.AOCInfo.UnitType.GetEnumValue() == GC2030Definitions.EAOCType.AOC20is) {
                            //<Sampler Unit Type >
                            Calvetix.GCGenericReport.ParameterData SamplerUintType = new Calvetix.GCGenericReport.ParameterData(
                                autoSampler.SamplerInfo.UnitType.GetID(),
                                ReportResources.Title_AutoSamplerType,
                                autoSampler.SamplerInfo.UnitType.GetDisplayValue(),
                                string.Empty);
                            reportData.Add(SamplerUintType);

                            //< Sampler FW Version >
                            Calvetix.GCGenericReport.ParameterData SamplerFWVersion = new Calvetix.GCGenericReport.ParameterData(
                               autoSampler.SamplerInfo.RomVersion.GetID(),
                               autoSampler.SamplerInfo.RomVersion.GetDisplayName(),
                               autoSampler.SamplerInfo.RomVersion.GetStringValue(),
                               string.Empty);
                            reportData.Add(SamplerFWVersion);
                        }
                        break;
                    }
                }
            }
            // When no line-1 AOC exists, the report holds only the title, serial number and
            // firmware rows.
            return reportData;
        }

        #endregion
    }
}
