using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GCUIControl.TileStatusUI
{
    /// <summary>
    /// A module category holds the internal value and the module ID to display name table of that category
    /// </summary>
    public class ModulesCategory
    {
        private string _internalValue = string.Empty;

        private System.Collections.Generic.Dictionary<string, string> _moduleIDDisplayNametable = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// Create a empty module category <seealso cref="IsValid"/>
        /// </summary>
        public ModulesCategory()
        {
        }

        /// <summary>
        /// Create a category populated with the specified internal value and display name table
        /// </summary>
        /// <param name="internalValue"></param>
        /// <param name="moduleIDDisplayNametable"></param>
        public ModulesCategory(string internalValue, System.Collections.Generic.Dictionary<string, string> moduleIDDisplayNametable)
        {
            // Each entry is copied, so later changes to the caller's dictionary do not reach this
            // category. A null table throws here, before the internal value is set.
            foreach (System.Collections.Generic.KeyValuePair<string, string> vPair in moduleIDDisplayNametable)
            {
                _moduleIDDisplayNametable.Add(vPair.Key, vPair.Value);
            }
            _internalValue = internalValue;
        }

        /// <summary>
        /// Returns the module ID to display name table
        /// </summary>
        /// <returns></returns>
        internal System.Collections.Generic.Dictionary<string, string> GetModuleIDDisplayNametable()
        {
            // This returns the live table, not a copy. Changes made by internal callers alter this
            // category.
            return _moduleIDDisplayNametable;
        }

        /// <summary>
        /// Combine two categories of the same type to create a new one
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public ModulesCategory CreateMerged(ModulesCategory target)
        {
            System.Collections.Generic.Dictionary<string, string> vTempTable = new System.Collections.Generic.Dictionary<string, string>();
            foreach (System.Collections.Generic.KeyValuePair<string, string> vPair in _moduleIDDisplayNametable)
            {
                vTempTable.Add(vPair.Key, vPair.Value);
            }

            // Entries already present in this category take precedence. If both tables hold the
            // same module ID, the display name from this category is kept and the target's is
            // dropped.
            foreach (System.Collections.Generic.KeyValuePair<string, string> vPair in target.GetModuleIDDisplayNametable())
            {
                if (!vTempTable.ContainsKey(vPair.Key))
                {
                    vTempTable.Add(vPair.Key, vPair.Value);
                }
            }

            // The merged category keeps this category's internal value. The target's internal
            // value is never checked against it.
            return new ModulesCategory(_internalValue, vTempTable);
        }

        /// <summary>
        /// Returns true if the internal value is set
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // A category built with the parameterless constructor is invalid until it has a
            // non-empty internal value.
            if (string.IsNullOrEmpty(_internalValue))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Check if this module has the same internal name as the one provided
        /// </summary>
        /// <param name="internalValue"></param>
        /// <returns></returns>
        public bool IsThis(string internalValue)
        {
            if (_internalValue == internalValue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if the provided module's internal name is the same as this one
        /// </summary>
        /// <param name="moduleCategory"></param>
        /// <returns></returns>
        public bool AreSame(ModulesCategory moduleCategory)
        {
            // This compares the internal values only. Two categories with different display name
            // tables still count as the same.
            return moduleCategory.IsThis(_internalValue);
        }

        /// <summary>
        /// Returns this module's GUI friendly name
        /// </summary>
        /// <returns></returns>
        public string GetDisplayName(string moduleID)
        {
            // An empty table gives an empty string for every module ID, including null.
            if (_moduleIDDisplayNametable.Values.Count() <= 0)
            {
                return string.Empty;
            }
            else if (moduleID == null || !_moduleIDDisplayNametable.ContainsKey(moduleID))
            {
                // The fallback is the first display name in the table's enumeration order, not the
                // value of any particular key. A display name stored as null also falls through to
                // an empty string below.
                string firstKey = _moduleIDDisplayNametable.Values.FirstOrDefault();
                if (firstKey == null)
                {
                    return string.Empty;
                }
                else
                {
                    return firstKey;
                }
            }
            else
            {
                return _moduleIDDisplayNametable[moduleID];
            }
        }
    }
}
