/*
 * Static checks for the device names, signal names, signal units and signal factors entered in the
 * config pages. Each check returns whether the input is acceptable and fills an error message from
 * the localized resources, which stays empty on success. The unit and factor checks also return
 * the value to store. The factor helpers share one threshold table that picks how many decimals a
 * factor keeps, and that table is used both for rounding and for showing the allowed range.
 */
using System;
using System.Collections.Generic;

using Calvetix.ChromeleonGCDriver.ConfigUI.Properties;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    public class ValidationTools
    {
        public static readonly int DEVICENAMEMAXLENGTH = 24;

        public static readonly int SIGNALSUNITMAXLENGTH = 23;

        private const string CM68_FIXED_SPECTRUM_NAME = "3DFIELD";

        public static bool ValidateDeviceName(string s, out string errorMessage)
        {
            bool valid = true;
            errorMessage = String.Empty;

            // An empty or null name reports only the empty-name message, and the other rules are
            // skipped.
            if (string.IsNullOrEmpty(s))
            {
                errorMessage = Resources.DEVICENAME_ERROR_EMPTY;
                valid = false;
            }
            else
            {
                // Errors accumulate rather than stop: a 25-character name starting with a digit
                // gets both the length message and the first-character message, joined by a
                // newline.
                if (DEVICENAMEMAXLENGTH < s.Length)
                {
                    errorMessage = Resources.DEVICENAME_ERROR_LENGTH;
                    valid = false;
                }

                // The first character must be an ASCII letter, which is stricter than the loop
                // below: '_', '%' and digits pass the loop but fail here.
                var ch = s[0];
                if (ch < 'A' || ch > 'Z')
                {
                    if (ch < 'a' || ch > 'z')
                    {
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            errorMessage = errorMessage + "\n";
                        }
                        errorMessage = errorMessage + Resources.DEVICENAME_ERROR_1ST_CHAR;
                        valid = false;
                    }
                }

                foreach (var c in s)
                {
                    if (c < 'A' || c > 'Z')
                    {
                        if (c < 'a' || c > 'z')
                        {
                            if (c < '0' || c > '9')
                            {
                                // Allowed characters are ASCII letters, digits, '_' and '%'. The
                                // break adds the message once, however many bad characters appear.
                                if (!(c == '_' || c == '%'))
                                {
                                    if (!string.IsNullOrEmpty(errorMessage))
                                    {
                                        errorMessage = errorMessage + "\n";
                                    }
                                    errorMessage = errorMessage + Resources.DEVICENAME_ERROR_NOTAVAILABLECHARS;
                                    valid = false;

                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return valid;
        }


        public static bool ValidateDeviceName(string s, List<string> others, out string errorMessage)
        {
            bool valid = ValidateDeviceName(s, out errorMessage);
            if (valid)
            {
                // The duplicate test is case-insensitive through ToUpper, so "Pump" clashes with
                // "PUMP", and the duplicate message replaces any earlier text. The others list is
                // walked only when the name is otherwise valid.
                var upperName = s.ToUpper();
                foreach (var dev in others)
                {
                    var upperOther = dev.ToUpper();
                    if (upperName == upperOther)
                    {
                        valid = false;
                        errorMessage = Resources.SIGNALS_NAME_DUPLICATED;
                    }
                }
            }

            return valid;
        }


        public static bool ValidateSignalsName(string s, List<string> others, out string errorMessage)
        {
            bool valid = true;
            // Only the exact, case-sensitive "3DFIELD" skips the name rules, which would reject
            // its leading digit; "3dfield" still goes through them and fails. The duplicate check
            // below applies either way.
            if (s == CM68_FIXED_SPECTRUM_NAME)
            {
                errorMessage = String.Empty;
                valid = true;
            }
            else
            {
                valid = ValidateDeviceName(s, out errorMessage);
            }

            if (valid)
            {
                var upperName = s.ToUpper();
                foreach (var dev in others)
                {
                    var upperOther = dev.ToUpper();
                    if (upperName == upperOther)
                    {
                        valid = false;
                        errorMessage = Resources.SIGNALS_NAME_DUPLICATED;
                    }
                }
            }

            return valid;
        }


        public static bool ValidateSignalsUnit(string s, out string errorMessage, out object newValue)
        {
            bool valid = true;
            errorMessage = string.Empty;

            // Length is checked on the untrimmed text, so leading and trailing spaces count.
            if (SIGNALSUNITMAXLENGTH < s.Length)
            {
                errorMessage = Resources.SIGNALS_UNIT_ERROR_LENGTH;
                valid = false;
            }

            var trimed = s.Trim();
            if (string.IsNullOrEmpty(trimed))
            {
                // A whitespace-only unit is stored as empty; any other input is returned
                // untrimmed, even when it is too long.
                s = string.Empty;
            }
            newValue = s;

            return valid;
        }

        /// <summary>
        /// Entries must stay in ascending key order, because the first key not below the value
        /// picks the decimals: 0.5 keeps 3, 5 keeps 2, 50 keeps 1 and 500 keeps 0.
        /// </summary>
        public static readonly KeyValuePair<decimal, int>[] SIGNALFACTOR_DIGIT_DEF = new KeyValuePair<decimal, int>[]
            {
                new KeyValuePair<decimal, int>(1.0m, 3),
                new KeyValuePair<decimal, int>(10.0m, 2),
                new KeyValuePair<decimal, int>(100.0m, 1),
                new KeyValuePair<decimal, int>(1000.0m, 0)
            };



        private static readonly decimal SIGNALSFACTOR_RANGE_MIN = 0.001m;

        private static readonly decimal SIGNALSFACTOR_RANGE_MAX = 1000.0m;

        public static int GetSignalsFactorDigit(decimal val)
        {
            // Values above the last key fall through to the default of 0 decimals; values at or
            // below 1, including negatives, get 3.
            var resolution = 0;
            foreach (var kv in SIGNALFACTOR_DIGIT_DEF)
            {
                var key = kv.Key;
                if (val <= key)
                {
                    resolution = kv.Value;
                    break;
                }
            }

            return resolution;
        }

        public static string GetSignalsFactorString(decimal val)
        {
            var resolution = GetSignalsFactorDigit(val);
            // Formats with that many fixed decimals in the current culture; for example, 12.3456
            // gets 1 digit and becomes "12.3".
            var pattern = string.Format("F{0}", resolution);
            return val.ToString(pattern);
        }


        /// <summary>
        /// On success, newValue holds the rounded text, for example "1.2345" becomes "1.23". On
        /// failure it stays as the raw input.
        /// </summary>
        public static bool ValidateSignalsFactor(string s, out string errorMessage, out object newValue)
        {
            bool valid = true;
            errorMessage = string.Empty;
            newValue = s;

            var unsuitableError = Resources.UNSUITABLEVALUE;
            try
            {
                // Parsing uses the current culture; null or non-numeric text throws, and the
                // exception message becomes the error.
                var data = decimal.Parse(s);
                if (data < SIGNALSFACTOR_RANGE_MIN || SIGNALSFACTOR_RANGE_MAX < data)
                {
                    var range = string.Format("{0} - {1}",
                        GetSignalsFactorString(SIGNALSFACTOR_RANGE_MIN),
                        GetSignalsFactorString(SIGNALSFACTOR_RANGE_MAX));
                    // The range text is built with the same helpers, giving "0.001 - 1000" after
                    // the unsuitable-value message under a culture that uses a point.
                    unsuitableError = unsuitableError + "\n" + range;
                    valid = false;
                }
                else
                {
                    var resolution = GetSignalsFactorDigit(data);
                    // Rounding uses the digit count for the parsed value and rounds halves away
                    // from zero, so 0.0015 becomes 0.002. The string is then formatted from the
                    // rounded value, so 999.6 becomes 1000 and shows as "1000".
                    var val = decimal.Round(data, resolution, MidpointRounding.AwayFromZero);
                    newValue = GetSignalsFactorString(val);
                }
            }
            catch (Exception e)
            {
                unsuitableError = e.Message;
                valid = false;
            }

            if (!valid)
            {
                errorMessage = unsuitableError;
            }

            return valid;
        }
    }
}
