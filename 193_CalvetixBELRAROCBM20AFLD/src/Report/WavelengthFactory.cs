/*
 * Builds the report section for a method's excitation and emission wavelength settings. Create
 * collects the section's values and identifications through a SectionReportDataCollector and reads
 * WavelengthMode to learn how many channels to show. In ShowHidden report mode it also adds the
 * mode and the EmissionWavelength1_ZeroOrder flag as plain parameters. It then adds a table with
 * one row per channel, each holding that channel's excitation and emission wavelength, converted
 * to ParameterData by the shared factory.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.FLD.Resources;
using System.Resources;

namespace Calvetix.BELRARO.CBM20A.FLD.Report
{
    /// <summary>
    /// <see cref="WavelengthData"/> から レポート情報を出力するファクトリクラスです。
    /// </summary>
    public class WavelengthFactory
    {
        /// <summary>
        /// Supplied by the caller and used to turn every identification/value pair into report
        /// ParameterData.
        /// </summary>
        private LCBase.ParameterDataFactory _parameterDataFactory;
        private ResourceManager _resourceReportSection;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameterDataFactory">データ生成クラス</param>
        /// <param name="resourceReportSection">セクションレポート用リソース</param>
        public WavelengthFactory(LCBase.ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection)
            : base()
        {
            this._parameterDataFactory = parameterDataFactory;
            this._resourceReportSection = resourceReportSection;
        }

        /// <summary>
        /// <see cref="WavelengthData"/> から セクションレポート情報を生成します。
        /// </summary>
        /// <param name="sectionID">セクションID</param>
        /// <param name="propertyManager">パラメータ情報を集めるためのプロパティマネージャ</param>
        /// <param name="methodData">パラメータ格納データ</param>
        /// <returns>セクションレポート情報</returns>
        public SectionData Create(string sectionID, RCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {

            LCBase.SectionReportDataCollector sectionReportDataCollector = new LCBase.SectionReportDataCollector(sectionID, _resourceReportSection, null);
            var valList = sectionReportDataCollector.GetRCValueCollection<MethodData>(propertyManager, methodData);
            var idList = sectionReportDataCollector.GetIdentificationCollection<MethodData>(propertyManager, methodData);

            var sectionData = sectionReportDataCollector.CreateEmptySection();
            int wavelengthNum =  1;     // デフォルト値として、1 をセットしておく
            var optionalSettings = CommonData.OptionalSettings.Settings;

            // WavelengthMode sets the channel count only when both its int value and its
            // identification exist; if the value is not an int, the cast gives null and the count
            // stays 1.
            var wlModeValue = valList.FirstOrDefault(oneParameter => oneParameter.ID == "WavelengthMode")
                                as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt;
            var wlModeID = idList.FirstOrDefault(oneID => oneID.ID == "WavelengthMode");
            if (wlModeValue != null && wlModeID != null)
            {
                wavelengthNum = wlModeValue.Value;
                // The mode is listed as its own parameter only in ShowHidden mode; otherwise it
                // only decides the table size.
                if (optionalSettings.ReportMode == EnumReportMode.ShowHidden)
                {
                    ParameterData pd = _parameterDataFactory.CreateByRCValue(wlModeID, wlModeValue);
                    sectionData.Add(pd);
                }
            }

            // Zero-order flag for emission channel 1, kept in value2 and id2 because the channel
            // loop consults it again.
            var value2 = valList.FirstOrDefault(oneParameter => oneParameter.ID == "EmissionWavelength1_ZeroOrder")
                                         as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueBool;
            var id2 = idList.FirstOrDefault(oneID => oneID.ID == "EmissionWavelength1_ZeroOrder");
            if (value2 != null && id2 != null && optionalSettings.ReportMode == EnumReportMode.ShowHidden)
            {
                ParameterData pd = _parameterDataFactory.CreateByRCValue(id2, value2);
                sectionData.Add(pd);
            }

            TableData td = new TableData();
            td.ID = sectionData.ID;
            td.Name = sectionData.Name;

            List<string> columnLabel = new List<string>();
            // Column labels are the channel numbers as text, e.g. WavelengthMode 2 gives "1" and
            // "2"; a count of 0 or less gives no columns and no rows.
            for (int chPos = 1; chPos <= wavelengthNum; chPos++)
            {
                columnLabel.Add(chPos.ToString());
            }
            List<string> rowLabel = new List<string>()
            {
                NamedStrings.Wavelength_Ex,       // CH列に入る項目
                NamedStrings.Wavelength_Em,
            };

            td.SetTabelFormat(new Calvetix.BELRARO.DataHelper.ReportTableFormat.TableChart_ColumnRowName(rowLabel, NamedStrings.Wavelength_ChNo, columnLabel));
            // The table joins the section before it has rows; the loop below adds them to td.
            sectionData.Add(td);

            // 波長チャンネルごとのパラメータ
            for (int wavelengthId = 1; wavelengthId <= wavelengthNum; wavelengthId++)
            {
                RowData rd = new RowData();
                rd.RowIndex = wavelengthId;
                td.Add(rd);

                // Each channel n looks up ExcitationWavelength{n} and EmissionWavelength{n} as
                // doubles; a missing or non-double entry is left out of that row.
                var exValue = valList.FirstOrDefault(oneParameter => oneParameter.ID == "ExcitationWavelength" + wavelengthId.ToString())
                                   as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble;
                var exID = idList.FirstOrDefault(oneID => oneID.ID == "ExcitationWavelength" + wavelengthId.ToString());
                if (exValue != null && exID != null)
                {
                    var pd = _parameterDataFactory.CreateByRCValue(exID, exValue);
                    rd.Add(pd);
                }

                var emValue = valList.FirstOrDefault(oneParameter => oneParameter.ID == "EmissionWavelength" + wavelengthId.ToString())
                                                    as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble;
                var emID = idList.FirstOrDefault(oneID => oneID.ID == "EmissionWavelength" + wavelengthId.ToString());
                if (emValue != null && emID != null)
                {
                    var pd = _parameterDataFactory.CreateByRCValue(emID, emValue);
                    // With the zero-order flag true and a single channel, the emission wavelength
                    // is printed as "0" instead of its stored value. The count comes from the
                    // WavelengthMode value when present, else from wavelengthNum, which is then
                    // still 1; e.g. flag true with mode 1 gives "0", and mode 2 keeps the stored
                    // values.
                    if (value2 != null && id2 != null && value2.Value && (wlModeValue == null ? wavelengthNum : wlModeValue.Value) == 1)
                    {
                        pd.Value = "0";
                    }
                    rd.Add(pd);
                }

            }

            return sectionData;
        }


    }
}
