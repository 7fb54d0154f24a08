/*
 * Builds a flat list of selector entries, one per device method section, each tagged with a Line1,
 * Line2 or Common category and an order index within that category. The constructor fills the list
 * once from the method data and its config. It adds analysis-line entries first (AOC, ExtHSS,
 * injectors, column, detectors, AFTs for each configured line), then Common entries (oven,
 * general, and optional heaters and APCs). The three ID-list properties rebuild order-to-ID maps
 * from that list on each read. CreateIfNeed turns an entry into an explorer bar item, and
 * GetDisplayName looks up an entry's label by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using Infragistics.Win.UltraWinTree;
using Calvetix.GCGenericUI;
using Infragistics.Win.UltraWinExplorerBar;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    public class DeviceMethodSelectorData
    {
        /// <summary>
        /// Each read returns a new map of order index to entry ID. The map is empty when Line1 was
        /// skipped during setup.
        /// </summary>
        public SortedList<int, string> Line1IdList
        {
            get
            {
                return GetLineList(DeviceMethodSelectorDataElement.ECategory.Line1);
            }
        }

        public SortedList<int, string> Line2IdList
        {
            get
            {
                return GetLineList(DeviceMethodSelectorDataElement.ECategory.Line2);
            }
        }
        public SortedList<int, string> CommonIdList
        {
            get
            {
                return GetLineList(DeviceMethodSelectorDataElement.ECategory.Common);
            }
        }
        /// <summary>
        /// Filters the shared element list by category and keys each entry by its order index.
        /// SortedList.Add throws on a duplicate key. Order indexes stay unique within a category
        /// because each setup pass starts its own counter at 0 and increments it after every entry
        /// it adds.
        /// </summary>
        private SortedList<int, string> GetLineList(DeviceMethodSelectorDataElement.ECategory lineNo)
        {
            SortedList<int, string> retList = new SortedList<int, string>();
            var line1s = _elementList.FindAll(one => one.GetLineNo() == lineNo).OrderBy(one => one.GetOrderInLine());
            foreach (var one in line1s)
            {
                retList.Add(one.GetOrderInLine(), one.GetID());
            }
            return retList;
        }

        /// <summary>
        /// The default empty table is kept when the constructor receives null for nameSettings.
        /// </summary>
        private LogicalDeviceIDNameTable _nameSettings = new LogicalDeviceIDNameTable();

        private IViewModelStruct _methodViewModel;
        private GCZMethodData _methodData;
        /// <summary>
        /// Filled only by the constructor's setup calls. Lookups by ID take the first match.
        /// </summary>
        private List<DeviceMethodSelectorDataElement> _elementList = new List<DeviceMethodSelectorDataElement>();

        public DeviceMethodSelectorData(GCZMethodData methodData,
            IViewModelStruct viewModel, LogicalDeviceIDNameTable nameSettings = null)
        {
            if (nameSettings != null)
            {
                _nameSettings = nameSettings;
            }

            _methodViewModel = viewModel;
            _methodData = methodData;

            // Both setup calls read the config through _methodData, so the assignments above must
            // come first. Each category keeps its own order counter, so running these two calls in
            // the other order would not change any order index.
            SetupAnalysisLineData();
            SetupCommonData();
        }

        public GCZMethodData GetDefaultMethod() { return _methodData; }
        public GCZConfigData GetConfig() { return _methodData.ConfigData; }
        /// <summary>
        /// Returns null when the bar has no group keyed by category, when that group already has an
        /// item keyed by id, or when no entry has that id. Otherwise it builds a new item from the
        /// entry's display name and an image taken from the bar's small image list. The item is
        /// returned, not added to the group, so the caller must add it.
        /// </summary>
        public UltraExplorerBarItem CreateIfNeed(UltraExplorerBar parentBar, string category, string id)
        {
            if (!parentBar.Groups.Exists(category))
            {
                return null;
            }

            UltraExplorerBarGroup group = parentBar.Groups[category];
            var data = _elementList.FirstOrDefault(one => one.GetID() == id);
            if (group.Items.Exists(id) || data == null) return null;

            return new UltraExplorerBarItem(id)
            {
                Text = data.GetDisplayName(),
                Settings = {
                    AppearancesSmall =
                    {
                        Appearance=
                        {
                            Image = data.GetImage(parentBar.ImageListSmall.Images)
                        }
                    }
                }
            };
        }
        /// <summary>
        /// Common entries get consecutive order indexes: oven 0, general 1, then heaters and APCs
        /// only if present. For example, with no heater entry and an APC in use, the APC entry gets
        /// order 2.
        /// </summary>
        private void SetupCommonData()
        {
            GCZConfigData cfg = GetConfig();

            int order = 0;
            DeviceMethodSelectorDataElement.ECategory category = DeviceMethodSelectorDataElement.ECategory.Common;

            //Oven
            string name = _nameSettings.CreateDisplayString(
                    GCModuleInfoIDs.GC_SYSTEM_OVEN,
                    MethodUIResources.Title_Oven);
            DeviceMethodSelectorDataElement oven = new DeviceMethodSelectorDataElement(
                _methodData.OvenMethod.GetID(),
                category,
                order,
                name,
                "OVEN");
            _elementList.Add(oven);
            order++;

            //GC General
            string generalName = _nameSettings.CreateDisplayString(
                    GCModuleInfoIDs.GC_SYSTEM_OVEN,
                    MethodUIResources.Title_General);
            // The display name for this entry was built from the same oven module ID as the oven
            // entry, but with the General title. The entry ID comes from the config's GCGeneral
            // section.
            DeviceMethodSelectorDataElement general = new DeviceMethodSelectorDataElement(
                cfg.GCGeneral.GetID(),
                category,
                order,
                generalName,
                "General");
            _elementList.Add(general);
            order++;

             //Heater
            GCModuleInfoIDs iDs = new GCModuleInfoIDs();
            // The heater entry is added only if at least one available heater has Use set and
            // Purpose AddHeater. The logical IDs below, however, are collected from every
            // available heater, whatever its Use or Purpose.
            if (cfg.Modules.GCHeaters.GetAvailableHeaters().Exists(
                one => one.Use.GetBoolValue() && one.Purpose.GetEnumValue() == Calvetix.TalleDex.GC2Def.HeaterUseType.AddHeater))
            {
                List<string> heaterLogicalIDs = new List<string>();
                cfg.Modules.GCHeaters.GetAvailableHeaters().ForEach(
                    one => heaterLogicalIDs.Add(iDs.CreateHeaterLogicalDeviceID(one.Port.GetEnumValue())));
                // Ports for which CreateHeaterLogicalDeviceID returned null are dropped before the
                // display string is built.
                heaterLogicalIDs.RemoveAll(one => one == null);
                string heaterName = _nameSettings.CreateDisplayString(
                    heaterLogicalIDs,
                    MethodUIResources.Title_AddHeater);
                DeviceMethodSelectorDataElement heater = new DeviceMethodSelectorDataElement(
                    cfg.Modules.GCHeaters.GetID(),
                     category,
                    order,
                    heaterName,
                    "AddHeaters");
                _elementList.Add(heater);
                order++;
            }

            //APC
            if (cfg.Modules.GCAPCs.GetAPCConfigList().Exists(one => one.Use.GetBoolValue()))
            {
                // This block runs only when at least one APC config has Use set. Logical IDs are
                // still gathered from all APC configs, and null IDs are removed afterwards.
                List<string> apcLogicalIDs = new List<string>();
                cfg.Modules.GCAPCs.GetAPCConfigList().ForEach(
                    one => apcLogicalIDs.Add(iDs.CreateAPCLogicalDeviceID(one.Port.GetEnumValue())));
                apcLogicalIDs.RemoveAll(one => one == null);
                string apcsName = _nameSettings.CreateDisplayString(
                    apcLogicalIDs,
                    MethodUIResources.Title_AddFlow);
                DeviceMethodSelectorDataElement addFlows = new DeviceMethodSelectorDataElement(
                    cfg.Modules.GCAPCs.GetID(),
                     category,
                     order,
                    apcsName,
                    "AddFlows");
                _elementList.Add(addFlows);
                order++;
            }

        }

        /// <summary>
        /// Values other than Line1 and Line2 map to Common.
        /// </summary>
        private DeviceMethodSelectorDataElement.ECategory GetCategory(ELineNo lineNo)
        {
            if (lineNo == ELineNo.Line1) return DeviceMethodSelectorDataElement.ECategory.Line1;
            if (lineNo == ELineNo.Line2) return DeviceMethodSelectorDataElement.ECategory.Line2;
            return DeviceMethodSelectorDataElement.ECategory.Common;
        }

        /// <summary>
        /// Adds entries for Line1 and then Line2. Within a line, the order indexes follow a fixed
        /// sequence: AOC, ExtHSS, injectors, column, detectors, AFTs.
        /// </summary>
        private void SetupAnalysisLineData()
        {
            GCZConfigData cfg = GetConfig();
            GCModuleInfoIDs iDs = new GCModuleInfoIDs();

            foreach (ELineNo lineNo in new List<ELineNo>() { ELineNo.Line1, ELineNo.Line2 })
            {
                // Uses break rather than continue, so Line2 is never processed once Line1 exceeds
                // the configured number of lines.
                if ((int)lineNo > cfg.Modules.NumberOfLines.GetIntValue()) break;

                DeviceMethodSelectorDataElement.ECategory category = GetCategory(lineNo);

                // The counter restarts for each line. For example, a line with an AOC, two
                // injectors and one detector gives AOC 0, injectors 1 and 2, column 3, detector 4.
                int order = 0;
                //AOC
                var aocs = cfg.Modules.GCAutoSamplers.GetAOCs();
                // Only the first AOC assigned to this line gets an entry.
                var acm = aocs.FirstOrDefault(n => n.LineNo.GetEnumValue() == lineNo);
                if (acm != null)
                {
                    string aocLogicalDeviceID = iDs.CreateAOCLogicalDeviceID(acm.AOCInfo.UnitType.GetEnumValue());
                    string nameAOCs = _nameSettings.CreateDisplayString(
                        aocLogicalDeviceID,
                        acm.GetDisplayName());
                    DeviceMethodSelectorDataElement autoSampler = new DeviceMethodSelectorDataElement(
                        acm.GetID(),
                        category,
                        order,
                        nameAOCs,
                        "AOCs");
                    _elementList.Add(autoSampler);
                    order++;
                }
                // The ExtHSS label is its device name wrapped in parentheses, for example "(X)".
                // Unlike the other labels, it does not go through the name table.
                if (cfg.Modules.GCAutoSamplers.ExtHSS.LineNo.GetEnumValue() == lineNo)
                {
                    var extHSS = cfg.Modules.GCAutoSamplers.ExtHSS;
                    string extHSSDevName = string.Format("({0})", extHSS.GetDeviceName());
                    DeviceMethodSelectorDataElement extHSSSampler = new DeviceMethodSelectorDataElement(
                        extHSS.GetID(),
                        category,
                        order,
                        extHSSDevName,
                        "AOCs");
                    _elementList.Add(extHSSSampler);
                    order++;
                }

                //Inj
                var injs = cfg.Modules.GCInjs.GetInjs();
                var injsLine = injs.FindAll(one => one.LineNo.GetEnumValue() == lineNo);
                foreach (var inj in injsLine)
                {
                    string injLogicalDeviceID = iDs.CreateInjLogicalDeviceID(inj.InjPortNo.GetEnumValue());
                    string injsName = _nameSettings.CreateDisplayString(
                        injLogicalDeviceID,
                        inj.Name.GetStringValue()
                        );

                    DeviceMethodSelectorDataElement detector = new DeviceMethodSelectorDataElement(
                        inj.GetID(),
                        category,
                        order,
                        injsName,
                        "Injs");
                    _elementList.Add(detector);
                    order++;

                }
                // A column entry is added for every processed line, even when GetColumnLogicalIDs
                // returns an empty list. Line2 uses Column2's ID, and any other line uses
                // Column1's.
                var columnString = lineNo == ELineNo.Line2 ? _methodData.ColumnsMethod.Column2.GetID() :
                        _methodData.ColumnsMethod.Column1.GetID();
                var columnIDs = GetColumnLogicalIDs(lineNo);
                string columnName = _nameSettings.CreateDisplayString(
                        columnIDs,
                        MethodUIResources.Title_Column);
                DeviceMethodSelectorDataElement column = new DeviceMethodSelectorDataElement(
                    columnString,
                     category,
                     order,
                    columnName,
                    "Columns");
                _elementList.Add(column);
                order++;


                //Det
                var dets = cfg.Modules.GCDets.GetDets();
                var detsLine = dets.FindAll(one => one.LineNo.GetEnumValue() == lineNo);
                foreach (var det in detsLine)
                {
                    string detLogicalDeviceID = iDs.CreateDetLogicalDeviceID(det.Port.GetEnumValue());
                    string detsName = _nameSettings.CreateDisplayString(
                        detLogicalDeviceID,
                        det.Name.GetStringValue());

                    DeviceMethodSelectorDataElement detector = new DeviceMethodSelectorDataElement(
                        det.GetID(),
                        category,
                        order,
                        detsName,
                        "Dets");
                    _elementList.Add(detector);
                    order++;
                }


                //Aft
                var afts = cfg.Modules.GCAFTs.GetAfts();
                var aftsLine = afts.FindAll(one => one.LineNo.GetEnumValue() == lineNo);
                foreach (var aft in aftsLine)
                {
                    string aftLogicalDeviceID = iDs.CreateAFTLogicalDeviceID(aft.AFTNo.GetEnumValue());
                    string aftName = _nameSettings.CreateDisplayString(
                        aftLogicalDeviceID,
                        aft.Name.GetStringValue());

                    DeviceMethodSelectorDataElement after = new DeviceMethodSelectorDataElement(
                        aft.GetID(),
                        category,
                        order,
                        aftName,
                        "Afts");
                    _elementList.Add(after);
                    order++;
                }
            }
        }

        /// <summary>
        /// Public helper also used for the column label. For Line1 and for Line2 alike, the
        /// availability of ColumnsMethod.Column1 and Column1R decides whether that line's L and R
        /// IDs are included. Any other line value gives an empty list.
        /// </summary>
        public List<string> GetColumnLogicalIDs(ELineNo lineNo)
        {
            if (lineNo == ELineNo.Line1)
            {
                List<string> primaryColumnIds = new List<string>();
                if (_methodData.ColumnsMethod.Column1.IsAvailable())
                {
                    primaryColumnIds.Add(GCModuleInfoIDs.LINE1_COLUMN_L);
                }
                if (_methodData.ColumnsMethod.Column1R.IsAvailable())
                {
                    primaryColumnIds.Add(GCModuleInfoIDs.LINE1_COLUMN_R);
                }
                return primaryColumnIds;
            }
            else if (lineNo == ELineNo.Line2)
            {
                List<string> secondaryColumnIds = new List<string>();
                if (_methodData.ColumnsMethod.Column1.IsAvailable())
                {
                    secondaryColumnIds.Add(GCModuleInfoIDs.LINE2_COLUMN_L);
                }
                if (_methodData.ColumnsMethod.Column1R.IsAvailable())
                {
                    secondaryColumnIds.Add(GCModuleInfoIDs.LINE2_COLUMN_R);
                }
                return secondaryColumnIds;
            }
            else
            {
                return new List<string>();
            }

        }

        /// <summary>
        /// Returns an empty string, not null, for an unknown id. When IDs repeat, the first entry
        /// added wins.
        /// </summary>
        public string GetDisplayName(string id)
        {
            var elem = _elementList.FirstOrDefault(one => one.GetID() == id);
            if (elem == null) return string.Empty;
            return elem.GetDisplayName();
        }

    }
}
