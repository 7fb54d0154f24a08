using System;
using System.Collections.Generic;
using System.IO;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.SystemCheck;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using System.Xml.Linq;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// Response to a system check result request. It pairs the OK/NG command response with a report
    /// of two sections, and it can be built from raw instrument data or parsed back from its own
    /// XML.
    /// </summary>
    public class ResultRequestResponse : ICommandResponseSystemCheckResource
    {
        private const string ID_REPORT_SECTION_SYSTEM = "GCSystem";
        private const string ID_REPORT_SECTION_CONSUMABLES = "Consumables";

        private CommandResponseOKNG _okNGResponse;
        private ExtSysCheckReport _resultReport;

        /// <summary>
        /// The report's section list follows the order of the first two variables below, which is
        /// the order later written to XML. The overall result comes only from TotalResult, not from
        /// the individual tables.
        /// </summary>
        public ResultRequestResponse(string id, bool isValid, GCZConfigData configData, SystemCheckResult resultRawData)
        {
            _okNGResponse = new CommandResponseOKNG(id, isValid);
            // This variable gets the section built by GetConsumablesReportSection, whose ID is
            // "Consumables". The section lists are passed in variable order.
            var sectionGCSystem = GetConsumablesReportSection(resultRawData);
            var sectionConsumables = GetGCSystemReportSection(configData, resultRawData);
            var overallResult = GetOverallResult(resultRawData.TotalResult);
            var systemInfoCreator = new SystemCheckReportSystemInfoCreator();
            var systemInfo = systemInfoCreator.Create(configData);
            _resultReport = new ExtSysCheckReport(overallResult, systemInfo, new List<ExtSysCheckReportSection>() {sectionGCSystem, sectionConsumables});
        }

        /// <summary>
        /// Builds the "GCSystem" section. Its table creator takes the configuration as well as the
        /// raw data, unlike the consumables creator. Table order here is the order the report
        /// shows.
        /// </summary>
        private ExtSysCheckReportSection GetGCSystemReportSection(GCZConfigData configData, SystemCheckResult resultRawData)
        {
            // One variable is reused for every table. Each result is added right after it is
            // created, so reuse never drops a table.
            ExtSysCheckReportTable table = null;
            var tables = new List<ExtSysCheckReportTable>();

            var tableCreator = new SystemCheckReportTableCreator(configData, resultRawData);

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_HEATSENSORUSEDTIME,
                ESystemCheckTableType.NoThreshold,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.FIC_INJ, ESystemCheckResultItemID.FIC_COL, ESystemCheckResultItemID.FIC_DET1, ESystemCheckResultItemID.FIC_DET2, 
                        ESystemCheckResultItemID.OVEN, ESystemCheckResultItemID.SA1, ESystemCheckResultItemID.SA2, ESystemCheckResultItemID.SPB1, ESystemCheckResultItemID.SPB2
                });
            // The creator can return null for a table. Such tables are left out, so the section
            // may hold fewer tables than are requested, or none.
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_HEATSENSOR,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.FIC_INJ, ESystemCheckResultItemID.FIC_COL, ESystemCheckResultItemID.FIC_DET1, ESystemCheckResultItemID.FIC_DET2, 
                        ESystemCheckResultItemID.OVEN, ESystemCheckResultItemID.SA1, ESystemCheckResultItemID.SA2, ESystemCheckResultItemID.SPB1, ESystemCheckResultItemID.SPB2
                });
            if (table != null)
            {
                tables.Add(table);
            }

            var tableOverheat = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_OVERHEAT,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.FIC_DETAS1
                });
            if (tableOverheat != null)
            {
                tables.Add(tableOverheat);
            }

            // Unlike the other tables, the DC voltage and environment tables pass an extra "F2" or
            // "F1" argument to the creator.
            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_DC,
                ESystemCheckTableType.NoThreshold,
                "F2",
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.ANALOG_5V, ESystemCheckResultItemID.ANALOG_12V,  ESystemCheckResultItemID.ANALOG_M_12V
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_ENVIRONMENT,
                ESystemCheckTableType.NoThreshold,
                "F1",
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.ANALOG_TEMP, ESystemCheckResultItemID.ANALOG_HUMIDITY
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_PRIMEPRESSURE,
                ESystemCheckTableType.NoThreshold,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.ANALOG_AIR, ESystemCheckResultItemID.ANALOG_NITROGEN,
                        ESystemCheckResultItemID.ANALOG_HYDROGEN, ESystemCheckResultItemID.ANALOG_MAKEUP
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_CPU,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.GC, ESystemCheckResultItemID.AOC
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_DETROM,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.TI, ESystemCheckResultItemID.FID, ESystemCheckResultItemID.NPD, ESystemCheckResultItemID.TCD
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_DETAD,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.TI_AD, ESystemCheckResultItemID.FID_AD, ESystemCheckResultItemID.NPD_AD, ESystemCheckResultItemID.TCD_AD
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_DETHIGHVOLTAGE,
                ESystemCheckTableType.NoThreshold,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.FID_VOLT, ESystemCheckResultItemID.HID_VOLT, ESystemCheckResultItemID.NPD_VOLT, ESystemCheckResultItemID.TCD_VOLT
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_DETIGNITEPULSE,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.FID_PULSE, ESystemCheckResultItemID.HID_PULSE, ESystemCheckResultItemID.NPD_PULSE, ESystemCheckResultItemID.TCD_PULSE
                });
            if (table != null)
            {
                tables.Add(table);
            }
            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_DETIGNITEACTION,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.FID_ACTION, ESystemCheckResultItemID.HID_ACTION, ESystemCheckResultItemID.NPD_ACTION, ESystemCheckResultItemID.TCD_ACTION
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_ECDCELL,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.ECD_CURRENT, ESystemCheckResultItemID.ECD_VACUUM, ESystemCheckResultItemID.ECD_INT_VALUE, ESystemCheckResultItemID.ECD_DIFF
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_FLOWROM,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.FLOW_INJ_LINEA, ESystemCheckResultItemID.FLOW_INJ_LINEB,
                        ESystemCheckResultItemID.FLOW_COL_LINEA, ESystemCheckResultItemID.FLOW_COL_LINEB,
                        ESystemCheckResultItemID.FLOW_INC_SWK_LINEA, ESystemCheckResultItemID.FLOW_INC_SWK_LINEB,
                        ESystemCheckResultItemID.FLOW_LCD_LINEA, ESystemCheckResultItemID.FLOW_LCD_LINEB,
                        ESystemCheckResultItemID.FLOW_DET_N2_LINEA, ESystemCheckResultItemID.FLOW_DET_N2_LINEB,
                        ESystemCheckResultItemID.FLOW_DET_H2_LINEA, ESystemCheckResultItemID.FLOW_DET_H2_LINEB,
                        ESystemCheckResultItemID.FLOW_DET_AIR_LINEA, ESystemCheckResultItemID.FLOW_DET_AIR_LINEB
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_FLOWAD,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.FLOW_AD_INJ_LINEA, ESystemCheckResultItemID.FLOW_AD_INJ_LINEB,
                        ESystemCheckResultItemID.FLOW_AD_COL_LINEA, ESystemCheckResultItemID.FLOW_AD_COL_LINEB,
                        ESystemCheckResultItemID.FLOW_AD_INC_SWK_LINEA, ESystemCheckResultItemID.FLOW_AD_INC_SWK_LINEB,
                        ESystemCheckResultItemID.FLOW_AD_LCD_LINEA, ESystemCheckResultItemID.FLOW_AD_LCD_LINEB,
                        ESystemCheckResultItemID.FLOW_AD_DET_N2_LINEA, ESystemCheckResultItemID.FLOW_AD_DET_N2_LINEB,
                        ESystemCheckResultItemID.FLOW_AD_DET_H2_LINEA, ESystemCheckResultItemID.FLOW_AD_DET_H2_LINEB,
                        ESystemCheckResultItemID.FLOW_AD_DET_AIR_LINEA, ESystemCheckResultItemID.FLOW_AD_DET_AIR_LINEB
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_FLOWCONTROL,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.FCONT_INJ_PRE_OUTA, ESystemCheckResultItemID.FCONT_INJ_PRE_OUTB,
                        ESystemCheckResultItemID.FCONT_INJ_FLOW_OUTA, ESystemCheckResultItemID.FCONT_INJ_FLOW_OUTB,
                        ESystemCheckResultItemID.FCONT_INJ_P_INA, ESystemCheckResultItemID.FCONT_INJ_P_INB,
                        ESystemCheckResultItemID.FCONT_COL_PRE_OUTA, ESystemCheckResultItemID.FCONT_COL_PRE_OUTB,
                        ESystemCheckResultItemID.FCONT_COL_FLOW_OUTA, ESystemCheckResultItemID.FCONT_COL_FLOW_OUTB,
                        ESystemCheckResultItemID.FCONT_COL_P_INA, ESystemCheckResultItemID.FCONT_COL_P_INB,
                        ESystemCheckResultItemID.FCONT_INCSWK_PRE_OUTA, ESystemCheckResultItemID.FCONT_INCSWK_PRE_OUTB,
                        ESystemCheckResultItemID.FCONT_INCSWK_FLOW_OUTA, ESystemCheckResultItemID.FCONT_INCSWK_FLOW_OUTB,
                        ESystemCheckResultItemID.FCONT_INCSWK_P_INA, ESystemCheckResultItemID.FCONT_INCSWK_P_INB,
                        ESystemCheckResultItemID.FCONT_LCD_PRE_OUTA, ESystemCheckResultItemID.FCONT_LCD_PRE_OUTB,
                        ESystemCheckResultItemID.FCONT_LCD_FLOW_OUTA, ESystemCheckResultItemID.FCONT_LCD_FLOW_OUTB,
                        ESystemCheckResultItemID.FCONT_LCD_P_INA, ESystemCheckResultItemID.FCONT_LCD_P_INB,
                        ESystemCheckResultItemID.FCONT_DET_PRE_OUTA, ESystemCheckResultItemID.FCONT_DET_PRE_OUTB,
                        ESystemCheckResultItemID.FCONT_DET_FLOW_OUTA, ESystemCheckResultItemID.FCONT_DET_FLOW_OUTB,
                        ESystemCheckResultItemID.FCONT_DET_P_INA, ESystemCheckResultItemID.FCONT_DET_P_INB,
                        ESystemCheckResultItemID.FCONT_STP_SWK_PRE_OUTA, ESystemCheckResultItemID.FCONT_STP_SWK_PRE_OUTB,
                        ESystemCheckResultItemID.FCONT_STP_SWK_FLOW_OUTA, ESystemCheckResultItemID.FCONT_STP_SWK_FLOW_OUTB,
                        ESystemCheckResultItemID.FCONT_STP_SWK_P_INA, ESystemCheckResultItemID.FCONT_STP_SWK_P_INB,
                        ESystemCheckResultItemID.FCONT_MAKE_UP_OUTA, ESystemCheckResultItemID.FCONT_MAKE_UP_OUTB
                });
            if (table != null)
            {
                tables.Add(table);
            }

            var section = new ExtSysCheckReportSection(ID_REPORT_SECTION_SYSTEM, tables);
            return section;
        }

        /// <summary>
        /// Builds the "Consumables" section. This creator is given only the raw result and no
        /// configuration, and these calls pass no table type.
        /// </summary>
        private ExtSysCheckReportSection GetConsumablesReportSection(SystemCheckResult resultRawData)
        {
            ExtSysCheckReportTable table = null;
            var tables = new List<ExtSysCheckReportTable>();

            var tableCreator = new SystemCheckReportTableCreator(resultRawData);

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_LCDFAN,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.FAN_FLOW, ESystemCheckResultItemID.FAN_ROTATION
                });
            // Null tables are skipped here as in the system section.
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_SEPTUM,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.SEPTUM_PURGE_FLOW, ESystemCheckResultItemID.SEPTUM_PRESSURE,
                        ESystemCheckResultItemID.SEPT_GC_1, ESystemCheckResultItemID.SEPT_GC_2
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_INSERT,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.COLUMN_SPLIT_RATIO, ESystemCheckResultItemID.COLUMN_2PRESSURE,
                        ESystemCheckResultItemID.COLUMN_TOTAL_FLOW, ESystemCheckResultItemID.COLUMN_LINEAR_VELOCITY
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_CRG,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.CARIER_FLOW, ESystemCheckResultItemID.CARIER_PRESSURE
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_AOCSYRINGE,
                    new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.AOC_SYRINGE, ESystemCheckResultItemID.AOC_TUBING
                });
            if (table != null)
            {
                tables.Add(table);
            }

            var section = new ExtSysCheckReportSection(ID_REPORT_SECTION_CONSUMABLES, tables);
            return section;
        }

        /// <summary>
        /// Only OK and NG map directly. Every other total result value, including any added later,
        /// is reported as Cancel.
        /// </summary>
        private EExtSysCheckOverallResult GetOverallResult(ESystemCheckTotalResult result)
        {
            if (result == ESystemCheckTotalResult.OK)
                return EExtSysCheckOverallResult.OK;
            if (result == ESystemCheckTotalResult.NG)
                return EExtSysCheckOverallResult.NG;
            return EExtSysCheckOverallResult.Cancel;
        }

        /// <summary>
        /// Rebuilds a response from XML produced by ToXML. A malformed string makes XElement.Parse
        /// throw. A missing report element marks the response invalid and leaves the report unset.
        /// </summary>
        public ResultRequestResponse(string resultXmlString)
        {
            _okNGResponse = new CommandResponseOKNG(resultXmlString);
            XElement xml = XElement.Parse(resultXmlString);
            XElement resultXml = xml.Element(ExtSysCheckReport.XML_ID);
            if (resultXml == null)
            {
                // The ID from the parsed response is kept, and only the success flag is forced to
                // false.
                _okNGResponse = new CommandResponseOKNG(_okNGResponse.GetID(), false);
                return;
            }
            _resultReport = new ExtSysCheckReport(resultXml);
            //データが破壊されている可能性があるのでデータ整合性をチェック
            if (!_resultReport.IsValid())
            {
                _okNGResponse = new CommandResponseOKNG(_okNGResponse.GetID(), false);
            }
        }

        /// <summary>
        /// Forwards the ID from the wrapped OK/NG response.
        /// </summary>
        public string GetID()
        {
            return _okNGResponse.GetID();
        }

        /// <summary>
        /// The report element is nested inside the OK/NG response element. The XML constructor
        /// expects exactly this shape.
        /// </summary>
        public string ToXML()
        {
            XElement resElement = _okNGResponse.Create();
            XElement resultXML = _resultReport.Create();
            resElement.Add(resultXML);

            XDocument doc = new XDocument(new XDeclaration("1.0", "utf-8", "true"), resElement);
            return doc.ToString();
        }

        /// <summary>
        /// Validity means the OK/NG response succeeded. This is false when the report element is
        /// missing or fails its integrity check.
        /// </summary>
        public bool Isvalid()
        {
            return _okNGResponse.IsSuccess();
        }

        public ExtSysCheckReport GetReport()
        {
            return _resultReport;
        }

        /// <summary>
        /// Serialises only the report, without the OK/NG wrapper. GetReportResources reads this
        /// form.
        /// </summary>
        public string GetReportXML()
        {
            XElement resultXML = _resultReport.Create();
            XDocument resultXMLDoc = new XDocument(new XDeclaration("1.0", "utf-8", "true"), resultXML);

            return resultXMLDoc.ToString();
        }

        /// <summary>
        /// for SystemCheck Resource via UC. Dynamic Report Version
        /// </summary>
        /// <returns></returns>
        public IUCResources GetReportResources()
        {
            // The report goes through XML into SystemCheckReportData, so the resources see the
            // same content that ToXML writes.
            var rawReportData = new SystemCheckReportData();
            rawReportData.UpdateByReportXML(GetReportXML());        // "Report" (new GC2030)

            return new UCResources(new DefaultValueConverter(), rawReportData);
        }
    }
}
