/*
 * Builds the wavelength section of a method report from a method's property data. Create gets the
 * key-value list and the identification list through a SectionReportDataCollector and reads the
 * wavelength mode to get the channel count. In the show-hidden report mode it also lists the mode
 * and zero-order settings. It then appends one table that holds excitation and emission values for
 * each channel. Each value is reported only when both a key-value entry and an identification
 * entry with the same ID exist, and the injected ParameterDataFactory turns that pair into report
 * data.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Resources;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CBM20A.FLD.Resources;
using Calvetix.LCDriver.DataHelper.ReportTableFormat;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.FLD.Report
{
    /// <summary>
    /// 波長レポートを作成するクラス
    /// </summary>
    public class WavelengthFactory
    {
        /// <summary>
        /// Turns a matching identification/value pair into a ParameterData entry for the section or
        /// for a table row.
        /// </summary>
        ParameterDataFactory _parameterDataFactory;
        /// <summary>
        /// Used here only to construct the collector in Create.
        /// </summary>
        ResourceManager _resourceReportSection;

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="parameterDataFactory">ParameterDataを作成するクラス</param>
        /// <param name="resourceReportSection">レポートで使われる文字列のリソース</param>
        public WavelengthFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
        }

        /// <summary>
        /// セクションレポートを生成する
        /// </summary>
        /// <param name="sectionID">セクションID</param>
        /// <param name="propertyManager">メソッドプロパティマネージャ</param>
        /// <param name="methodData">MethodData</param>
        /// <returns></returns>
        public SectionData Create(string sectionID, UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            SectionReportDataCollector work = new SectionReportDataCollector(sectionID, _resourceReportSection, (IReportItemFilter)null);
            // Both lists are searched by ID string with FirstOrDefault, so if an ID appears twice
            // only its first entry is used.
            List<IUCKeyValue> rcValueCollection = work.GetRCValueCollection(propertyManager, methodData);
            List<IUCKeyIdentification> IdentificationCollection = work.GetIdentificationCollection(propertyManager, methodData);

            SectionData result = work.CreateEmptySection();

            // Fallback channel count, kept when the mode entry or its identification is missing.
            int wavelengthCount = 1;

            IOptionalSettings os = OptionalSettings.Settings;

            // The "as" cast yields null when the entry exists but is not an int value, which also
            // leaves the count at 1.
            IUCKeyValueInt wavelengthMode = rcValueCollection.FirstOrDefault(oneParameter => oneParameter.ID == "WavelengthMode") as IUCKeyValueInt;
            IUCKeyIdentification wavelengthModeID = IdentificationCollection.FirstOrDefault(oneID => oneID.ID == "WavelengthMode");
            if (wavelengthMode != null && wavelengthModeID != null)
            {
                // The mode value is used directly as the channel count: 2 gives columns "1" and
                // "2" and two loop passes, while 0 or a negative value gives no columns and no
                // rows.
                wavelengthCount = wavelengthMode.Value;
                // The mode itself is listed only in the show-hidden report mode; the wavelength table is
                // built in every report mode.
                if (os.ReportMode == EnumReportMode.ShowHidden)
                {
                    ParameterData wavelengthModeParameter = _parameterDataFactory.CreateByRCValue(wavelengthModeID, wavelengthMode);
                    result.Add(wavelengthModeParameter);
                }
            }

            //ゼロ次モードのパラメータ
            IUCKeyValueBool zeroOrderMode = rcValueCollection.FirstOrDefault(oneParameter => oneParameter.ID == "EmissionWavelength1_ZeroOrder") as IUCKeyValueBool;
            IUCKeyIdentification zeroOrderModeID = IdentificationCollection.FirstOrDefault(oneID => oneID.ID == "EmissionWavelength1_ZeroOrder");
            // Like the wavelength mode, the zero-order setting is listed only in the show-hidden report
            // mode, but it still affects the emission values below.
            if (zeroOrderMode != null && zeroOrderModeID != null && os.ReportMode == EnumReportMode.ShowHidden)
            {
                ParameterData zeroOrderModeParameter = _parameterDataFactory.CreateByRCValue(zeroOrderModeID, zeroOrderMode);
                result.Add(zeroOrderModeParameter);
            }

            //波長のテーブルを作成
            TableData wavelengthData = new TableData();
            // The table takes the section's ID and Name.
            wavelengthData.ID = result.ID;
            wavelengthData.Name = result.Name;

            List<string> columnHeader = new List<string>();
            for (int oneColumn = 1; oneColumn <= wavelengthCount; oneColumn++)
            {
                columnHeader.Add(oneColumn.ToString());
            }

            List<string> rowHeader = new List<string>() { NamedStrings.Wavelength_Ex, NamedStrings.Wavelength_Em };
            // Row labels are excitation and emission, and the channel-number label heads the
            // column names.
            wavelengthData.SetTabelFormat(new TableChart_ColumnRowName(rowHeader, NamedStrings.Wavelength_ChNo, columnHeader, true));
            // The table is added before its rows are filled, and later Add calls on the same
            // object still appear in the section.
            result.Add(wavelengthData);

            //1列分を作成する
            int wavelengthId = 1;
            while (wavelengthId <= wavelengthCount)
            {
                RowData rowData = new RowData();
                // The index is 1-based and matches the suffix of the parameter IDs, e.g. channel 2
                // reads "ExcitationWavelength2" and "EmissionWavelength2".
                rowData.RowIndex = wavelengthId;
                wavelengthData.Add(rowData);

                //Ex発光波長
                IUCKeyValueDouble exWavelength = rcValueCollection.FirstOrDefault(oneParameter => oneParameter.ID == "ExcitationWavelength" + wavelengthId.ToString()) as IUCKeyValueDouble;
                IUCKeyIdentification exWavelengthID = IdentificationCollection.FirstOrDefault(oneID => oneID.ID == "ExcitationWavelength" + wavelengthId.ToString());
                // When a pair is missing, the value is skipped, so a row can be empty or hold only
                // one of the two values.
                if (exWavelength != null && exWavelengthID != null)
                {
                    ParameterData exWavelengthParameter = _parameterDataFactory.CreateByRCValue(exWavelengthID, exWavelength);
                    rowData.Add(exWavelengthParameter);
                }

                //EM( Fl or Ms)発光波長
                IUCKeyValueDouble emWavelength = rcValueCollection.FirstOrDefault(oneParameter => oneParameter.ID == "EmissionWavelength" + wavelengthId.ToString()) as IUCKeyValueDouble;
                IUCKeyIdentification emWavelengthID = IdentificationCollection.FirstOrDefault(oneID => oneID.ID == "EmissionWavelength" + wavelengthId.ToString());
                if (emWavelength != null && emWavelengthID != null)
                {
                    ParameterData emWavelengthParameter = _parameterDataFactory.CreateByRCValue(emWavelengthID, emWavelength);
                    // Emission is forced to "0" only when zero-order is on and the mode is exactly
                    // 1, in any report mode; for example, mode 2 with zero-order on keeps the
                    // stored values.
                    if (zeroOrderMode != null && zeroOrderModeID != null && zeroOrderMode.Value && wavelengthMode != null && wavelengthMode.Value == 1)
                    {
                        emWavelengthParameter.Value = "0";
                    }
                    rowData.Add(emWavelengthParameter);
                }

                wavelengthId++;
            }

            // The section holds any shown mode and zero-order parameters first, then the
            // wavelength table.
            return result;
        }
    }
}
