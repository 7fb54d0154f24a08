using System;
using System.Collections.Generic;

using Prop = Calvetix.ChromeleonLCDriver.ConfigurationUI.Properties.Resources;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    public class ValidationTools
    {
        /// <summary>
        /// Specify the source and the others checked the validation for the device name.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="others"></param>
        /// <returns></returns>
        public static bool ValidateDeviceName(string source,
            List<string> others,
            out string errorMessage)
        {
            // to validate the device name form.
            if (!ValidateDeviceName(source, out errorMessage))
            {
                return false;
            }

            // Matching ignores case, so "Pump1" and "PUMP1" count as the same name; the name is
            // also a duplicate if others holds it, so callers pass the names excluding the one
            // being edited.
            string target = source.ToUpper();
            foreach (string val in others)
            {
                string valUpper = val.ToUpper();
                if (target == valUpper)
                {
                    errorMessage = Prop.DEVICE_NAME_DUPLICATED;
                    return false;
                }
            }

            // Reached only when the format check passed and no other name matched.
            errorMessage = "";
            return true;
        }

        /// <summary>
        /// to validate the device name form.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool ValidateDeviceName(string s, out string errorMessage)
        {
            bool isOK = true;
            errorMessage = string.Empty;

            // Check Empty
            if (string.IsNullOrEmpty(s))
            {
                errorMessage = Prop.DEVICENAME_ERROR_EMPTY;
                isOK = false;
            }
            else
            {
                // Check Length
                if (DEVICENAMEMAXLENGTH < s.Length)
                {
                    errorMessage = Prop.DEVICENAME_ERROR_LENGTH;
                    isOK = false;
                }

                // Check 1st Char
                char firstChar = s[0];
                // The first-letter rule runs even after a length error, so both messages can be
                // joined by a newline in one errorMessage.
                if (!((('A' <= firstChar) && (firstChar <= 'Z'))
                    || (('a' <= firstChar) && (firstChar <= 'z'))))
                {
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        errorMessage += "\n";
                    }
                    errorMessage += Prop.DEVICENAME_ERROR_1ST_CHAR;
                    isOK = false;
                }

                // Check each char
                foreach (char c in s)
                {
                    // Allowed characters are ASCII letters, digits, underscore and percent; the
                    // loop stops at the first bad character so that message is added at most once.
                    if (!((('A' <= c) && (c <= 'Z'))
                        || (('a' <= c) && (c <= 'z'))
                        || (('0' <= c) && (c <= '9'))
                        || ((('_' == c) || ('%' == c)))))
                    {
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            errorMessage += "\n";
                        }
                        errorMessage += Prop.DEVICENAME_ERROR_NOTAVAILABLECHARS;
                        isOK = false;
                        break;
                    }
                }
            }

            return isOK;
        }

        /// <summary>
        /// to validate the signal name form. 
        /// </summary>
        /// <param name="s"></param>
        /// <param name="others"></param>
        /// <returns></returns>
        public static bool ValidateSignalsName(string s,
            List<string> others,
            out string errorMessage)
        {
            bool isOK = true;
            errorMessage = string.Empty;

            // Check DeviceName format
            isOK = ValidateDeviceName(s, out errorMessage);
            if (isOK)
            {
                // Check Duplicated
                string target = s.ToUpper();
                foreach (string val in others)
                {
                    string valUpper = val.ToUpper();
                    if (target == valUpper)
                    {
                        isOK = false;
                        errorMessage = Prop.SIGNALS_NAME_DUPLICATED;
                        break;
                    }
                }
            }
            return isOK;
        }

        /// <summary>
        /// to validate the signal unit form. 
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool ValidateSignalsUnit(string s,
            out string errorMessage,
            out object newValue)
        {
            bool isOK = true;
            errorMessage = string.Empty;

            // Check Length
            if (SIGNALSUNITMAXLENGTH < s.Length)
            {
                errorMessage = Prop.SIGNALS_UNIT_ERROR_LENGTH;
                isOK = false;
            }

            // null or whitespace only -> empty
            if (string.IsNullOrEmpty(s.Trim()))
            {
                s = string.Empty;
            }

            newValue = s;
            return isOK;
        }

        /// <summary>
        /// Returns the decimal places for the first table entry whose bound is at least val, for
        /// example 0.5 gives 3, 5 gives 2, 50 gives 1 and 500 gives 0; values above 1000 give 0.
        /// </summary>
        public static int GetSignalsFactorDigit(decimal val)
        {
            int digitCount = 0;            
            foreach (var item in SIGNALFACTOR_DIGIT_DEF)
            {
                decimal decEnd = item.Key;
                if (val <= decEnd)
                {
                    digitCount = item.Value;
                    break;
                }
            }

            return digitCount;
        }

        public static string GetSignalsFactorString(decimal val)
        {
            int digit = GetSignalsFactorDigit(val);
            string fmt = string.Format("F{0}",digit);
            return val.ToString(fmt);
        }

        /// <summary>
        /// to validate the signal factor form. 
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool ValidateSignalsFactor(string s,
            out string errorMessage,
            out object newValue)
        {
            bool isOK = true;
            errorMessage = string.Empty;

            // Set Default
            newValue = s;
            string errMsg_UnsuitableValue = Prop.UNSUITABLEVALUE;
            try
            {
                decimal factor = decimal.Parse(s);

                // range
                if ((factor < SIGNALSFACTOR_RANGE_MIN) || (SIGNALSFACTOR_RANGE_MAX < factor))
                {
                    // Builds the accepted range text from the same formatting, giving "0.001 -
                    // 1000".
                    string rangeText = string.Format("{0} - {1}",
                        GetSignalsFactorString(SIGNALSFACTOR_RANGE_MIN),
                        GetSignalsFactorString(SIGNALSFACTOR_RANGE_MAX));
                    errMsg_UnsuitableValue += "\n" + rangeText;
                    isOK = false;
                }
                else
                {
                    // The value is rounded to the digits of its own band and then formatted again,
                    // for example 12.345 becomes 12.3 and 0.12345 becomes 0.123.
                    int digit = GetSignalsFactorDigit(factor);

                    // Round
                    decimal roundedFactor = decimal.Round(factor, digit, MidpointRounding.AwayFromZero);

                    // Format
                    string factorText = GetSignalsFactorString(roundedFactor);

                    newValue = factorText;
                }
            }
            catch (Exception ex)
            {
                // A parse failure such as empty text, letters or overflow replaces the message
                // with the exception text; newValue then keeps the raw input.
                errMsg_UnsuitableValue = ex.Message;
                isOK = false;
            }

            if (!isOK)
            {
                errorMessage = errMsg_UnsuitableValue;
            }

            return isOK;
        }

        /// <summary>
        /// The max length of the text that a device name may store.
        /// </summary>
        public static readonly int DEVICENAMEMAXLENGTH = 24;

        /// <summary>
        /// The max length of the text that a signal unit may store.
        /// </summary>
        public static readonly int SIGNALSUNITMAXLENGTH = 23;

        /// <summary>
        /// The min value of the range accepted by a signal factor.
        /// </summary>
        private static readonly decimal SIGNALSFACTOR_RANGE_MIN = 0.001M;

        /// <summary>
        /// The max value of the range accepted by a signal factor.
        /// </summary>
        private static readonly decimal SIGNALSFACTOR_RANGE_MAX = 1000.0M;

        /// <summary>
        /// Entries must stay in ascending order of bound, because the lookup takes the first bound
        /// that is not exceeded.
        /// </summary>
        public static readonly KeyValuePair<decimal,int>[] SIGNALFACTOR_DIGIT_DEF = {
            new KeyValuePair<decimal,int>(1.0M,3),
            new KeyValuePair<decimal,int>(10.0M,2),
            new KeyValuePair<decimal,int>(100.0M,1),
            new KeyValuePair<decimal,int>(SIGNALSFACTOR_RANGE_MAX, 0)
        };
    }
}
