/*
 * Builds the sample-rack section of an autosampler method report. SampleRackDataFactory.Create
 * gathers the section's values and identifications and requires the boolean "CheckRackInAnalysis"
 * entry. It adds that entry as a parameter, then appends one table chosen by sampler model. For
 * SIL30ACMP it uses RackTableFactory, which reads rack plate codes for positions L, M and R when
 * it is constructed and turns each code into a report row. TypeToNameService_RackPlate maps each
 * integer code to a localized name. For other models it uses NeedleStrokeTableFactory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Text;
using CBMAS = Calvetix.BELRARO.CBM20A.Autosampler;
using RCI = Calvetix.UniversalControl.KeyValueInterfaces;
using RCII = Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using DH = Calvetix.BELRARO.DataHelper;
using CBMLCB = Calvetix.BELRARO.CBM20A.LCBase;
using AutoSamplerProperties = Calvetix.BELRARO.CBM20A.Autosampler.Properties;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;
 
namespace Calvetix.BELRARO.CBM20A.Autosampler.Report
{
    /// <summary>
    /// Reuses the injected parameter factory and report resources for every section it creates, so
    /// one instance can serve repeated Create calls.
    /// </summary>
    public class SampleRackDataFactory
    {
        private CBMLCB.ParameterDataFactory _parameterDataFactory;
        private ResourceManager _resourceReportSection;
        /// <summary>
        /// When true, the needle stroke table name gets an "@" suffix in the branch where rack
        /// checking is enabled.
        /// </summary>
        private bool _isAuditTrailMode;
 
        public SampleRackDataFactory(CBMLCB.ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, bool isAuditTrailMode)
        {
            this._parameterDataFactory = parameterDataFactory;
            this._resourceReportSection = resourceReportSection;
            this._isAuditTrailMode = isAuditTrailMode;
        }
 
        //Section
        #region 
        public DH.SectionData Create(string sectionID, DH.RCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            // No report item filter is passed, so the collector works from the full set of values
            // for the section ID.
            SectionReportDataCollector cls_GetCSVataCollector = new SectionReportDataCollector(sectionID, this._resourceReportSection, (IReportItemFilter) null);
 
            var rcValueColletion = cls_GetCSVataCollector.GetRCValueCollection(propertyManager, methodData);
            var rcIdColletion = cls_GetCSVataCollector.GetIdentificationCollection(propertyManager, methodData);
            var item = cls_GetCSVataCollector.CreateEmptySection();
 
            #region Localized Resource
 
            // The section cannot be built without this setting. If either the value is missing or
            // not a boolean, or its identification is missing, the method returns null instead of
            // a partial section.
            var argIsUsingNeedlePremoveValue = rcValueColletion.FirstOrDefault(oneValue => oneValue.ID == "CheckRackInAnalysis") as RCI.IUCKeyValueBool;
            var argIsUsingNeedlePremoveId = rcIdColletion.FirstOrDefault(oneValue => oneValue.ID == "CheckRackInAnalysis");
            if (argIsUsingNeedlePremoveValue == null || argIsUsingNeedlePremoveId == null)
            {
                return null;
            }
 
            var motorValueCollection = rcValueColletion.FindAll(oneValue => oneValue.ID == "CheckRackInAnalysis");
            var motorIdCollection = rcIdColletion.FindAll(oneValue => oneValue.ID == "CheckRackInAnalysis");
            if (motorValueCollection == null || motorIdCollection == null)
            {
                return null;
            }
            #endregion
            // The setting itself becomes the first entry of the section, ahead of any table.
            var newParameter = _parameterDataFactory.CreateByRCValue(argIsUsingNeedlePremoveId, argIsUsingNeedlePremoveValue);
            item.Add(newParameter);
 
            // The sampler model decides which table follows: a rack table for SIL30ACMP, a needle
            // stroke table for every other model.
            if (methodData.Model == EnumSamplerType.SIL30ACMP)
            {
                var factory_SampleRackTable = new RackTableFactory(propertyManager, methodData, this._parameterDataFactory);
                DH.TableData result = null;
                // The rack table is built only when rack checking is enabled. Otherwise result
                // stays null, and that null is still added to the section.
                if (argIsUsingNeedlePremoveValue.Value)
                    result = factory_SampleRackTable.Create("SampleRackTableMP", Autosampler.Resources.MethodReportStrings.SampleRackTable);
                item.Add(result);
                return item;
            }
            else
            {
                var factory_NeedleStrokeTable = new NeedleStrokeTableFactory(propertyManager, methodData, this._parameterDataFactory);
                DH.TableData result;
                // With rack checking off, the full needle stroke table is produced. With it on,
                // Create is used instead, under a table name that may carry the audit-trail
                // suffix.
                if (!argIsUsingNeedlePremoveValue.Value)
                {
                    result = factory_NeedleStrokeTable.CreateFull("NeedleStrokeTable", Autosampler.Resources.MethodReportStrings.SampleRackTable);
                }
                else
                {
                    string id = Autosampler.Resources.MethodReportStrings.SampleRackTable;
                    if (this._isAuditTrailMode) id += "@";
                    result = factory_NeedleStrokeTable.Create("NeedleStrokeTable", id);
                }
                item.Add(result);
                return item;
            }
        }
        #endregion
    }
 
 
    #region Common1_Service
    /// <summary>
    /// Translates integer rack or plate type codes into localized display names, returning an empty
    /// string for codes it does not know.
    /// </summary>
    public class TypeToNameService_RackPlate
    {
        private Dictionary<int, string> _plateTypeName = new Dictionary<int, string>() 
        { 
            {1 , AutoSamplerProperties.Resources.StackType_MTP96},
            {4 , AutoSamplerProperties.Resources.StackType_DWP96},
            {7 , AutoSamplerProperties.Resources.StackType_1p5mL},
            {2 , AutoSamplerProperties.Resources.StackType_MTP384},
            {3 , AutoSamplerProperties.Resources.StackType_DWP384},
        };
        private Dictionary<int, string> _rackTypeName = new Dictionary<int, string>() 
        { 
            {49 , AutoSamplerProperties.Resources.RackType_Rack1p5mL_Vial105}, 
            {72 , AutoSamplerProperties.Resources.RackType_ChangerRack}, 
            {65 , AutoSamplerProperties.Resources.RackType_Rack1p5mL_Vial70},
            {66 , AutoSamplerProperties.Resources.RackType_Rack1mL_Cool},
            {67 , AutoSamplerProperties.Resources.RackType_Rack4mL_Cool}, 
            {68 , AutoSamplerProperties.Resources.RackType_RackMTP96_Cool}, 
            {69 , AutoSamplerProperties.Resources.RackType_RackMTP384_Cool}, 
            {70 , AutoSamplerProperties.Resources.RackType_RackDeepWell_96_Cool}, 
            {71 , AutoSamplerProperties.Resources.RackType_RackDeepWell_384_Cool}, 
        };
        public string GetName(string rack_stack, int typeIntValue)
        {
            // Only the exact string "SamplerRack" selects the rack table; any other value, null
            // included, falls back to the plate table.
            Dictionary<int, string> work = rack_stack == "SamplerRack" ? _rackTypeName : _plateTypeName;
            // Example: GetName("SamplerRack", 66) returns RackType_Rack1mL_Cool, while
            // GetName("other", 66) returns an empty string because 66 is not a plate key.
            if (!work.ContainsKey(typeIntValue)) return string.Empty;
 
            return work[typeIntValue];
        }
    }
 
    #endregion
 
    /// <summary>
    /// Reads rack plate settings once, in its constructor, and later emits them as a two-column
    /// table: the rack position and the rack type name.
    /// </summary>
    public class RackTableFactory
    {
        ParameterDataFactory _parameterDataFactory;
        /// <summary>
        /// These two lists are filled together, so position n in one matches position n in the
        /// other. Create pairs them again by ID rather than by position.
        /// </summary>
        List<RCII.IUCKeyIdentification> _rcRackCodeIdCollection = new List<RCII.IUCKeyIdentification>();
        List<RCI.IUCKeyValueInt> _rcRackCodeCollection = new List<RCI.IUCKeyValueInt>();
        public RackTableFactory(DH.RCPropertiyManager<MethodData> propertyManager, MethodData method, ParameterDataFactory parameterDataFactory)
        {
            _parameterDataFactory = parameterDataFactory;
            List<string> orderAppendTargetCollection = new List<string>();
            orderAppendTargetCollection.Add("L");
            orderAppendTargetCollection.Add("M");
            orderAppendTargetCollection.Add("R");
 
 
            // Positions are read in L, M, R order, which becomes the row order of the table.
            foreach (var target in orderAppendTargetCollection)
            {
                //-RC
                RCI.IUCKeyValue fieldRackPlate;
                RCII.IUCKeyIdentification idRackPlate;
                propertyManager.GetValue(method, "RackPlate" + target, out fieldRackPlate);
                idRackPlate = propertyManager.GetDescription("RackPlate" + target);
 
                //NULL CHECK
                var fieldRackInt = fieldRackPlate as RCI.IUCKeyValueInt;
                // A missing identification, or a value that is absent or not an integer, skips
                // only that position. Example: if "RackPlateM" is missing, just the L and R rows
                // appear.
                if (idRackPlate == null || fieldRackInt == null)
                {
                    continue;
                }
 
                //Add
                _rcRackCodeIdCollection.Add(idRackPlate);
                _rcRackCodeCollection.Add(fieldRackInt);
            }
        }
 
        public DH.TableData Create(string tableID, string tableName)
        {
            // Returns null when no position produced a usable value, so callers must handle a
            // missing table.
            if (_rcRackCodeIdCollection == null || _rcRackCodeIdCollection.Count() == 0)
            {
                return null;
            }
 
            var result = new DH.TableData();
            result.ID = tableID;
            result.Name = tableName;
            result.SetTabelFormat(new DH.ReportTableFormat.TableChart_ColumnRowName());
 
            int count = 0;
            foreach (var oneRCValue in _rcRackCodeCollection)
            {
                var rcRackCode = oneRCValue as RCI.IUCKeyValueInt;
                // Each value is matched to its identification by ID. An unmatched value is skipped
                // without consuming a row index.
                var rcRackCodeId = this._rcRackCodeIdCollection.FirstOrDefault(oneId => oneId.ID == oneRCValue.ID);
                if (rcRackCode == null || rcRackCodeId == null) continue;
 
                var ss = Autosampler.Resources.MethodReportStrings.ResourceManager;
                var oneRow = new DH.RowData();
                // count advances only for rows actually added, so row indices stay contiguous from
                // 0 even when entries are skipped.
                oneRow.RowIndex = count;
                result.Add(oneRow);
 
                var RackColumn = new DH.ParameterData();
                RackColumn.ID = "Rack";
                RackColumn.Name = ss.GetString(RackColumn.ID);
                // The position's own value ID, such as "RackPlateL", serves as the resource key
                // for the displayed rack label.
                RackColumn.Value = ss.GetString(rcRackCode.ID);
                oneRow.Add(RackColumn);
 
                var codeToNameService = new TypeToNameService_RackPlate();
                var TypeColumn = this._parameterDataFactory.CreateByRCValue(rcRackCodeId, rcRackCode);
                TypeColumn.Name = ss.GetString("RackType");
                // The parameter built from the setting keeps its identification, but its name and
                // value are overwritten with a "RackType" label and the mapped type name.
                TypeColumn.Value = codeToNameService.GetName(rcRackCode.ID, rcRackCode.Value);
                oneRow.Add(TypeColumn);
 
                count++;
            }
 
 
 
            return result;
        }
    }
 
}
