/*
 * Translates module IDs into display names taken from resource strings. The map covers the
 * integrated LC models and their Plus variants, the LC2030 pump, oven, sampler, UV, PDA and
 * controller modules, and the FLD and RID detectors. An unknown ID passes through unchanged, and a
 * null or empty ID becomes an empty string. The two-argument form also swaps the display name
 * HPLC_System for a controller name supplied by the caller. ConverterSignalSettings builds its
 * signal-name prefixes from the one-argument form.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.LCiSeries.Configuration.Properties;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
    public class DeviceNameFilter
    {
        /// <summary>
        /// The map is static and shared by all callers. Keys use the default case-sensitive
        /// comparer, so lowercase IDs are treated as unknown. The values are read from the
        /// resources once, when the type is first initialized, so later culture changes do not
        /// alter them.
        /// </summary>
        private static Dictionary<string, string> _nameFilter = new Dictionary<string, string>()
                                                                {
                                                                    { "LC2030", Resources.Resource_LC2030},
                                                                    { "LC2030C", Resources.Resource_LC2030C},
                                                                    { "LC2030C3D", Resources.Resource_LC2030C3D},
                                                                    { "LC2030CLT", Resources.Resource_LC2030CLT},
                                                                    { "LC2040C", Resources.Resource_LC2040C },
                                                                    { "LC2040C3D", Resources.Resource_LC2040C3D},
                                                                    { "LC2040CLT", Resources.Resource_LC2040CLT},
                                                                    { "LC2040CMT", Resources.Resource_LC2040CMT},
                                                                    { "LC2040C3DMT", Resources.Resource_LC2040C3DMT },
                                                                    {"LC2030_QGE",Resources.Resource_QGE},
                                                                    {"LC2030_CTO",Resources.Resource_Oven},
                                                                    {"LC2030_SIL",Resources.Resource_Sampler},
                                                                    {"LC2030_UVD", Resources.Resource_UVD},
                                                                    {"LC2030_PDA", Resources.Resource_PDA},
                                                                    {"FLD",Resources.Resource_FLD},
                                                                    {"RID",Resources.Resource_RID},
                                                                    {"LC2030_CTR",Resources.Resource_Syscon},
                                                                    { "LC2030Plus", Resources.Resource_LC2030Plus},
                                                                    { "LC2030CPlus", Resources.Resource_LC2030CPlus},
                                                                    { "LC2030C3DPlus", Resources.Resource_LC2030C3DPlus},
                                                                    { "LC2030CLTPlus", Resources.Resource_LC2030CLTPlus},
                                                                    { "LC2040CPlus", Resources.Resource_LC2040CPlus},
                                                                    { "LC2040C3DPlus", Resources.Resource_LC2040C3DPlus},
                                                                    { "LC2040CLTPlus", Resources.Resource_LC2040CLTPlus},
                                                                    { "LC2040CMTPlus", Resources.Resource_LC2040CMTPlus},
                                                                    { "LC2040C3DMTPlus", Resources.Resource_LC2040C3DMTPlus }

                                                                };

        /// <summary>
        /// Example: an ID missing from the map, such as XYZ, is returned as XYZ; null or an empty
        /// string returns an empty string.
        /// </summary>
        public static string Filter(string moduleID)
        {
            if (string.IsNullOrEmpty(moduleID))
            {
                return "";
            }

            var filteredName = moduleID;

            if (_nameFilter.ContainsKey(moduleID))
            {
                filteredName = _nameFilter[moduleID];
            }

            return filteredName;
        }

        /// <summary>
        /// Works like the one-argument form, except that a resulting name equal to HPLC_System is
        /// replaced by controlerName. When controlerName is null or empty, that swap is skipped and
        /// HPLC_System can be returned.
        /// </summary>
        public static string Filter(string moduleID, string controlerName)
        {
            if (string.IsNullOrEmpty(moduleID))
            {
                return "";
            }

            if (string.IsNullOrEmpty(controlerName))
            {
                return Filter(moduleID);
            }
            
            var filteredName = moduleID;

            if (_nameFilter.ContainsKey(moduleID))
            {
                filteredName = _nameFilter[moduleID];
            }

            // The comparison happens after the lookup, so the swap applies both to a mapped
            // resource value and to a module ID that was passed through unchanged.
            if (filteredName == "HPLC_System")
            {
                filteredName = controlerName;
            }

            return filteredName;
        }
    }
}
