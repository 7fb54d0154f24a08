/*
 * Translates solenoid valve position names into internal integer codes and back, using one name
 * array and one value array per valve model, matched by index. Each Parse overload picks a pair of
 * arrays from the model, or from an int type code. It scans the names for an exact match and
 * returns the value at the same index. Each ToString overload scans the values and returns the
 * name at that index. Text or codes that match nothing fall back to entry 0 of the chosen pair.
 * Any edit must keep both arrays of a pair the same length and in the same order.
 */
using System;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// Valve value
    /// </summary>
    public class ValveValue
    {
        // Solenoid valves sorted according to Valve Type
        private static readonly string[] POSSIBLES_SV_FCV10AL =
            new string[]   
            {      
                 "A" , "B" , "C" , "D" 
            };

        // Solenoid valve values sorted by Valve Type
        private static readonly int[] POSSIBLES_SVVALUE_FCV10AL =
            new int[]   
            {      
                 1 , 2 , 3 , 4       
            };


        /// <summary>
        /// Possibly, a list of solenoid valves sorted by FCV11AL Valve Type
        /// </summary>
        private static readonly string[] POSSIBLES_SV_FCV11AL =
            new string[]   
            {      
                 "A-A-A" , "A-A-B" , "A-B-A" , "A-B-B" , "B-A-A" , "B-A-B" , "B-B-A" , "B-B-B" 
            };

        /// <summary>
        /// Paired by index with POSSIBLES_SV_FCV11AL: "A-B-B" at index 3 gives 23, and "B-B-B" at
        /// index 7 gives 123. Index 0 (value 0) is also the fallback for unmatched names.
        /// </summary>
        private static readonly int[] POSSIBLES_SVVALUE_FCV11AL =
            new int[]   
            {      
                 0 , 3 , 2 , 23 ,  1 , 13, 12 , 123
            };

        // Solenoid valves sorted according to Valve Type
        private static readonly string[] POSSIBLES_SV_FCV11ALS =
            new string[]   
            {      
                 "A" , "B"
            };

        // Solenoid valve values sorted by Valve Type
        private static readonly int[] POSSIBLES_SVVALUE_FCV11ALS =
            new int[]   
            {      
                 0 , 1 
            };

        // Solenoid valves sorted according to Valve Type
        private static readonly string[] POSSIBLES_SV_FCV15AL =
            new string[]   
            {      
                 "A(Off)" , "B(Off)" , "A(On)" , "B(On)"
            };

        // Solenoid valve values sorted by Valve Type
        private static readonly int[] POSSIBLES_SVVALUE_FCV15AL =
            new int[]   
            {      
                 0 , 1 , 3 , 13
            };

        // Solenoid valves sorted according to Valve Type
        private static readonly string[] POSSIBLES_SV_FCV7AL =
            new string[]   
            {      
                 "0" , "1"
            };

        // Solenoid valve values sorted by Valve Type
        private static readonly int[] POSSIBLES_SVVALUE_FCV7AL =
            new int[]   
            {      
                 0 , 1
            };

        // Solenoid valves sorted according to Valve Type
        private static readonly string[] POSSIBLES_SV_FCV130AL =
            new string[]   
            {      
                 "0" , "1", "2", "3"
            };

        // Solenoid valve values sorted by Valve Type
        private static readonly int[] POSSIBLES_SVVALUE_FCV130AL =
            new int[]   
            {      
                 0 , 1 , 2 , 3
            };

        // Solenoid valves sorted according to Valve Type
        private static readonly string[] POSSIBLES_SV_FCV200AL =
            new string[]   
            {      
                 "A" , "B", "C", "D"
            };

        // Solenoid valve values sorted by Valve Type
        private static readonly int[] POSSIBLES_SVVALUE_FCV200AL =
            new int[]   
            {      
                 1 , 2 , 3 , 4
            };

        // Solenoid valves sorted according to Valve Type
        private static readonly string[] POSSIBLES_SV_FCV230AL_2 =
            new string[]   
            {      
                 "0" , "1"
            };

        // Solenoid valve values sorted by Valve Type
        private static readonly int[] POSSIBLES_SVVALUE_FCV230AL_2 =
            new int[]   
            {      
                 0 , 1
            };


        // Solenoid valves sorted according to Valve Type
        private static readonly string[] POSSIBLES_SV_FCV230AL_4 =
            new string[]   
            {      
                 "0" , "1", "2", "3"
            };

        // Solenoid valve values sorted by Valve Type
        private static readonly int[] POSSIBLES_SVVALUE_FCV230AL_4 =
            new int[]   
            {      
                 0 , 1 , 2 , 3
            };


        /// <summary>
        /// Convert the set solenoid valve name value to an internal value
        /// </summary>
        /// <param name="fcvType">Solenoid valve type</param>
        /// <param name="value">Solenoid valve value</param>
        /// <returns></returns>
        public static int Parse(int fcvType, string value)
        {
            // This overload takes a bare type code: 1 selects the FCV11AL table with FCV15AL as a
            // second chance, and any other number selects only the FCV10AL table.
            string[] fcvNameList = null;
            string[] fcv15NameList = null;

            int[] fcvValueList = null;
            int[] fcv15ValueList = null;

            // FCV11AL
            if (fcvType == 1)
            {
                fcvNameList = POSSIBLES_SV_FCV11AL;
                fcvValueList = POSSIBLES_SVVALUE_FCV11AL;

                // Because of this second table, type 1 also accepts FCV15AL names. For example,
                // "A(On)" returns 3, which ToString(FCV11AL, 3) would render as "A-A-B". The two
                // name lists share no entries, so the FCV11AL match always wins when both could
                // apply.
                fcv15NameList = POSSIBLES_SV_FCV15AL;
                fcv15ValueList = POSSIBLES_SVVALUE_FCV15AL;
            }
            else
            {
                // fcv15NameList stays null on this path, so the second scan below is skipped.
                fcvNameList = POSSIBLES_SV_FCV10AL;
                fcvValueList = POSSIBLES_SVVALUE_FCV10AL;
            }

            // String == compares ordinally and case-sensitively, so "a" does not match "A" and
            // ends at the fallback.
            for (int i = 0; i < fcvNameList.Length; i++)
            {
                if (fcvNameList[i] == value)
                    return fcvValueList[i];
            }

            if (fcv15NameList != null)
            {
                for (int i = 0; i < fcv15NameList.Length; i++)
                {
                    if (fcv15NameList[i] == value)
                        return fcv15ValueList[i];
                }
            }

            // The fallback is the first value of the primary table: 0 for type 1 and 1 otherwise.
            // For example, Parse(0, "E") returns 1.
            return fcvValueList[0];
        }

        /// <summary>
        /// Convert the set solenoid valve name value to an internal value
        /// </summary>
        /// <param name="valveType">Solenoid valve type</param>
        /// <param name="value">Solenoid valve value</param>
        /// <returns></returns>
        public static int Parse(EnumSolenoidValveModel valveType, string value)
        {
            string[] namelist = null;
            int[] valuelist = null;

            // Several models share a table: None, LPGEUnit, FCV10AL and FCV10ALvp use the FCV10AL
            // pair, and RSV30A uses the FCV11ALS pair. Only the listed models set the arrays; the
            // default branch leaves both null.
            switch (valveType)
            {
                case EnumSolenoidValveModel.None:
                case EnumSolenoidValveModel.LPGEUnit:
                case EnumSolenoidValveModel.FCV10AL:
                case EnumSolenoidValveModel.FCV10ALvp:
                    namelist = POSSIBLES_SV_FCV10AL;
                    valuelist = POSSIBLES_SVVALUE_FCV10AL;
                    break;
                case EnumSolenoidValveModel.FCV11AL:
                    namelist = POSSIBLES_SV_FCV11AL;
                    valuelist = POSSIBLES_SVVALUE_FCV11AL;
                    break;
                case EnumSolenoidValveModel.FCV11ALS:
                case EnumSolenoidValveModel.RSV30A:
                    namelist = POSSIBLES_SV_FCV11ALS;
                    valuelist = POSSIBLES_SVVALUE_FCV11ALS;
                    break;
                case EnumSolenoidValveModel.FCV15AL:
                    namelist = POSSIBLES_SV_FCV15AL;
                    valuelist = POSSIBLES_SVVALUE_FCV15AL;
                    break;
                case EnumSolenoidValveModel.FCV7AL:
                    namelist = POSSIBLES_SV_FCV7AL;
                    valuelist = POSSIBLES_SVVALUE_FCV7AL;
                    break;
                case EnumSolenoidValveModel.FCV130AL:
                    namelist = POSSIBLES_SV_FCV130AL;
                    valuelist = POSSIBLES_SVVALUE_FCV130AL;
                    break;
                case EnumSolenoidValveModel.FCV200AL:
                    namelist = POSSIBLES_SV_FCV200AL;
                    valuelist = POSSIBLES_SVVALUE_FCV200AL;
                    break;
                case EnumSolenoidValveModel.FCV230AL_2:
                    namelist = POSSIBLES_SV_FCV230AL_2;
                    valuelist = POSSIBLES_SVVALUE_FCV230AL_2;
                    break;
                case EnumSolenoidValveModel.FCV230AL_4:
                    namelist = POSSIBLES_SV_FCV230AL_4;
                    valuelist = POSSIBLES_SVVALUE_FCV230AL_4;
                    break;
                default:
                    break;
            }

            // First exact name match wins; for FCV15AL, "B(On)" is found at index 3 and returns
            // 13.
            for (int i = 0; i < namelist.Length; i++)
            {
                if (namelist[i] == value)
                    return valuelist[i];
            }

            // An unmatched name returns entry 0, so FCV200AL with "E" gives 1 and FCV7AL with "x"
            // gives 0.
            return valuelist[0];
        }

        /// <summary>
        /// Convert the set solenoid valve name value to an internal value
        /// </summary>
        /// <param name="valveType">Solenoid valve type</param>
        /// <param name="value">Solenoid valve value</param>
        /// <returns></returns>
        public static int Parse(EnumSubconSolenoidValveModel valveType, string value)
        {
            string[] namelist = null;
            int[] valuelist = null;

            // This SubController overload covers fewer models but reuses the same tables, so a
            // shared model parses alike in both overloads. For example, FCV11ALS with "B" gives 1
            // either way.
            switch (valveType)
            {
                case EnumSubconSolenoidValveModel.None:
                case EnumSubconSolenoidValveModel.FCV10AL:
                case EnumSubconSolenoidValveModel.FCV10ALvp:
                    namelist = POSSIBLES_SV_FCV10AL;
                    valuelist = POSSIBLES_SVVALUE_FCV10AL;
                    break;
                case EnumSubconSolenoidValveModel.FCV11AL:
                    namelist = POSSIBLES_SV_FCV11AL;
                    valuelist = POSSIBLES_SVVALUE_FCV11AL;
                    break;
                case EnumSubconSolenoidValveModel.FCV11ALS:
                    namelist = POSSIBLES_SV_FCV11ALS;
                    valuelist = POSSIBLES_SVVALUE_FCV11ALS;
                    break;
                case EnumSubconSolenoidValveModel.FCV15AL:
                    namelist = POSSIBLES_SV_FCV15AL;
                    valuelist = POSSIBLES_SVVALUE_FCV15AL;
                    break;
                default:
                    break;
            }

            for (int i = 0; i < namelist.Length; i++)
            {
                if (namelist[i] == value)
                    return valuelist[i];
            }

            // An unmatched name returns the first value, for example 0 for FCV11AL or FCV15AL.
            return valuelist[0];
        }

        /// <summary>
        /// Convert an internal solenoid valve value to a string
        /// </summary>
        /// <param name="valveType">Solenoid valve type</param>
        /// <param name="value">Solenoid valve value</param>
        /// <returns></returns>
        public static string ToString(EnumSolenoidValveModel valveType, int value)
        {
            string[] namelist = null;
            int[] valuelist = null;

            // This mirrors the Parse(EnumSolenoidValveModel, string) table choice exactly. No
            // value array repeats a value, so ToString of a Parse result gives back any name that
            // appears in the table.
            switch (valveType)
            {
                case EnumSolenoidValveModel.None:
                case EnumSolenoidValveModel.LPGEUnit:
                case EnumSolenoidValveModel.FCV10AL:
                case EnumSolenoidValveModel.FCV10ALvp:
                    namelist = POSSIBLES_SV_FCV10AL;
                    valuelist = POSSIBLES_SVVALUE_FCV10AL;
                    break;
                case EnumSolenoidValveModel.FCV11AL:
                    namelist = POSSIBLES_SV_FCV11AL;
                    valuelist = POSSIBLES_SVVALUE_FCV11AL;
                    break;
                case EnumSolenoidValveModel.FCV11ALS:
                case EnumSolenoidValveModel.RSV30A:
                    namelist = POSSIBLES_SV_FCV11ALS;
                    valuelist = POSSIBLES_SVVALUE_FCV11ALS;
                    break;
                case EnumSolenoidValveModel.FCV15AL:
                    namelist = POSSIBLES_SV_FCV15AL;
                    valuelist = POSSIBLES_SVVALUE_FCV15AL;
                    break;
                case EnumSolenoidValveModel.FCV7AL:
                    namelist = POSSIBLES_SV_FCV7AL;
                    valuelist = POSSIBLES_SVVALUE_FCV7AL;
                    break;
                case EnumSolenoidValveModel.FCV130AL:
                    namelist = POSSIBLES_SV_FCV130AL;
                    valuelist = POSSIBLES_SVVALUE_FCV130AL;
                    break;
                case EnumSolenoidValveModel.FCV200AL:
                    namelist = POSSIBLES_SV_FCV200AL;
                    valuelist = POSSIBLES_SVVALUE_FCV200AL;
                    break;
                case EnumSolenoidValveModel.FCV230AL_2:
                    namelist = POSSIBLES_SV_FCV230AL_2;
                    valuelist = POSSIBLES_SVVALUE_FCV230AL_2;
                    break;
                case EnumSolenoidValveModel.FCV230AL_4:
                    namelist = POSSIBLES_SV_FCV230AL_4;
                    valuelist = POSSIBLES_SVVALUE_FCV230AL_4;
                    break;
                default:
                    break;
            }

            // This is a reverse lookup by code: for FCV11AL, value 12 sits at index 6 and returns
            // "B-B-A".
            for (int i = 0; i < namelist.Length; i++)
            {
                if (valuelist[i] == value)
                    return namelist[i];
            }

            // An unknown code returns the first name. FCV10AL with 0 gives "A", because its codes
            // run from 1 to 4.
            return namelist[0];
        }

        /// <summary>
        /// Convert an internal solenoid valve value to a string
        /// </summary>
        /// <param name="valveType">Solenoid valve type</param>
        /// <param name="value">Solenoid valve value</param>
        /// <returns></returns>
        public static string ToString(EnumSubconSolenoidValveModel valveType, int value)
        {
            string[] namelist = null;
            int[] valuelist = null;

            // The table choice matches Parse(EnumSubconSolenoidValveModel, string), so names and
            // codes round-trip for these models.
            switch (valveType)
            {
                case EnumSubconSolenoidValveModel.None:
                case EnumSubconSolenoidValveModel.FCV10AL:
                case EnumSubconSolenoidValveModel.FCV10ALvp:
                    namelist = POSSIBLES_SV_FCV10AL;
                    valuelist = POSSIBLES_SVVALUE_FCV10AL;
                    break;
                case EnumSubconSolenoidValveModel.FCV11AL:
                    namelist = POSSIBLES_SV_FCV11AL;
                    valuelist = POSSIBLES_SVVALUE_FCV11AL;
                    break;
                case EnumSubconSolenoidValveModel.FCV11ALS:
                    namelist = POSSIBLES_SV_FCV11ALS;
                    valuelist = POSSIBLES_SVVALUE_FCV11ALS;
                    break;
                case EnumSubconSolenoidValveModel.FCV15AL:
                    namelist = POSSIBLES_SV_FCV15AL;
                    valuelist = POSSIBLES_SVVALUE_FCV15AL;
                    break;
                default:
                    break;
            }

            for (int i = 0; i < namelist.Length; i++)
            {
                if (valuelist[i] == value)
                    return namelist[i];
            }

            // A code not in the chosen table returns the first name, for example "A" for FCV11ALS
            // with 5.
            return namelist[0];
        }
    }
}
