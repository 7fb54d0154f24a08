/*
 * Builds a report section from a method's RC values and their identifications. Create gets both
 * lists from a SectionReportDataCollector, keeps each value whose ID contains the 2D
 * wavelength-setting prefix, and turns each one into a one-row table. CreateTableData finds the
 * identification with the same ID and appends parameter cells; which cells it adds depends on the
 * ChromatogramType entry. Each Get helper looks up one entry by a fixed ID in both the value
 * collection and the identification collection, then passes the pair to the shared
 * ParameterDataFactory. Lookups use First with `as` casts, so a missing ID throws and an entry of
 * another type yields null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.PDA.Report
{
    /// <summary>
    /// 获取SectionDataAcquisition2DDataFactory的类
    /// </summary>
    internal class SectionDataAcquisition2DDataFactory
    {
        /// <summary>
        /// 参数数据工厂
        /// </summary>
        private readonly ParameterDataFactory _parameterDataFactory;

        /// <summary>
        /// 当前报表资源
        /// </summary>
        private readonly ResourceManager _resourceReportSection;

        /// <summary>
        /// 属性
        /// </summary>
        private readonly PDAProperty _property;

        /// <summary>
        /// ID前缀
        /// </summary>
        private static readonly string IDWavelengthSetting2DPrifix = "WavelengthSetting2D_Ch";

        /// <summary>
        /// from to格式字符
        /// </summary>
        private static readonly string FromToFormat = "[{0}-{1}]";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parameterDataFactory">参数工厂</param>
        /// <param name="resourceReportSection">当前报表资源</param>
        /// <param name="property">属性</param>
        public SectionDataAcquisition2DDataFactory(ParameterDataFactory parameterDataFactory
            , ResourceManager resourceReportSection, PDAProperty property)
        {
            // The parameter factory and the resource manager are shared by every table this
            // instance builds.
            this._parameterDataFactory = parameterDataFactory;
            this._resourceReportSection = resourceReportSection;
            this._property = property;
        }

        /// <summary>
        /// 创建SectionData
        /// </summary>
        /// <param name="sectionID">段数据ID</param>
        /// <param name="propertyManager">属性管理器</param>
        /// <param name="method">方法数据对象</param>
        /// <returns>SectionData</returns>
        internal SectionData Create(string sectionID, MethodPropertyManager propertyManager, MethodData method)
        {
            // Report信息
            SectionReportDataCollector sectionReportDataCollector
                = new SectionReportDataCollector(sectionID, this._resourceReportSection, null);
            // 获取RC的Value
            List<IUCKeyValue> rcValueCollection
                = sectionReportDataCollector.GetRCValueCollection(propertyManager, method);
            // 获取RC的Identification
            List<IUCKeyIdentification> rcIdCollection
                = sectionReportDataCollector.GetIdentificationCollection(propertyManager, method);

            // 生成SectionData
            SectionData retSectionData = sectionReportDataCollector.CreateEmptySection();

            // One table is added per matching value, in the order of rcValueCollection. If no
            // value matches, the section stays empty.
            foreach (IUCKeyValue oneKeyValue in rcValueCollection)
            {
                // The match uses Contains rather than StartsWith, so an ID such as
                // "WavelengthSetting2D_Ch1" matches, and so would any ID that has the prefix
                // further in.
                if (oneKeyValue.ID.Contains(IDWavelengthSetting2DPrifix))
                {
                    // CreateTableData gets the whole identification list and looks up the entry
                    // with the matching ID itself.
                    retSectionData.Add(this.CreateTableData(oneKeyValue, rcIdCollection));
                }
            }

            return retSectionData;
        }

        /// <summary>
        /// 创建TableData
        /// </summary>
        /// <param name="oneKeyValue">一个RC的KeyValue数据</param>
        /// <param name="rcIdCollection">RC ID的集合</param>
        /// <returns>TableData</returns>
        private TableData CreateTableData(IUCKeyValue oneKeyValue, List<IUCKeyIdentification> rcIdCollection)
        {
            // First throws if no identification has this ID. If the match is not a collection, the
            // `as` cast gives null, which then fails on the next ID access.
            IUCKeyIdentificationCollection identification =
                rcIdCollection.First(id => id.ID == oneKeyValue.ID) as IUCKeyIdentificationCollection;
            TableData tableData = new TableData();
            tableData.ID = identification.ID;
            tableData.Name = identification.Name;
            // Table2DChannel sets the table layout that the row's cells are placed into.
            tableData.SetTabelFormat(new Table2DChannel());
            IUCKeyValueCollection val = oneKeyValue as IUCKeyValueCollection;
            // All cells go into a single row with index 0, so each table holds exactly one row.
            RowData data1 = new RowData();
            data1.RowIndex = 0;
            data1.Add(this.GetAcquireData(identification, val));
            data1.Add(this.GetTypeData(identification, val));
            // ChromatogramType 0 adds a single wavelength, bandwidth and reference, giving five
            // cells with Acquire and Type. Type 1 adds a wavelength range instead of the single
            // wavelength, also five cells. Any other value adds only the range and reference, four
            // cells.
            if ((val.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyValueInt).Value == 0)
            {
                data1.Add(this.GetWavelengthData(identification, val));
                data1.Add(this.GetBandwidthData(identification, val));
                data1.Add(this.GetReferenceData(identification, val));
            }
            else if ((val.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyValueInt).Value == 1)
            {
                data1.Add(this.GetFromToWavelengthData(identification, val));
                data1.Add(this.GetBandwidthData(identification, val));
                data1.Add(this.GetReferenceData(identification, val));
            }
            else
            {
                // Any ChromatogramType other than 0 or 1, for example 2 or -1, ends up here and
                // gets no bandwidth cell.
                data1.Add(this.GetFromToWavelengthData(identification, val));
                data1.Add(this.GetReferenceData(identification, val));
            }
            tableData.Add(data1);
            return tableData;
        }

        /// <summary>
        /// 获取Acquire参数数据
        /// </summary>
        /// <param name="identification">报表项目的ID</param>
        /// <param name="val">键值对</param>
        /// <returns>ParameterData</returns>
        private ParameterData GetAcquireData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            IUCKeyValueBool keyValue =
                val.Entries.First(entry => entry.ID == "Acquire") as IUCKeyValueBool;
            IUCKeyIdentificationBool identificationBool =
                identification.Entries.First(entry => entry.ID == "Acquire") as IUCKeyIdentificationBool;
            // CreateByRCValue builds the cell from the identification, which describes the item,
            // and the stored value.
            return this._parameterDataFactory.CreateByRCValue(identificationBool, keyValue);
        }

        /// <summary>
        /// 获取Type参数数据
        /// </summary>
        /// <param name="identification">报表项目的ID</param>
        /// <param name="val">键值对</param>
        /// <returns>ParameterData</returns>
        private ParameterData GetTypeData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            // ChromatogramType is read as an int in both collections. The same entry also chooses
            // the branch in CreateTableData.
            IUCKeyValueInt keyValue =
                val.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyValueInt;
            IUCKeyIdentificationInt identificationEnum =
                identification.Entries.First(entry => entry.ID == "ChromatogramType") as IUCKeyIdentificationInt;
            return this._parameterDataFactory.CreateByRCValue(identificationEnum, keyValue);
        }

        /// <summary>
        /// 获取Wavelength参数数据
        /// </summary>
        /// <param name="identification">报表项目的ID</param>
        /// <param name="val">键值对</param>
        /// <returns>ParameterData</returns>
        private ParameterData GetWavelengthData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            IUCKeyValueDouble keyValue =
                val.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
            IUCKeyIdentificationDouble identificationDouble =
                identification.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyIdentificationDouble;
            return this._parameterDataFactory.CreateByRCValue(identificationDouble, keyValue);
        }

        /// <summary>
        /// 获取FromToWavelength参数数据
        /// </summary>
        /// <param name="identification">报表项目的ID</param>
        /// <param name="val">键值对</param>
        /// <returns>ParameterData</returns>
        private ParameterData GetFromToWavelengthData(IUCKeyIdentificationCollection identification,
            IUCKeyValueCollection val)
        {
            IUCKeyValueDouble keyValue1 =
                val.Entries.First(entry => entry.ID == "FromWavelength") as IUCKeyValueDouble;
            IUCKeyValueDouble keyValue2 =
                val.Entries.First(entry => entry.ID == "ToWavelength") as IUCKeyValueDouble;
            // The range cell takes its identification from the "Wavelength" entry, not from From
            // or To entries, so it shares that item's label and decimal places.
            IUCKeyIdentificationDouble identificationDouble =
                identification.Entries.First(entry => entry.ID == "Wavelength") as IUCKeyIdentificationDouble;
            IUCKeyIdentificationFormattingDouble formatDouble =
                identificationDouble as IUCKeyIdentificationFormattingDouble;
            // For example, DecimalPlaces 1 gives the format "f1", so From 190 and To 800 render as
            // "[190.0-800.0]". ToString is called without a culture, so the decimal separator
            // follows the current culture.
            string format = "f" + formatDouble.DecimalPlaces;
            string fromToValue =
                string.Format(FromToFormat, keyValue1.Value.ToString(format), keyValue2.Value.ToString(format));
            // The range is passed already formatted as a string, so CreateByPrimitive is used
            // instead of CreateByRCValue.
            return this._parameterDataFactory.CreateByPrimitive(identificationDouble, fromToValue);
        }

        /// <summary>
        /// 获取Bandwidth参数数据
        /// </summary>
        /// <param name="identification">报表项目的ID</param>
        /// <param name="val">键值对</param>
        /// <returns>ParameterData</returns>
        private ParameterData GetBandwidthData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            IUCKeyValueDouble keyValue =
                 val.Entries.First(entry => entry.ID == "Bandwidth") as IUCKeyValueDouble;
            IUCKeyIdentificationDouble identificationDouble =
                identification.Entries.First(entry => entry.ID == "Bandwidth") as IUCKeyIdentificationDouble;
            return this._parameterDataFactory.CreateByRCValue(identificationDouble, keyValue);
        }

        /// <summary>
        /// 获取Reference参数数据
        /// </summary>
        /// <param name="identification">报表项目的ID</param>
        /// <param name="val">键值对</param>
        /// <returns>ParameterData</returns>
        private ParameterData GetReferenceData(IUCKeyIdentificationCollection identification, IUCKeyValueCollection val)
        {
            // The reference cell reads the boolean "UseReference" entry. All three
            // ChromatogramType branches add it.
            IUCKeyValueBool keyValue =
                val.Entries.First(entry => entry.ID == "UseReference") as IUCKeyValueBool;
            IUCKeyIdentificationBool identificationBool =
                identification.Entries.First(entry => entry.ID == "UseReference") as IUCKeyIdentificationBool;
            return this._parameterDataFactory.CreateByRCValue(identificationBool, keyValue);
        }
    }
}
