/*
 * Builds the report section for analog output settings by reading a section's RC values and their
 * identification entries, then adding one report item per value in the order the values come back.
 * Most values become single parameters through the shared parameter factory. Values whose ID
 * contains the wavelength-setting text become a one-row table instead. In that row, type and
 * output range are always present, while the wavelength and bandwidth columns depend on the
 * chromatogram type. Every value is paired with its identification by matching ID strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.CBM20A.PDA.Report
{
    /// <summary>
    /// Reportデータ作成クラス
    /// </summary>
    internal class SectionAnalogOutputDataFactory
    {
        /// <summary>
        /// Used with Contains rather than StartsWith, so any value ID holding this text anywhere is
        /// sent down the table path.
        /// </summary>
        private static readonly string IDWavelengthSetting2DPrifix = "WavelengthSettingAnalog_Ch";
        /// <summary>
        /// Range text pattern; from 200 and to 400 with one decimal place becomes "[200.0-400.0]".
        /// </summary>
        private static readonly string FromToFormat = "[{0}-{1}]";

        /// <summary>
        /// Shared builder that turns each identification/value pair, or identification plus
        /// preformatted text, into a report ParameterData.
        /// </summary>
        private readonly ParameterDataFactory _parameterDataFactory;
        /// <summary>
        /// Handed to the section collector, which uses it with the section ID to produce the
        /// section's keys and items.
        /// </summary>
        private readonly ResourceManager _resourceReportSection;
        private readonly PDAProperty _property;

        /// <summary>
        ///　コンストラクタ
        /// </summary>
        /// <param name="parameterDataFactory">ParameterData作成クラス</param>
        /// <param name="resourceReportSection">Resource</param>
        /// <param name="property">PDA用アプリケーションプロパティ</param>
        public SectionAnalogOutputDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, PDAProperty property)
        {
            this._parameterDataFactory = parameterDataFactory;
            this._resourceReportSection = resourceReportSection;
            this._property = property;
        }

        /// <summary>
        /// セクションデータ作成
        /// </summary>
        /// <param name="sectionID">セクションID</param>
        /// <param name="propertyManager">PropertyManager</param>
        /// <param name="method">Method</param>
        /// <returns>セクションデータ</returns>
        internal SectionData Create(string sectionID, MethodPropertyManager propertyManager, MethodData method)
        {
            //================================
            // RCキー、項目情報取得
            //================================
            SectionReportDataCollector sectionReportDataCollector = new SectionReportDataCollector(sectionID, this._resourceReportSection, null);

            // The value list drives the loop below, so it decides which items appear and in what
            // order.
            List<IUCKeyValue> rcKeyValueCollection = sectionReportDataCollector.GetRCValueCollection(propertyManager, method);
            // Only used as a lookup by ID for each value's identification.
            List<IUCKeyIdentification> rcIdCollection = sectionReportDataCollector.GetIdentificationCollection(propertyManager, method);

            //================================
            // セクションパラメータ作成
            //================================
            SectionData section = sectionReportDataCollector.CreateEmptySection();

            //*** Parameter ***
            foreach (IUCKeyValue oneKeyValue in rcKeyValueCollection)
            {
                // Values outside the wavelength-setting group become plain parameters; grouped
                // values get a table.
                if(!oneKeyValue.ID.Contains(IDWavelengthSetting2DPrifix))
                {
                    // FirstOrDefault passes null to the factory when no identification shares the
                    // value's ID; how that is handled is up to the factory.
                    section.Add(this._parameterDataFactory.CreateByRCValue(rcIdCollection.FirstOrDefault(oneID => oneID.ID == oneKeyValue.ID), oneKeyValue));
                }
                else
                {
                    // The whole value collection is passed so the table builder can find the
                    // matching identification itself.
                    section.Add(this.CreateTableData(oneKeyValue, rcIdCollection));
                }
            }

            // Items appear in the same order as the collected values.
            return section;
        }

        /// <summary>
        /// テーブルデータ作成(波長設定テーブル用)
        /// </summary>
        /// <param name="oneKeyValue">KeyValue情報</param>
        /// <param name="rcIdCollection">Id情報</param>
        /// <returns>TableData</returns>
        private TableData CreateTableData(IUCKeyValue oneKeyValue, List<IUCKeyIdentification> rcIdCollection)
        {
            // Unlike the parameter path, First requires a matching identification and throws
            // InvalidOperationException if none exists. The cast expects a collection so that
            // child entries such as Wavelength and Bandwidth can be searched.
            IUCKeyIdentificationCollection identificationTable = rcIdCollection.First(id => (id.ID == oneKeyValue.ID)) as IUCKeyIdentificationCollection;

            // tableセクション
            TableData table = new TableData();
            table.ID = identificationTable.ID;
            table.Name = identificationTable.Name;    // Excel出力時はヘッダなし
            table.SetTabelFormat(new TableAnalogOutputChannel());  // Excel出力時

            // Child entries of this value carry the chromatogram type, wavelengths, bandwidth and
            // output range looked up by the helpers below.
            IUCKeyValueCollection val = oneKeyValue as IUCKeyValueCollection;

            // 行情報
            RowData rowData = new RowData();
            // Each wavelength-setting value yields exactly one row, always at index zero.
            rowData.RowIndex = 0;

            // データを追加
            rowData.Add(this.GetTypeData(identificationTable,val));    // Type
            // The type is read here only to choose the columns; GetTypeData reads the same entry
            // again for the Type cell.
            IUCKeyValueInt chromatogramType = val.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyValueInt;
            // Absorbance gives Type, Wavelength, Bandwidth, OutputRange, which is four cells.
            if (chromatogramType.Value == (int)MethodData.EnumChromatogramType.Absorbance)      // 吸光度-波長
            {
                rowData.Add(this.GetWavelengthData(identificationTable, val));    // Wavelength
                rowData.Add(this.GetBandwidthData(identificationTable, val));     // Bandwidth
            }
            else if (chromatogramType.Value == (int)MethodData.EnumChromatogramType.MaxPlot)      // 吸光度-波長(範囲)
            {
                // MaxPlot shows a wavelength range instead of a single wavelength but keeps the
                // bandwidth column.
                rowData.Add(this.GetFromToWavelengthData(identificationTable, val));    // Wavelength
                rowData.Add(this.GetBandwidthData(identificationTable, val));     // Bandwidth
            }
            else
            {
                // Any other type gets only the range text, so the row has three cells and no
                // bandwidth.
                rowData.Add(this.GetFromToWavelengthData(identificationTable, val));    // Wavelength
            }
            // Output range is added last on every branch, so its position shifts with the number
            // of preceding cells.
            rowData.Add(this.GetOutputRangeData(identificationTable, val));   // OutputRange

            table.Add(rowData);

            return table;
        }

        /// <summary>
        /// ParameterData作成
        /// </summary>
        /// <param name="identification">Id情報</param>
        /// <param name="val">val情報</param>
        /// <returns>ParameterData</returns>
        private ParameterData GetTypeData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            // Both the value and its identification must exist under "ChromatogramType", or First
            // throws.
            IUCKeyValueInt chromatogramType = val.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyValueInt;
            IUCKeyIdentificationInt identificationChromatogramType = identification.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyIdentificationInt;
            return this._parameterDataFactory.CreateByRCValue(identificationChromatogramType, chromatogramType);
        }

        /// <summary>
        /// ParameterData作成
        /// </summary>
        /// <param name="identification">Id情報</param>
        /// <param name="val">val情報</param>
        /// <returns>ParameterData</returns>
        private ParameterData GetWavelengthData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            // Only the Absorbance branch calls this, so a single "Wavelength" child value must
            // exist in that case.
            IUCKeyValueDouble wavelength = val.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
            IUCKeyIdentificationDouble identificationw = identification.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyIdentificationDouble;
            return this._parameterDataFactory.CreateByRCValue(identificationw, wavelength);
        }

        /// <summary>
        /// ParameterData作成
        /// </summary>
        /// <param name="identification">Id情報</param>
        /// <param name="val">val情報</param>
        /// <returns>ParameterData</returns>
        private ParameterData GetFromToWavelengthData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            // Range values are stored as separate From/To entries, but both are labelled through
            // the single "Wavelength" identification below.
            IUCKeyValueDouble fromWavelength = val.Entries.First(entry => entry.ID == "FromWavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble toWavelength = val.Entries.First(entry => entry.ID == "ToWavelength") as IUCKeyValueDouble;
            IUCKeyIdentificationDouble identificationIri = identification.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyIdentificationDouble;

            // The decimal places come from the formatting identification, so both ends of the
            // range share the same precision.
            IUCKeyIdentificationFormattingDouble identificationFormattingIri = identificationIri as IUCKeyIdentificationFormattingDouble;
            // Builds a fixed-point format string; DecimalPlaces 1 gives "f1", so 254 is written as
            // "254.0" in the current culture.
            string formatValue1 = "f" + identificationFormattingIri.DecimalPlaces.ToString();
            string fromtotext = string.Format(FromToFormat, fromWavelength.Value.ToString(formatValue1), toWavelength.Value.ToString(formatValue1));

            // CreateByPrimitive takes the already formatted text because two numbers are shown in
            // one cell under the Wavelength label.
            return this._parameterDataFactory.CreateByPrimitive(identificationIri, fromtotext);
        }

        /// <summary>
        /// ParameterData作成
        /// </summary>
        /// <param name="identification">Id情報</param>
        /// <param name="val">val情報</param>
        /// <returns>ParameterData</returns>
        private ParameterData GetBandwidthData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            // Reached from the Absorbance and MaxPlot branches, so a "Bandwidth" child and its
            // identification must exist for those types.
            IUCKeyValueDouble bandwidth = val.Entries.First(entry => entry.ID == "Bandwidth") as IUCKeyValueDouble;
            IUCKeyIdentificationDouble identificationBaw = identification.Entries.First(entry => entry.ID == "Bandwidth") as IUCKeyIdentificationDouble;
            return this._parameterDataFactory.CreateByRCValue(identificationBaw, bandwidth);
        }

        /// <summary>
        /// ParameterData作成
        /// </summary>
        /// <param name="identification">Id情報</param>
        /// <param name="val">val情報</param>
        /// <returns>ParameterData</returns>
        private ParameterData GetOutputRangeData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            // The output range is stored as an integer value and paired with an integer
            // identification of the same ID.
            IUCKeyValueInt rangeType = val.Entries.First(entry => entry.ID == "OutputRange") as IUCKeyValueInt;
            IUCKeyIdentificationInt identificationRange = identification.Entries.First(entry => entry.ID == "OutputRange") as IUCKeyIdentificationInt;
            return this._parameterDataFactory.CreateByRCValue(identificationRange, rangeType);
        }
    }
}
