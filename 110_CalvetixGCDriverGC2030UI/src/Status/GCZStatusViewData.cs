using System.Collections.Generic;
using System.Linq;

using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GCUIControl.TileStatusUI;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Status;
using static Calvetix.GCDriver.GCUIControl.TileStatusUI.LineModuleTable;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    public class GCZStatusViewData
    {
        /// <summary>
        /// Category tables, one per module kind. Each is null until its Add method runs, and it is
        /// never reassigned after that.
        /// </summary>
        private CategoryModuleTable _hssTable = null;
        private CategoryModuleTable _aocsTable = null;
        private CategoryModuleTable _injsTable = null;
        private CategoryModuleTable _ovenTable = null;
        private CategoryModuleTable _detTable = null;
        private CategoryModuleTable _aftTable = null;
        private CategoryModuleTable _heaterTable = null;
        private CategoryModuleTable _apcTable = null;
        private LineModuleTable _lineModuleTable = new LineModuleTable();

        /// <summary>
        /// Only the HSS step reads configuration; the other categories come from status
        /// collections. HSS is registered under the AOC collection's category ID, so the HSS and
        /// AOC tables use the same category key.
        /// </summary>
        public GCZStatusViewData(GCZStatusData statusData)
        {
            AddHSSModule(statusData.AOCsStatus.GetID(), statusData.ConfigData.Modules.GCAutoSamplers.ExtHSS);

            AddAOCModule(statusData.AOCsStatus);
            AddINJModule(statusData.InjsStatus);
            AddOvenModule(statusData.OvenStatus);
            AddDetModule(statusData.DetsStatus);
            AddAFTModule(statusData.AFTsStatus);
            AddHeaterModule(statusData.HeatersStatus);
            AddAPCModule(statusData.APCsStatus);
        }

        /// <summary>
        /// This info is for GCZStatus.
        /// </summary>
        public LineModuleTable LineModuleTable { get { return _lineModuleTable; } }

        /// <summary>
        /// This info is for GCZStatus.
        /// </summary>
        public ModulesFrameViewState HSSState
        { get { return new ModulesFrameViewState(_hssTable); } }

        /// <summary>
        /// This info is for GCZStatus.
        /// </summary>
        public ModulesFrameViewState AOCsState
        { get { return new ModulesFrameViewState(_aocsTable); } }

        /// <summary>
        /// This info is for GCZStatus.
        /// </summary>
        public ModulesFrameViewState InjsState
        { get { return new ModulesFrameViewState(_injsTable); } }

        /// <summary>
        /// This info is for GCZStatus.
        /// </summary>
        public ModulesFrameViewState OvenState
        { get { return new ModulesFrameViewState(_ovenTable); } }

        /// <summary>
        /// This info is for GCZStatus.
        /// </summary>
        public ModulesFrameViewState DetState
        { get { return new ModulesFrameViewState(_detTable); } }

        /// <summary>
        /// This info is for GCZStatus.
        /// </summary>
        public ModulesFrameViewState AFTState
        { get { return new ModulesFrameViewState(_aftTable); } }

        /// <summary>
        /// This info is for GCZStatus.
        /// </summary>
        public ModulesFrameViewState HeaterState
        { get { return new ModulesFrameViewState(_heaterTable); } }

        /// <summary>
        /// This info is for GCZStatus.
        /// </summary>
        public ModulesFrameViewState APCState
        { get { return new ModulesFrameViewState(_apcTable); } }


        private void AddHSSModule(string categoryID, ExtHSSModuleConfig extHssConfig)
        {
            // The guard turns a repeat call into a no-op that keeps the first table; the other Add
            // methods use the same guard.
            if (_hssTable != null) return;

            // The table is created before the checks, so HSSState still gets an empty table when
            // the external HSS is unavailable or not on a line.
            _hssTable = new CategoryModuleTable();
            if (!extHssConfig.IsAvailableModule() || extHssConfig.LineNo.GetEnumValue() == ELineNo.NotInLine)
                return;

            // NotInLine was rejected just above. Line2 maps to No2, and any other line value maps
            // to No1.
            Line line = (extHssConfig.LineNo.GetEnumValue() == ELineNo.Line2) ? Line.No2 : Line.No1;
            ExtStatusModuleID moduleID = new ExtStatusModuleID(extHssConfig.LineNo.GetEnumValue(), extHssConfig.ExtensionID.GetEnumValue());
            // One key, built from the line number and extension ID, serves as the name-map key,
            // the line-map entry and the module ID, so all three stay matched.
            string key = moduleID.ToIDString();
            _hssTable.AddCategory(categoryID, new Dictionary<string, string>() { { key, extHssConfig.GetDeviceName() } });
            _lineModuleTable.Add(line, key);
            _hssTable.AddModuleID(categoryID, key);
        }

        private void AddAOCModule(GCAOCsStatus allAOCStatus)
        {
            if (_aocsTable != null) return;

            _aocsTable = new CategoryModuleTable();
            // If no AOC reports IsAvailable, the table stays empty and neither line gets an AOC
            // entry.
            if (allAOCStatus.FirstOrDefault(one => one.IsAvailable()) == null)
                return;

            string mainCategoryID = allAOCStatus.GetID();
            Dictionary<string, string> idAndDsipName = new Dictionary<string, string>();
            // The first pass collects an ID-to-name entry for each line that has an AOC and skips
            // null lines. Every entry gets the collection's display name, not a per-line name.
            // Dictionary.Add throws if both lines return the same ID.
            foreach (ELineNo lineNo in new List<ELineNo>() { ELineNo.Line1, ELineNo.Line2 })
            {
                AOCStatus aocStatus = allAOCStatus.GetLineStatus(lineNo);
                if (aocStatus == null) continue;
                idAndDsipName.Add(aocStatus.GetID(), allAOCStatus.GetDisplayName());
            }
            _aocsTable.AddCategory(mainCategoryID, idAndDsipName);

            // The second pass repeats the lookups after AddCategory has run. It files each ID
            // under its line and adds it as a module of the category. Example: AOCs on both lines
            // give two names, one ID under No1, one under No2, and two module IDs.
            foreach (ELineNo lineNo in new List<ELineNo>() { ELineNo.Line1, ELineNo.Line2 })
            {
                AOCStatus aocStatus = allAOCStatus.GetLineStatus(lineNo);
                if (aocStatus == null) continue;

                LineModuleTable.Line line = (lineNo == ELineNo.Line2) ? Line.No2 : Line.No1;
                _lineModuleTable.Add(line, aocStatus.GetID());
                _aocsTable.AddModuleID(mainCategoryID, aocStatus.GetID());
            }
        }

        private void AddINJModule(GCInjsStatus allInjStatus)
        {
            if (_injsTable != null) return;

            _injsTable = new CategoryModuleTable();
            // Injectors follow the same two-pass pattern as the AOCs: at most one per line, null
            // lines skipped, and each ID named with the collection's display name.
            if (allInjStatus.FirstOrDefault(one => one.IsAvailable()) == null)
                return;

            string mainCategoryID = allInjStatus.GetID();
            Dictionary<string, string> idAndDsipName = new Dictionary<string, string>();
            foreach (ELineNo lineNo in new List<ELineNo>() { ELineNo.Line1, ELineNo.Line2 })
            {
                InjStatus injStatus = allInjStatus.GetLineStatus(lineNo);
                if (injStatus == null) continue;
                idAndDsipName.Add(injStatus.GetID(), allInjStatus.GetDisplayName());
            }
            _injsTable.AddCategory(mainCategoryID, idAndDsipName);

            foreach (ELineNo lineNo in new List<ELineNo>() { ELineNo.Line1, ELineNo.Line2 })
            {
                InjStatus injStatus = allInjStatus.GetLineStatus(lineNo);
                if (injStatus == null) continue;

                LineModuleTable.Line line = (lineNo == ELineNo.Line2) ? Line.No2 : Line.No1;
                _lineModuleTable.Add(line, injStatus.GetID());
                _injsTable.AddModuleID(mainCategoryID, injStatus.GetID());
            }
        }

        private void AddOvenModule(GCOvenStatus ovenStatus)
        {
            if (_ovenTable != null) return;

            _ovenTable = new CategoryModuleTable();
            // The oven is a single module shared by both lines. The collection ID serves as the
            // category ID, the only module ID and the line-map entry under both No1 and No2.
            if (ovenStatus.FirstOrDefault(one => one.IsAvailable()) == null)
                return;

            string mainCategoryID = ovenStatus.GetID();
            _lineModuleTable.Add(Line.No1, ovenStatus.GetID());
            _lineModuleTable.Add(Line.No2, ovenStatus.GetID());
            Dictionary<string, string> idAndDsipName = new Dictionary<string, string>() { { ovenStatus.GetID(), ovenStatus.GetDisplayName() } };
            _ovenTable.AddCategory(mainCategoryID, idAndDsipName);
            _ovenTable.AddModuleID(mainCategoryID, ovenStatus.GetID());
        }

        private void AddDetModule(GCDetectorsStatus detStatus)
        {
            if (_detTable != null) return;

            _detTable = new CategoryModuleTable();
            // Unlike the other categories, a line can hold several detectors, and each detector's
            // ID becomes a separate module.
            if (detStatus.FirstOrDefault(one => one.IsAvailable()) == null)
                return;

            string mainCategoryID = detStatus.GetID();
            Dictionary<string, string> idAndDsipName = new Dictionary<string, string>();
            foreach (ELineNo lineNo in new List<ELineNo>() { ELineNo.Line1, ELineNo.Line2 })
            {
                // The list from GetLineStatus is iterated directly. Example: two detectors on
                // Line1 and one on Line2 give three name entries and three module IDs. Two of them
                // are filed under No1 and one under No2.
                List<DetStatus> dets = detStatus.GetLineStatus(lineNo);
                foreach (DetStatus det in dets)
                    idAndDsipName.Add(det.GetID(), detStatus.GetDisplayName());
            }
            _detTable.AddCategory(mainCategoryID, idAndDsipName);

            // Module IDs are added line by line in list order, after the category and its names
            // have been registered.
            foreach (ELineNo lineNo in new List<ELineNo>() { ELineNo.Line1, ELineNo.Line2 })
            {
                List<DetStatus> dets = detStatus.GetLineStatus(lineNo);
                foreach (DetStatus det in dets)
                {
                    LineModuleTable.Line line = (lineNo == ELineNo.Line2) ? Line.No2 : Line.No1;
                    _lineModuleTable.Add(line, det.GetID());
                    _detTable.AddModuleID(mainCategoryID, det.GetID());
                }
            }
        }

        private void AddAFTModule(GCAFTsStatus aftStatus)
        {
            if (_aftTable != null) return;

            _aftTable = new CategoryModuleTable();
            // AFTs follow the AOC pattern: at most one per line, and lines whose status is null
            // are left out of both passes.
            if (aftStatus.FirstOrDefault(one => one.IsAvailable()) == null)
                return;

            string mainCategoryID = aftStatus.GetID();
            Dictionary<string, string> idAndDsipName = new Dictionary<string, string>();
            foreach (ELineNo lineNo in new List<ELineNo>() { ELineNo.Line1, ELineNo.Line2 })
            {
                AFTStatus afts = aftStatus.GetLineStatus(lineNo);
                if (afts != null)
                    idAndDsipName.Add(afts.GetID(), aftStatus.GetDisplayName());
            }
            _aftTable.AddCategory(mainCategoryID, idAndDsipName);

            foreach (ELineNo lineNo in new List<ELineNo>() { ELineNo.Line1, ELineNo.Line2 })
            {
                AFTStatus afts = aftStatus.GetLineStatus(lineNo);
                if (afts != null)
                {
                    LineModuleTable.Line line = (lineNo == ELineNo.Line2) ? Line.No2 : Line.No1;
                    _lineModuleTable.Add(line, afts.GetID());
                    _aftTable.AddModuleID(mainCategoryID, afts.GetID());
                }
            }
        }

        private void AddHeaterModule(GCHeatersStatus heaterStatus)
        {
            if (_heaterTable != null) return;

            _heaterTable = new CategoryModuleTable();
            // Heaters are handled like the oven: one module, keyed by the collection ID, listed
            // under both lines.
            if (heaterStatus.FirstOrDefault(one => one.IsAvailable()) == null)
                return;

            string mainCategoryID = heaterStatus.GetID();
            _lineModuleTable.Add(Line.No1, heaterStatus.GetID());
            _lineModuleTable.Add(Line.No2, heaterStatus.GetID());
            Dictionary<string, string> idAndDsipName = new Dictionary<string, string>() { { heaterStatus.GetID(), heaterStatus.GetDisplayName() } };
            _heaterTable.AddCategory(mainCategoryID, idAndDsipName);
            _heaterTable.AddModuleID(mainCategoryID, heaterStatus.GetID());
        }

        private void AddAPCModule(GCAPCsStatus apcStatus)
        {
            if (_apcTable != null) return;

            _apcTable = new CategoryModuleTable();
            // APCs are handled like the oven and heaters: one shared module on both lines. When
            // none is available, APCState wraps an empty table.
            if (apcStatus.FirstOrDefault(one => one.IsAvailable()) == null)
                return;

            string mainCategoryID = apcStatus.GetID();
            _lineModuleTable.Add(Line.No1, apcStatus.GetID());
            _lineModuleTable.Add(Line.No2, apcStatus.GetID());
            Dictionary<string, string> idAndDsipName = new Dictionary<string, string>() { { apcStatus.GetID(), apcStatus.GetDisplayName() } };
            _apcTable.AddCategory(mainCategoryID, idAndDsipName);
            _apcTable.AddModuleID(mainCategoryID, apcStatus.GetID());
        }
    }
}
