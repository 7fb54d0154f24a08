/*
 * Holds, for each category of one tile, the module IDs added to it and the module last chosen,
 * keeping categories in the order they were first seen. AddCategory and AddModuleID build the
 * table and SetLineNo installs a line filter. Every query goes through the private
 * GetPossibleModuleIDs, so once a line table is set, only modules it accepts for that line are
 * counted, offered, validated or cycled through. CreateMerged builds a fresh table from two.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GCUIControl.TileStatusUI
{
    /// <summary>
    /// Categories of one tile, in the order they were added, with the module IDs of each and the
    /// module currently chosen in each. After SetLineNo only the modules on that line are offered.
    /// </summary>
    public class CategoryModuleTable
    {
        /// <summary>
        /// One category row: ModuleIDs holds each ID once in the order added, and CurrentModuleID
        /// may name a module that the line filter currently hides.
        /// </summary>
        private class Entry
        {
            public string ID;
            public ModulesCategory Category;
            public List<string> ModuleIDs = new List<string>();
            public string CurrentModuleID = string.Empty;
        }

        /// <summary>
        /// A list rather than a dictionary, so index 0 stays the first-added category that
        /// GetInitialCategory returns.
        /// </summary>
        private List<Entry> _entries = new List<Entry>();
        /// <summary>
        /// Null means there is no line filter, and every added module is then possible.
        /// </summary>
        private LineModuleTable _lineModuleTable;
        private LineModuleTable.Line _lineNo;

        /// <summary>
        /// An existing category keeps its position and its module IDs; only its ModulesCategory is
        /// replaced by the merge of the old and new display-name tables.
        /// </summary>
        public void AddCategory(string categoryID, Dictionary<string, string> moduleIDDisplayNametable)
        {
            var category = new ModulesCategory(categoryID, moduleIDDisplayNametable);
            Entry entry = Find(categoryID);
            if (entry == null)
            {
                _entries.Add(new Entry() { ID = categoryID, Category = category });
                return;
            }
            entry.Category = entry.Category.CreateMerged(category);
        }

        public void AddModuleID(string categoryID, string moduleID)
        {
            Entry entry = Find(categoryID);
            if (entry == null)
            {
                // A module may arrive before its category, so the row is created with an empty
                // display-name table and a later AddCategory merges the names in.
                entry = new Entry() { ID = categoryID, Category = new ModulesCategory(categoryID, new Dictionary<string, string>()) };
                _entries.Add(entry);
            }
            if (entry.ModuleIDs.Contains(moduleID)) return;
            entry.ModuleIDs.Add(moduleID);
            // The first module added becomes the current one, so a category always has a selection
            // once it has a module.
            if (string.IsNullOrEmpty(entry.CurrentModuleID)) entry.CurrentModuleID = moduleID;
        }

        /// <summary>
        /// Entries of this table come first, then those of other, and a category present in both
        /// gets the union of their module IDs. Current choices are not carried over: each category
        /// starts again at its first added module. The line filter of this table is kept and that
        /// of other is dropped.
        /// </summary>
        public CategoryModuleTable CreateMerged(CategoryModuleTable other)
        {
            var merged = new CategoryModuleTable();
            foreach (Entry one in _entries.Concat(other._entries))
            {
                merged.AddCategory(one.ID, one.Category.GetModuleIDDisplayNametable());
                one.ModuleIDs.ForEach(id => merged.AddModuleID(one.ID, id));
            }
            merged._lineModuleTable = _lineModuleTable;
            merged._lineNo = _lineNo;
            return merged;
        }

        public int GetCategoryCount()
        {
            return _entries.Count;
        }

        public ModulesCategory GetInitialCategory()
        {
            // The first-added category is returned even when the line filter leaves it no modules.
            return (0 < _entries.Count) ? _entries[0].Category : new ModulesCategory();
        }

        /// <summary>
        /// Categories with at least one module to offer, in the order they were added.
        /// </summary>
        public List<ModulesCategory> GetPossibleCategory()
        {
            return _entries.Where(one => 0 < GetPossibleModuleIDs(one).Count).Select(one => one.Category).ToList();
        }

        public List<string> GetPossibleModuleIDs(ModulesCategory category)
        {
            Entry entry = Find(category);
            return (entry == null) ? new List<string>() : GetPossibleModuleIDs(entry);
        }

        public int GetModuleCount(ModulesCategory category)
        {
            return GetPossibleModuleIDs(category).Count;
        }

        public bool ValidateModuleID(ModulesCategory category, string moduleID)
        {
            return GetPossibleModuleIDs(category).Contains(moduleID);
        }

        /// <summary>
        /// The module chosen last in the category, or its first possible one when that is not
        /// offered (any more); empty when the category offers none.
        /// </summary>
        public string GetCurrentModuleID(ModulesCategory category)
        {
            Entry entry = Find(category);
            if (entry == null) return string.Empty;
            List<string> possibles = GetPossibleModuleIDs(entry);
            if (possibles.Contains(entry.CurrentModuleID)) return entry.CurrentModuleID;
            // Example: modules A and B with B current, and a line table that accepts only A. B is
            // not possible, so A is returned and the stored choice stays B.
            return possibles.FirstOrDefault() ?? string.Empty;
        }

        public void SetCurrentModuleID(ModulesCategory category, string moduleID)
        {
            Entry entry = Find(category);
            // Only modules that were added are accepted, whether or not the current line offers
            // them; unknown IDs are ignored.
            if (entry != null && entry.ModuleIDs.Contains(moduleID))
            {
                entry.CurrentModuleID = moduleID;
            }
        }

        /// <summary>
        /// The possible module after moduleID, going round to the first after the last.
        /// </summary>
        public string GetNextModuleID(ModulesCategory category, string moduleID)
        {
            List<string> possibles = GetPossibleModuleIDs(category);
            if (possibles.Count == 0) return moduleID;
            // IndexOf gives -1 for an ID that is not offered, so the result is then the first
            // module. Example: possibles A, B, C and moduleID C give index 2, plus one is 3, and 3
            // modulo 3 is 0, which yields A.
            return possibles[(possibles.IndexOf(moduleID) + 1) % possibles.Count];
        }

        /// <summary>
        /// Both values are only stored here; later queries filter against them, and no current
        /// choice is reset.
        /// </summary>
        public void SetLineNo(LineModuleTable.Line lineNo, LineModuleTable lineModuleTable)
        {
            _lineNo = lineNo;
            _lineModuleTable = lineModuleTable;
        }

        private List<string> GetPossibleModuleIDs(Entry entry)
        {
            // A copy is returned so that callers cannot change the stored list.
            if (_lineModuleTable == null) return new List<string>(entry.ModuleIDs);
            return entry.ModuleIDs.Where(id => _lineModuleTable.IsContained(_lineNo, id)).ToList();
        }

        private Entry Find(string categoryID)
        {
            return _entries.FirstOrDefault(one => one.ID == categoryID);
        }

        private Entry Find(ModulesCategory category)
        {
            if (category == null) return null;
            // Matching is left to the category's IsThis against each stored ID, and the first
            // match wins.
            return _entries.FirstOrDefault(one => category.IsThis(one.ID));
        }
    }
}
