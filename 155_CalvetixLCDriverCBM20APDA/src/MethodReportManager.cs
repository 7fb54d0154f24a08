/*
 * Turns a MethodData into report data. CreateReportData builds the report header from the
 * configuration XML, then sets up one value provider and factory chain that every section shares.
 * It adds the sections in a fixed order and includes the cell temperature section only when that
 * option is installed. The two channel sections skip the generic factory: CreateChannelSection
 * reads each channel collection through the property manager and flattens it into a one-row table.
 * That table leaves out the columns the chromatogram type does not use.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.PDA.Report;
using Calvetix.LCDriver.CBM20A.PDA.Resources;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// メソッドのレポート。設定グループごとに決まった順でセクションを作り、
    /// 2Dチャンネルとアナログ出力はチャンネルごとの表 (Table2DChannel / TableAnalogOutputChannel) にする。
    /// </summary>
    public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
    {
        private static readonly string FromToFormat = "[{0}-{1}]";

        public override ReportData CreateReportData(MethodData methodData)
        {
            // A null argument falls back to the default data, so a report can be made before any
            // method exists.
            MethodData data = methodData == null ? this._defaultData : methodData;
            // 構成XMLがなければ既定データの構成を使う
            if (string.IsNullOrEmpty(data.ConfigurationXml))
            {
                // This writes into the method object that is passed in, so it keeps the borrowed
                // configuration afterwards.
                data.ConfigurationXml = this._defaultData.ConfigurationXml;
            }

            PDAProperty property = new PDAProperty(data.ConfigurationXml);
            ReportData reportData = new ReportData(property.GetReportID(), property.GetModuleType(), property.GetModelName());

            NamedValueResoucreHelper namedValues = new NamedValueResoucreHelper(NamedValues.ResourceManager, new NamedValueIDConverter(data), false);
            ParameterDataFactory pdf = new ParameterDataFactory(new PDAStringValueProvider(namedValues, property, data), new ReportUnitProvider(data));
            // One factory chain serves every section, so units and value text are formatted the
            // same way throughout.
            SectionReportDataFactory factory = new SectionReportDataFactory(new ParameterInteractionRule(pdf), ReportSection.ResourceManager, new ReportItemFilter(data));

            reportData.Add(factory.Create<MethodData>("General", this._propertyManager, data));
            reportData.Add(CreateChannelSection("DataAcquisitionSettings2D", pdf, data, () => new Table2DChannel()));
            reportData.Add(factory.Create<MethodData>("DataAcquisitionSettings3D", this._propertyManager, data));
            reportData.Add(factory.Create<MethodData>("ReferenceSettings", this._propertyManager, data));
            reportData.Add(CreateChannelSection("AnalogOutputSettings", pdf, data, () => new TableAnalogOutputChannel()));
            // セル温調の項目は装備があるときだけ
            if (property.CellTemperatureControlInstalled)
            {
                reportData.Add(factory.Create<MethodData>("CellTemperature", this._propertyManager, data));
            }
            reportData.Add(factory.Create<MethodData>("Advanced", this._propertyManager, data));

            return reportData;
        }

        /// <summary>
        /// チャンネル設定 (コレクション) ごとに1行の表を作る。波長範囲を使う種類では Wavelength 欄に
        /// "[開始-終了]" を入れ、平均ではバンド幅を出さない。
        /// </summary>
        private SectionData CreateChannelSection(string sectionID, ParameterDataFactory pdf, MethodData data, System.Func<IReportTableFormat> format)
        {
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, ReportSection.ResourceManager, null);
            List<IUCKeyIdentification> identifications = collector.GetIdentificationCollection(this._propertyManager, data);
            SectionData section = collector.CreateEmptySection();

            // Only collection values are used, one per channel ID in the section; other value
            // kinds are skipped.
            foreach (IUCKeyValueCollection value in collector.GetRCValueCollection(this._propertyManager, data).OfType<IUCKeyValueCollection>())
            {
                // First throws if a collection has no matching identification or lacks a
                // ChromatogramType entry.
                IUCKeyIdentificationCollection identification = (IUCKeyIdentificationCollection)identifications.First(id => id.ID == value.ID);
                MethodData.EnumChromatogramType type = (MethodData.EnumChromatogramType)((IUCKeyValueInt)value.Entries.First(entry => entry.ID == "ChromatogramType")).Value;
                TableData table = new TableData();
                table.ID = identification.ID;
                table.Name = identification.Name;
                // The format factory is called once per table, so no two tables share a format
                // object.
                table.SetTabelFormat(format());
                RowData row = new RowData();
                row.RowIndex = 0;
                foreach (IUCKeyValue entry in value.Entries)
                {
                    IUCKeyIdentification entryID = identification.Entries.First(id => id.ID == entry.ID);
                    switch (entry.ID)
                    {
                        // The range bounds never get their own columns; they are written into the
                        // Wavelength column below.
                        case "FromWavelength":
                        case "ToWavelength":
                            break;
                        case "Wavelength":
                            if (type == MethodData.EnumChromatogramType.Absorbance)
                            {
                                row.Add(pdf.CreateByRCValue(entryID, entry));
                            }
                            else
                            {
                                // For From 200 and To 400 with one decimal place, this writes
                                // [200.0-400.0], using the Wavelength item's precision.
                                string format2 = "f" + ((IUCKeyIdentificationFormattingDouble)entryID).DecimalPlaces;
                                double from = ((IUCKeyValueDouble)value.Entries.First(e => e.ID == "FromWavelength")).Value;
                                double to = ((IUCKeyValueDouble)value.Entries.First(e => e.ID == "ToWavelength")).Value;
                                row.Add(pdf.CreateByPrimitive(entryID, string.Format(FromToFormat, from.ToString(format2), to.ToString(format2))));
                            }
                            break;
                        case "Bandwidth":
                            if (type != MethodData.EnumChromatogramType.Average)
                            {
                                row.Add(pdf.CreateByRCValue(entryID, entry));
                            }
                            break;
                        default:
                            row.Add(pdf.CreateByRCValue(entryID, entry));
                            break;
                    }
                }
                table.Add(row);
                section.Add(table);
            }
            return section;
        }

        protected override XmlSerializer GetSerializer()
        {
            return MethodData.Serializer;
        }
    }
}
