/*
 * Builds and reads the response to a system-check result request: an OK/NG response paired with an
 * extended system-check report. The detailed constructor turns raw check results and configuration
 * into a report with an overall result, system information and two sections. The first section
 * holds GC system tables and the second holds consumables tables, each table made by
 * SystemCheckReportTableCreator from a fixed list of result item IDs. The string constructor
 * parses a full response instead and downgrades it to NG when the report element is absent or the
 * parsed report fails its integrity check. ToXML, GetReportXML and GetReportResources all
 * regenerate XML from the stored report object.
 */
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
    /// Instances built from raw data always hold a report; instances parsed from a string can be
    /// NG, and hold no report when the report element was missing.
    /// </summary>
    public class ResultRequestResponse : ICommandResponseSystemCheckResource
    {
        /// <summary>
        /// Section IDs written into the report: GC system tables go under the first, consumables
        /// tables under the second.
        /// </summary>
        private const string ID_REPORT_SECTION_SYSTEM = "GCSystem";
        private const string ID_REPORT_SECTION_CONSUMABLES = "Consumables";

        private CommandResponseOKNG _okNGResponse;
        /// <summary>
        /// Left null when the string constructor finds no report element; set on every other
        /// constructor path.
        /// </summary>
        private ExtSysCheckReport _resultReport;

        /// <summary>
        /// Validity is taken from the caller as given, and the report is built whatever isValid
        /// says.
        /// </summary>
        public ResultRequestResponse(string id, bool isValid, GCZConfigData configData, SystemCheckResult resultRawData)
        {
            _okNGResponse = new CommandResponseOKNG(id, isValid);
            // This variable gets the section built by GetGCSystemReportSection, whose ID is
            // "GCSystem". The section lists are passed in variable order.
            var sectionGCSystem = GetGCSystemReportSection(configData, resultRawData);
            var sectionConsumables = GetConsumablesReportSection(resultRawData);
            // The overall result is taken from the raw total only; per-table outcomes are not
            // combined into it here.
            var overallResult = GetOverallResult(resultRawData.TotalResult);
            var systemInfoCreator = new SystemCheckReportSystemInfoCreator();
            // System information comes from the configuration alone, not from the raw results.
            var systemInfo = systemInfoCreator.Create(configData);
            // Both sections are always included, even when one of them ends up with no tables.
            _resultReport = new ExtSysCheckReport(overallResult, systemInfo, new List<ExtSysCheckReportSection>() {sectionGCSystem, sectionConsumables});
        }

        /// <summary>
        /// Each CreateExtTable call names a table ID, a table type and the result items it covers.
        /// A null return is skipped, so only tables the creator produced appear, in the order of
        /// the calls. The same nine temperature sensor items feed two tables, first as NoThreshold
        /// and then as OnlyResult.
        /// </summary>
        private ExtSysCheckReportSection GetGCSystemReportSection(GCZConfigData configData, SystemCheckResult resultRawData)
        {
            // One variable is reused for most tables, so each call's result must be added or
            // dropped before the next call overwrites it.
            ExtSysCheckReportTable table = null;
            var tables = new List<ExtSysCheckReportTable>();

            // This creator gets both configuration and raw results, unlike the consumables
            // creator, which gets only raw results.
            var tableCreator = new SystemCheckReportTableCreator(configData, resultRawData);

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_HEATSENSORUSEDTIME,
                ESystemCheckTableType.NoThreshold,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.OvenTempSensor, ESystemCheckResultItemID.INJ1TempSensor, ESystemCheckResultItemID.DET1TempSensor, ESystemCheckResultItemID.INJ2TempSensor, 
                        ESystemCheckResultItemID.DET2TempSensor, ESystemCheckResultItemID.AUX3TempSensor, ESystemCheckResultItemID.AUX4TempSensor, ESystemCheckResultItemID.AUX5TempSensor, ESystemCheckResultItemID.SateTempSensor
                });
            if (table != null)
            {
                tables.Add(table);
            }

            // Same nine sensors as the table above, now with the OnlyResult type.
            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_HEATSENSOR,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.OvenTempSensor, ESystemCheckResultItemID.INJ1TempSensor, ESystemCheckResultItemID.DET1TempSensor, ESystemCheckResultItemID.INJ2TempSensor, 
                        ESystemCheckResultItemID.DET2TempSensor, ESystemCheckResultItemID.AUX3TempSensor, ESystemCheckResultItemID.AUX4TempSensor, ESystemCheckResultItemID.AUX5TempSensor, ESystemCheckResultItemID.SateTempSensor
                });
            if (table != null)
            {
                tables.Add(table);
            }

            // Overheat is a single-item table held in its own variable, but it is handled the same
            // way as the others.
            var tableOverheat = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_OVERHEAT,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.OverHeat
                });
            if (tableOverheat != null)
            {
                tables.Add(tableOverheat);
            }

            // This and the environment table are the only calls here that pass an extra string
            // argument between the table type and the item list.
            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_DC,
                ESystemCheckTableType.NoThreshold,
                "F2",
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.DC5V, ESystemCheckResultItemID.DC24V,  ESystemCheckResultItemID.DC_15V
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
                        ESystemCheckResultItemID.RoomTemp, ESystemCheckResultItemID.AtmPress
                });
            if (table != null)
            {
                tables.Add(table);
            }

            // Primary pressure for the four CAR channels, reported without thresholds.
            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_PRIMEPRESSURE,
                ESystemCheckTableType.NoThreshold,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.CAR1PrimPress, ESystemCheckResultItemID.CAR2PrimPress,
                        ESystemCheckResultItemID.CAR3PrimPress, ESystemCheckResultItemID.CAR4PrimPress
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_CPU,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.CPURegister, ESystemCheckResultItemID.RTCRegister
                });
            if (table != null)
            {
                tables.Add(table);
            }

            // The DET tables from here through the ECD cell table each list DET1 to DET4 in that
            // order; only the high-voltage table uses NoThreshold, the others use OnlyResult.
            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_DETROM,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.DET1Rom, ESystemCheckResultItemID.DET2Rom, ESystemCheckResultItemID.DET3Rom, ESystemCheckResultItemID.DET4Rom
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_DETAD,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.DET1ADCRegister, ESystemCheckResultItemID.DET2ADCRegister, ESystemCheckResultItemID.DET3ADCRegister, ESystemCheckResultItemID.DET4ADCRegister
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_DETHIGHVOLTAGE,
                ESystemCheckTableType.NoThreshold,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.DET1HighVoltage, ESystemCheckResultItemID.DET2HighVoltage, ESystemCheckResultItemID.DET3HighVoltage, ESystemCheckResultItemID.DET4HighVoltage
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_DETIGNITEPULSE,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.DET1IgnitePulse, ESystemCheckResultItemID.DET2IgnitePulse, ESystemCheckResultItemID.DET3IgnitePulse, ESystemCheckResultItemID.DET4IgnitePulse
                });
            if (table != null)
            {
                tables.Add(table);
            }
            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_DETIGNITEACTION,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.DET1Ignite, ESystemCheckResultItemID.DET2Ignite, ESystemCheckResultItemID.DET3Ignite, ESystemCheckResultItemID.DET4Ignite
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_ECDCELL,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.DET1ECDFrequency, ESystemCheckResultItemID.DET2ECDFrequency, ESystemCheckResultItemID.DET3ECDFrequency, ESystemCheckResultItemID.DET4ECDFrequency
                });
            if (table != null)
            {
                tables.Add(table);
            }

            // The flow-controller ROM and ADC tables list the same fourteen controllers in the
            // same order: four CAR, four DET and six AuxAPC range entries.
            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_FLOWROM,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.CAR1FlowControllerRom, ESystemCheckResultItemID.CAR2FlowControllerRom,
                        ESystemCheckResultItemID.CAR3FlowControllerRom, ESystemCheckResultItemID.CAR4FlowControllerRom,
                        ESystemCheckResultItemID.DET1FlowControllerRom, ESystemCheckResultItemID.DET2FlowControllerRom,
                        ESystemCheckResultItemID.DET3FlowControllerRom, ESystemCheckResultItemID.DET4FlowControllerRom,
                        ESystemCheckResultItemID.AuxAPC1_3FlowControllerRom, ESystemCheckResultItemID.AuxAPC4_6FlowControllerRom,
                        ESystemCheckResultItemID.AuxAPC7_9FlowControllerRom, ESystemCheckResultItemID.AuxAPC10_12FlowControllerRom,
                        ESystemCheckResultItemID.AuxAPC13_15FlowControllerRom, ESystemCheckResultItemID.AuxAPC16_18FlowControllerRom
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_FLOWAD,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.CAR1FlowControllerADC, ESystemCheckResultItemID.CAR2FlowControllerADC,
                        ESystemCheckResultItemID.CAR3FlowControllerADC, ESystemCheckResultItemID.CAR4FlowControllerADC,
                        ESystemCheckResultItemID.DET1FlowControllerADC, ESystemCheckResultItemID.DET2FlowControllerADC,
                        ESystemCheckResultItemID.DET3FlowControllerADC, ESystemCheckResultItemID.DET4FlowControllerADC,
                        ESystemCheckResultItemID.AuxAPC1_3FlowControllerADC, ESystemCheckResultItemID.AuxAPC4_6FlowControllerADC,
                        ESystemCheckResultItemID.AuxAPC7_9FlowControllerADC, ESystemCheckResultItemID.AuxAPC10_12FlowControllerADC,
                        ESystemCheckResultItemID.AuxAPC13_15FlowControllerADC, ESystemCheckResultItemID.AuxAPC16_18FlowControllerADC
                });
            if (table != null)
            {
                tables.Add(table);
            }

            // The flow-control table covers four CAR flow, four CAR purge, four DET makeup, four
            // DET H2, four DET air and eighteen AuxAPC items, 38 items in all.
            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_FLOWCONTROL,
                ESystemCheckTableType.OnlyResult,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.CAR1FlowControl, ESystemCheckResultItemID.CAR2FlowControl,
                        ESystemCheckResultItemID.CAR3FlowControl, ESystemCheckResultItemID.CAR4FlowControl,
                        ESystemCheckResultItemID.CAR1PurgeControl, ESystemCheckResultItemID.CAR2PurgeControl,
                        ESystemCheckResultItemID.CAR3PurgeControl, ESystemCheckResultItemID.CAR4PurgeControl,
                        ESystemCheckResultItemID.DET1MakeupControl, ESystemCheckResultItemID.DET2MakeupControl,
                        ESystemCheckResultItemID.DET3MakeupControl, ESystemCheckResultItemID.DET4MakeupControl,
                        ESystemCheckResultItemID.DET1H2Control, ESystemCheckResultItemID.DET2H2Control,
                        ESystemCheckResultItemID.DET3H2Control, ESystemCheckResultItemID.DET4H2Control,
                        ESystemCheckResultItemID.DET1AirControl, ESystemCheckResultItemID.DET2AirControl,
                        ESystemCheckResultItemID.DET3AirControl, ESystemCheckResultItemID.DET4AirControl,
                        ESystemCheckResultItemID.AuxAPC1Control, ESystemCheckResultItemID.AuxAPC2Control,
                        ESystemCheckResultItemID.AuxAPC3Control, ESystemCheckResultItemID.AuxAPC4Control,
                        ESystemCheckResultItemID.AuxAPC5Control, ESystemCheckResultItemID.AuxAPC6Control,
                        ESystemCheckResultItemID.AuxAPC7Control, ESystemCheckResultItemID.AuxAPC8Control,
                        ESystemCheckResultItemID.AuxAPC9Control, ESystemCheckResultItemID.AuxAPC10Control,
                        ESystemCheckResultItemID.AuxAPC11Control, ESystemCheckResultItemID.AuxAPC12Control,
                        ESystemCheckResultItemID.AuxAPC13Control, ESystemCheckResultItemID.AuxAPC14Control,
                        ESystemCheckResultItemID.AuxAPC15Control, ESystemCheckResultItemID.AuxAPC16Control,
                        ESystemCheckResultItemID.AuxAPC17Control, ESystemCheckResultItemID.AuxAPC18Control
                });
            if (table != null)
            {
                tables.Add(table);
            }

            // The section is created even when no table was produced, in which case it carries an
            // empty list.
            var section = new ExtSysCheckReportSection(ID_REPORT_SECTION_SYSTEM, tables);
            return section;
        }

        /// <summary>
        /// Consumables tables use the creator overload without configuration and pass neither a
        /// table type nor an extra string, so those choices rest with the creator. Null tables are
        /// skipped here as they are in the GC system section.
        /// </summary>
        private ExtSysCheckReportSection GetConsumablesReportSection(SystemCheckResult resultRawData)
        {
            ExtSysCheckReportTable table = null;
            var tables = new List<ExtSysCheckReportTable>();

            var tableCreator = new SystemCheckReportTableCreator(resultRawData);

            // LCD and fan items form the first consumables table, and the later tables follow in
            // call order.
            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_LCDFAN,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.LCD, ESystemCheckResultItemID.Fan
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_SEPTUM,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.CAR1Septum, ESystemCheckResultItemID.CAR2Septum,
                        ESystemCheckResultItemID.CAR3Septum, ESystemCheckResultItemID.CAR4Septum
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_INSERT,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.CAR1Insert, ESystemCheckResultItemID.CAR2Insert,
                        ESystemCheckResultItemID.CAR3Insert, ESystemCheckResultItemID.CAR4Insert
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_CRG,
                new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.OvenCRG, ESystemCheckResultItemID.INJ2CRG
                });
            if (table != null)
            {
                tables.Add(table);
            }

            table = tableCreator.CreateExtTable(SystemCheckReportTableCreator.ID_TABLE_AOCSYRINGE,
                    new ESystemCheckResultItemID[]
                {
                        ESystemCheckResultItemID.AOC1Syringe, ESystemCheckResultItemID.AOC2Syringe
                });
            if (table != null)
            {
                tables.Add(table);
            }

            var section = new ExtSysCheckReportSection(ID_REPORT_SECTION_CONSUMABLES, tables);
            return section;
        }

        /// <summary>
        /// Only Pass and Fail map directly. Every other total result value, including any added later,
        /// is reported as Impossible.
        /// </summary>
        private EExtSysCheckOverallResult GetOverallResult(ESystemCheckTotalResult result)
        {
            if (result == ESystemCheckTotalResult.Pass)
                return EExtSysCheckOverallResult.Passed;
            if (result == ESystemCheckTotalResult.Fail)
                return EExtSysCheckOverallResult.Failed;
            return EExtSysCheckOverallResult.Impossible;
        }

        /// <summary>
        /// The OK/NG part is read from the whole string first; the report is then looked up as the
        /// child element named by ExtSysCheckReport.XML_ID.
        /// </summary>
        public ResultRequestResponse(string resultXmlString)
        {
            _okNGResponse = new CommandResponseOKNG(resultXmlString);
            // Malformed XML makes XElement.Parse throw, so such input does not turn into an NG
            // response.
            XElement xml = XElement.Parse(resultXmlString);
            XElement resultXml = xml.Element(ExtSysCheckReport.XML_ID);
            // Without a report element the response becomes NG under the parsed ID, and the report
            // field stays null.
            if (resultXml == null)
            {
                _okNGResponse = new CommandResponseOKNG(_okNGResponse.GetID(), false);
                return;
            }
            _resultReport = new ExtSysCheckReport(resultXml);
            //データが破壊されている可能性があるのでデータ整合性をチェック
            if (!_resultReport.IsValid())
            {
                // A report that fails IsValid is still kept, but the response is marked NG under
                // the same ID, so Isvalid reports the failure.
                _okNGResponse = new CommandResponseOKNG(_okNGResponse.GetID(), false);
            }
        }

        public string GetID()
        {
            return _okNGResponse.GetID();
        }

        /// <summary>
        /// The report is regenerated from the stored object rather than copied from the input, and
        /// it is nested as a child of the OK/NG element inside a document with a UTF-8 declaration.
        /// </summary>
        public string ToXML()
        {
            XElement resElement = _okNGResponse.Create();
            XElement resultXML = _resultReport.Create();
            resElement.Add(resultXML);

            XDocument doc = new XDocument(new XDeclaration("1.0", "utf-8", "true"), resElement);
            return doc.ToString();
        }

        public bool Isvalid()
        {
            // Reflects only the OK/NG part, which the string constructor sets to NG for a missing
            // or inconsistent report.
            return _okNGResponse.IsSuccess();
        }

        /// <summary>
        /// Returns the stored report reference itself, so changes made through it show up in later
        /// XML output.
        /// </summary>
        public ExtSysCheckReport GetReport()
        {
            return _resultReport;
        }

        /// <summary>
        /// Produces the report alone, without the OK/NG wrapper, as a document string with the same
        /// declaration ToXML uses.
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
            // A new SystemCheckReportData is filled on each call by serializing the current report
            // and feeding that XML back through UpdateByReportXML. This is the same path
            // MergeReportResponse uses for its report data.
            var rawReportData = new SystemCheckReportData();
            rawReportData.UpdateByReportXML(GetReportXML());        // "Report" (new GC2030)

            return new UCResources(new DefaultValueConverter(), rawReportData);
        }
    }
}
