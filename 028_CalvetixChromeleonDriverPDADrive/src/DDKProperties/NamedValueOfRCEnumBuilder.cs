/*
 * Supplies fixed label-to-integer tables for DDK integer properties, keyed by the exact DDK
 * property name. IsAvailable answers whether a name has a table, and AddNamedValues copies that
 * table into an ITypeInt and then limits the type to those labels. Names without a table are left
 * alone, so callers can pass any integer type to AddNamedValues and only the listed properties
 * change.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    /// <summary>
    /// Static-only helper; the table is built once and this code never changes it afterwards.
    /// </summary>
    internal class NamedValueOfRCEnumBuilder
    {
        private static readonly Dictionary<string, Dictionary<string, int>> _propertyNamedValues = new Dictionary<string, Dictionary<string, int>>()
            {
                {
                    "SlitWidth",
                    new Dictionary<string, int>()
                    {
                        {"1nm", 1},
                        {"8nm", 2}
                    }
                },
                {
                    "@Signal#Signal1.ChromatogramType",
                    new Dictionary<string, int>()
                    {
                        {"Absorbance", 0},
                        {"MaxPlot", 1},
                        {"Average", 2}
                    }
                },
                {
                    "@Signal#Signal2.ChromatogramType",
                    new Dictionary<string, int>()
                    {
                        {"Absorbance", 0},
                        {"MaxPlot", 1},
                        {"Average", 2}
                    }
                },
                {
                    "@Signal#Signal3.ChromatogramType",
                    new Dictionary<string, int>()
                    {
                        {"Absorbance", 0},
                        {"MaxPlot", 1},
                        {"Average", 2}
                    }
                },
                {
                    "@Signal#Signal4.ChromatogramType",
                    new Dictionary<string, int>()
                    {
                        {"Absorbance", 0},
                        {"MaxPlot", 1},
                        {"Average", 2}
                    }
                },
                {
                    "@Signal#Signal5.ChromatogramType",
                    new Dictionary<string, int>()
                    {
                        {"Absorbance", 0},
                        {"MaxPlot", 1},
                        {"Average", 2}
                    }
                },
                {
                    "@Signal#Signal6.ChromatogramType",
                    new Dictionary<string, int>()
                    {
                        {"Absorbance", 0},
                        {"MaxPlot", 1},
                        {"Average", 2}
                    }
                },
                {
                    "@Signal#Signal7.ChromatogramType",
                    new Dictionary<string, int>()
                    {
                        {"Absorbance", 0},
                        {"MaxPlot", 1},
                        {"Average", 2}
                    }
                },
                {
                    "@Signal#Signal8.ChromatogramType",
                    new Dictionary<string, int>()
                    {
                        {"Absorbance", 0},
                        {"MaxPlot", 1},
                        {"Average", 2}
                    }
                },
                {
                    "Analog_1.ChromatogramType",
                    new Dictionary<string, int>()
                    {
                        {"Absorbance", 0},
                        {"MaxPlot", 1},
                        {"Average", 2}
                    }
                },
                {
                    "Analog_2.ChromatogramType",
                    new Dictionary<string, int>()
                    {
                        {"Absorbance", 0},
                        {"MaxPlot", 1},
                        {"Average", 2}
                    }
                },
                {
                    "Analog_3.ChromatogramType",
                    new Dictionary<string, int>()
                    {
                        {"Absorbance", 0},
                        {"MaxPlot", 1},
                        {"Average", 2}
                    }
                },
                {
                    "Analog_4.ChromatogramType",
                    new Dictionary<string, int>()
                    {
                        {"Absorbance", 0},
                        {"MaxPlot", 1},
                        {"Average", 2}
                    }
                },
                {
                    "Analog_1.OutputRange",
                    new Dictionary<string, int>()
                    {
                        {"0p5AU_V", 1},
                        {"1AU_V", 2},
                        {"2AU_V", 3},
                        {"4AU_V", 4},
                        {"1p25AU_V", 5},
                        {"2p5AU_V", 6}
                    }
                },
                {
                    "Analog_2.OutputRange",
                    new Dictionary<string, int>()
                    {
                        {"0p5AU_V", 1},
                        {"1AU_V", 2},
                        {"2AU_V", 3},
                        {"4AU_V", 4},
                        {"1p25AU_V", 5},
                        {"2p5AU_V", 6}
                    }
                },
                {
                    "Analog_3.OutputRange",
                    new Dictionary<string, int>()
                    {
                        {"0p5AU_V", 1},
                        {"1AU_V", 2},
                        {"2AU_V", 3},
                        {"4AU_V", 4},
                        {"1p25AU_V", 5},
                        {"2p5AU_V", 6}
                    }
                },
                {
                    "Analog_4.OutputRange",
                    new Dictionary<string, int>()
                    {
                        {"0p5AU_V", 1},
                        {"1AU_V", 2},
                        {"2AU_V", 3},
                        {"4AU_V", 4},
                        {"1p25AU_V", 5},
                        {"2p5AU_V", 6}
                    }
                }
            };

        /// <summary>
        /// Lookup uses the default, case-sensitive string comparer, so "Analog_1.OutputRange"
        /// matches but "analog_1.outputrange" does not.
        /// </summary>
        public static bool IsAvailable(string ddkName)
        {
            return _propertyNamedValues.ContainsKey(ddkName);
        }

        /// <summary>
        /// Unknown names return early without touching the type, including its NamedValuesOnly
        /// flag; for a known name, e.g. "SlitWidth", the labels "1nm"→1 and "8nm"→2 are added and
        /// the type is then restricted to them.
        /// </summary>
        public static void AddNamedValues(string ddkName, ITypeInt intType)
        {
            if (!IsAvailable(ddkName))
            {
                return;
            }

            // The indexer cannot throw here because the name was checked above; Dictionary does
            // not promise an enumeration order, so the order in which labels are added isn't fixed
            // by contract.
            foreach (var pair in _propertyNamedValues[ddkName])
            {
                intType.AddNamedValue(pair.Key, pair.Value);
            }

            // From here on the type accepts only the labels just added, whatever numeric range it
            // was created with; e.g. an OutputRange type accepts 1..6 only through its six labels.
            intType.NamedValuesOnly = true;
        }
    }
}
