/*
 * Builds the report section for a method's analog output settings. Create gets the key values and
 * their identifications from a SectionReportDataCollector, then walks the values in order. A value
 * whose ID contains the per-channel wavelength prefix becomes a one-row table; any other value
 * becomes a single parameter paired with the identification of the same ID. The table row is
 * assembled by the Get helpers, each of which finds one sub-entry by a fixed ID in both the value
 * and the identification collection and passes the pair to the ParameterDataFactory.
 */
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.LC2030.PDA.Report
{
    /// <summary>
    /// アナログ出力設定セクション要素を生成するクラスです。
    /// </summary>
    internal class SectionAnalogOutputDataFactory
    {
        #region メンバ変数

        /// <summary>
        /// Paramerterセクツ:データ成形コンポーネント
        /// </summary>
        private readonly ParameterDataFactory _parameterDataFactory;

        /// <summary>
        /// Localize用ResourceManager
        /// </summary>
        private readonly ResourceManager _resourceReportSection;

        private readonly PDAProperty _property;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 本コンストラクタは、各変数の初期化を行います。
        /// </summary>
        public SectionAnalogOutputDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, PDAProperty property)
        {
            this._parameterDataFactory = parameterDataFactory;
            this._resourceReportSection = resourceReportSection;
            this._property = property;
        }
        #endregion

        #region メンバ関数

        /// <summary>
        /// セクション要素を生成します。
        /// </summary>
        /// <param name="sectionID">セクションのID</param>
        /// <param name="propertyManager">プロパティ取得オブジェクト</param>
        /// <param name="method">メソッドデータ</param>
        /// <returns>生成したセクションデータ</returns>
        internal Calvetix.LCDriver.DataHelper.SectionData Create(string sectionID,
            MethodPropertyManager propertyManager, MethodData method)
        {
            // The collector supplies the values and their identifications for this section ID,
            // plus the empty section they are added to.
            SectionReportDataCollector collector =
                new SectionReportDataCollector(sectionID, this._resourceReportSection, null);

            List<IUCKeyValue> keyValues = collector.GetRCValueCollection(propertyManager, method);
            List<IUCKeyIdentification> identifications = collector.GetIdentificationCollection(propertyManager, method);

            SectionData section = collector.CreateEmptySection();

            foreach (IUCKeyValue oneKeyValue in keyValues)
            {
                // The test uses Contains, so any ID holding "WavelengthSettingAnalog_Ch" anywhere,
                // such as "WavelengthSettingAnalog_Ch1", is handled as a channel table.
                if (oneKeyValue.ID.Contains(IDWavelengthSetting2DPrifix))
                {
                    section.Add(this.CreateTableData(oneKeyValue, identifications));
                }
                else
                {
                    // FirstOrDefault gives null when no identification shares the value's ID, and
                    // that null is passed on to CreateByRCValue.
                    IUCKeyIdentification oneIdentification = identifications.FirstOrDefault(oneID => oneID.ID == oneKeyValue.ID);
                    section.Add(this._parameterDataFactory.CreateByRCValue(oneIdentification, oneKeyValue));
                }
            }

            return section;
        }

        /// <summary>
        /// 生成した出力設定グループのRowコレクションを作成する。
        /// </summary>
        /// <param name="oneKeyValue"></param>
        /// <param name="rcIdCollection"></param>
        /// <returns></returns>
        private TableData CreateTableData(IUCKeyValue oneKeyValue,
                    List<IUCKeyIdentification> rcIdCollection)
        {
            // A matching identification must exist and must be an IUCKeyIdentificationCollection:
            // First throws when none matches, and the cast gives null for a match of any other
            // type.
            IUCKeyIdentificationCollection oneIdentification =
                rcIdCollection.First(id => id.ID == oneKeyValue.ID) as IUCKeyIdentificationCollection;


            //テーブル
            TableData oneTable = new TableData();
            oneTable.ID = oneIdentification.ID;
            oneTable.Name = oneIdentification.Name;
            // The table layout comes from TableAnalogOutputChannel, and the table holds exactly
            // one row, at index 0.
            oneTable.SetTabelFormat(new TableAnalogOutputChannel());

            //テーブルの中
            IUCKeyValueCollection allData = oneKeyValue as IUCKeyValueCollection;

            // The row keeps a fixed column order: the type, then one or two wavelength-related
            // cells, then the output range.
            int rowIndex = 0;
            RowData info = new RowData();
            info.RowIndex = rowIndex;

            ParameterData typeData = this.GetTypeData(oneIdentification, allData);
            info.Add(typeData);

            IUCKeyValueString chromatorgarmType =
                    allData.Entries.First(entry => entry.ID == IDChromatogramType) as IUCKeyValueString;

            // The chromatogram type, compared as a string against the enum names, picks the middle
            // cells. Absorbance gives wavelength and bandwidth, MaxPlot gives a from-to range and
            // bandwidth, and any other type gives the range alone, so an Absorbance row has four
            // cells and an unmatched type has three.
            if (chromatorgarmType.Value == MethodData.EnumChromatogramType.Absorbance.ToString())
            {
                info.Add(this.GetWavelengthData(oneIdentification, allData));
                info.Add(this.GetBandwidthData(oneIdentification, allData));

            }
            else if (chromatorgarmType.Value == MethodData.EnumChromatogramType.MaxPlot.ToString())
            {
                info.Add(this.GetFromToWavelengthData(oneIdentification, allData));
                info.Add(this.GetBandwidthData(oneIdentification, allData));

            }
            else
            {
                info.Add(this.GetFromToWavelengthData(oneIdentification, allData));
            }

            // The output range closes the row whatever the chromatogram type is.
            info.Add(this.GetOutputRangeData(oneIdentification, allData));

            oneTable.Add(info);

            return oneTable;
        }

        /// <summary>
        /// クロマトグラム種類を処理する。
        /// </summary>
        /// <param name="val"></param>
        private ParameterData GetTypeData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            // The value and its identification are found by the same fixed ID, and First throws if
            // either one is missing.
            IUCKeyValueString typeValue =
                    val.Entries.First(entry => entry.ID == IDChromatogramType) as IUCKeyValueString;

            IUCKeyIdentificationString typeIdentification =
                    identification.Entries.First(entry => entry.ID == IDChromatogramType) as IUCKeyIdentificationString;

            return this._parameterDataFactory.CreateByRCValue(typeIdentification, typeValue);
        }

        /// <summary>
        /// 波長を処理する。
        /// </summary>
        /// <param name="val"></param>
        private ParameterData GetWavelengthData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            // Only Absorbance rows come here, and they carry a single Wavelength value.
            IUCKeyValueDouble froData
                    = val.Entries.First(entry => entry.ID == IDWavelength) as IUCKeyValueDouble;

            IUCKeyIdentificationDouble froIdentification =
                    identification.Entries.First(entry => entry.ID == IDWavelength) as IUCKeyIdentificationDouble;

            return this._parameterDataFactory.CreateByRCValue(froIdentification, froData);
        }

        /// <summary>
        /// 波長範囲を処理する。
        /// </summary>
        /// <param name="val"></param>
        private ParameterData GetFromToWavelengthData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            IUCKeyValueDouble fromData
                = val.Entries.First(entry => entry.ID == IDFromWavelength) as IUCKeyValueDouble;

            IUCKeyValueDouble toData
                = val.Entries.First(entry => entry.ID == IDToWavelength) as IUCKeyValueDouble;

            // The range cell takes its label and decimal places from the Wavelength
            // identification, since no From or To identification is looked up.
            IUCKeyIdentificationDouble froIdentification =
                identification.Entries.First(entry => entry.ID == IDWavelength) as IUCKeyIdentificationDouble;

            IUCKeyIdentificationFormattingDouble fromID =
                froIdentification as IUCKeyIdentificationFormattingDouble;

            // Both ends share one precision. For example, DecimalPlaces 0 gives the format "f0",
            // so 200.0 and 400.0 become "[200-400]". The Wavelength identification must implement
            // IUCKeyIdentificationFormattingDouble for DecimalPlaces to be read.
            string format = "f" + fromID.DecimalPlaces.ToString();
            string result = string.Format(FromToFormat, fromData.Value.ToString(format), toData.Value.ToString(format));

            // The preformatted string goes through CreateByPrimitive because no single key value
            // holds it.
            return this._parameterDataFactory.CreateByPrimitive(froIdentification, result);
        }

        /// <summary>
        /// バンド幅を処理する。
        /// </summary>
        /// <param name="val"></param>
        private ParameterData GetBandwidthData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            // Both Absorbance and MaxPlot rows use this cell.
            IUCKeyValueDouble bandwidthData
                    = val.Entries.First(entry => entry.ID == IDBandwidth) as IUCKeyValueDouble;

            IUCKeyIdentificationDouble bandwidthIdentification =
                    identification.Entries.First(entry => entry.ID == IDBandwidth) as IUCKeyIdentificationDouble;

            return this._parameterDataFactory.CreateByRCValue(bandwidthIdentification, bandwidthData);
        }

        /// <summary>
        /// 出力レンジを処理する。
        /// </summary>
        /// <param name="val"></param>
        private ParameterData GetOutputRangeData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            // The output range is read as an integer entry, unlike the double-valued wavelength
            // and bandwidth entries.
            IUCKeyValueInt rangeData
                = val.Entries.First(entry => entry.ID == IDOutputRange) as IUCKeyValueInt;

            IUCKeyIdentificationInt rangeIdentification =
                identification.Entries.First(entry => entry.ID == IDOutputRange) as IUCKeyIdentificationInt;

            return this._parameterDataFactory.CreateByRCValue(rangeIdentification, rangeData);
        }
        #endregion

        #region 内部定数および分類クラス

        /// <summary>
        /// Tableの項目ごとのプレフィックス
        /// </summary>
        private static readonly string IDWavelengthSetting2DPrifix = "WavelengthSettingAnalog_Ch";

        /// <summary>
        /// Wraps the two formatted wavelengths, as in "[190-800]".
        /// </summary>
        private static readonly string FromToFormat = @"[{0}-{1}]";

        /// <summary>
        /// These IDs are matched exactly against the sub-entries of a channel's value and
        /// identification collections.
        /// </summary>
        private const string IDChromatogramType = "ChromatogramType";

        private const string IDWavelength = "Wavelength";

        private const string IDFromWavelength = "FromWavelength";

        private const string IDToWavelength = "ToWavelength";

        private const string IDBandwidth = "Bandwidth";

        private const string IDOutputRange = "OutputRange";

        #endregion

    }
}
