/*
 * Static checks for device names, signal names, signal units and signal correction factors on the
 * configuration screen. Each returns true when the input is acceptable and otherwise passes back
 * an error message built from resource strings. Signal name checking reuses the device name rules.
 * The factor check uses the digit table both to choose how many decimals to round to and to format
 * values, so larger factors get fewer decimals within the range 0.001 to 1000.
 */
using System;
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI.Properties;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    public class ValidationTools
    {
        /// <summary>
        /// 装置名の最大長
        /// </summary>
        public static readonly int DEVICENAMEMAXLENGTH = 24;

        /// <summary>
        /// 信号の単位の最大長
        /// </summary>
        public static readonly int SIGNALSUNITMAXLENGTH = 23;

        /// <summary>
        /// 信号の補正係数入力可能な最小値
        /// </summary>
        private static readonly decimal SIGNALSFACTOR_RANGE_MIN
            = new decimal(1, 0, 0, false, 3);

        /// <summary>
        /// 信号の補正係数入力可能な最大値
        /// </summary>
        private static readonly decimal SIGNALSFACTOR_RANGE_MAX
            = new decimal(10000, 0, 0, false, 1);

        /// <summary>
        /// 信号の補正係数入力時の有効桁数定義
        /// </summary>
        public static readonly KeyValuePair<decimal, int>[] SIGNALFACTOR_DIGIT_DEF = new KeyValuePair<decimal, int>[] {
            new KeyValuePair<decimal, int>(new decimal(10, 0, 0, false, 1), 3),
            new KeyValuePair<decimal, int>(new decimal(100, 0, 0, false, 1), 2),
            new KeyValuePair<decimal, int>(new decimal(1000, 0, 0, false, 1), 1),
            new KeyValuePair<decimal, int>(SIGNALSFACTOR_RANGE_MAX, 0)
        };

        /// <summary>
        /// CM68の画時スペクトル名
        /// </summary>
        private const string CM68_FIXED_SPECTRUM_NAME = "3DFIELD";

        /// <summary>
        /// 指定された文字列が装置名に使用可能な文字の組み合わせであるかを検証する
        /// </summary>
        /// <param name="s">指定文字列</param>
        /// <param name="errorMessage">エラーメッセージ</param>
        /// <returns>検証結果</returns>
        public static bool ValidateDeviceName(string s, out string errorMessage)
        {
            bool ret = true;
            errorMessage = string.Empty;

            // An empty or null name gets only the empty error, because the other rules read s[0]
            // and need at least one character.
            if (string.IsNullOrEmpty(s))
            {
                errorMessage = Resources.DEVICENAME_ERROR_EMPTY;
                ret = false;
            }
            else
            {
                // A name that is too long does not stop the checks: the first-character and
                // character-set errors below are appended after this one, separated by newlines.
                if (DEVICENAMEMAXLENGTH < s.Length)
                {
                    errorMessage = Resources.DEVICENAME_ERROR_LENGTH;
                    ret = false;
                }

                char firstChar = s[0];
                if (('A' > firstChar || 'Z' < firstChar) &&
                    ('a' > firstChar || 'z' < firstChar))
                {
                    if (!string.IsNullOrEmpty(errorMessage)) errorMessage += "\n";
                    errorMessage += Resources.DEVICENAME_ERROR_1ST_CHAR;
                    ret = false;
                }

                // Only ASCII letters, digits, '_' and '%' are accepted. The loop stops at the
                // first other character, so its message is added once. For "1ab-c" the result
                // holds the first-character error, a newline, then the invalid-character error.
                foreach (char c in s)
                {
                    if (('A' > c || 'Z' < c) &&
                        ('a' > c || 'z' < c) &&
                        ('0' > c || '9' < c) &&
                        ('_' != c && '%' != c))
                    {
                        if (!string.IsNullOrEmpty(errorMessage)) errorMessage += "\n";
                        errorMessage += Resources.DEVICENAME_ERROR_NOTAVAILABLECHARS;
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定された文字列が信号名に使用可能な文字の組み合わせであるかを検証する
        /// </summary>
        /// <param name="s">指定文字列</param>
        /// <param name="others">保持している他の信号の名称リスト</param>
        /// <param name="errorMessage">エラーメッセージ</param>
        /// <returns>検証結果</returns>
        public static bool ValidateSignalsName(string s,
                                               List<string> others,
                                               out string errorMessage)
        {
            bool ret;

            // The fixed spectrum name skips the character rules, which it would fail because it
            // starts with a digit; it is still checked for duplicates below.
            if (s == CM68_FIXED_SPECTRUM_NAME)
            {
                errorMessage = string.Empty;
                ret = true;
            }
            else
            {
                ret = ValidateDeviceName(s, out errorMessage);
            }

            // A null s never reaches ToUpper, because ValidateDeviceName has already rejected it.
            if (ret)
            {
                string thisUpper = s.ToUpper();
                string thisOtherUpper;

                // Names are compared after ToUpper, so "Sig" clashes with an existing "SIG".
                foreach (string other in others)
                {
                    thisOtherUpper = other.ToUpper();
                    if (thisUpper == thisOtherUpper)
                    {
                        ret = false;
                        errorMessage = Resources.SIGNALS_NAME_DUPLICATED;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定された文字列が信号の単位に使用可能な長さの文字列であるかを検証する
        /// </summary>
        /// <param name="s">指定文字列</param>
        /// <param name="errorMessage">エラーメッセージ</param>
        /// <param name="newValue">正常な文字列</param>
        /// <returns>検証結果</returns>
        public static bool ValidateSignalsUnit(string s,
                                               out string errorMessage,
                                               out object newValue)
        {
            bool ret = true;
            errorMessage = string.Empty;

            // A value longer than 23 characters fails, but newValue is still set, so the caller
            // gets a value either way.
            if (SIGNALSUNITMAXLENGTH < s.Length)
            {
                errorMessage = Resources.SIGNALS_UNIT_ERROR_LENGTH;
                ret = false;
            }

            // Whitespace-only input becomes an empty string. Any other input is returned
            // untrimmed, so "  mV" stays "  mV".
            string thisTrim = s.Trim();
            if (string.IsNullOrEmpty(thisTrim))
            {
                s = string.Empty;
            }

            newValue = s;

            return ret;
        }

        /// <summary>
        /// 指定された値に対する信号の補正係数の有効桁数を取得する
        /// </summary>
        /// <param name="val">指定値</param>
        /// <returns>有効桁数</returns>
        public static int GetSignalsFactorDigit(decimal val)
        {
            int digit = 0;

            // The table is checked in order and the first border not below val wins: 0.5 gives 3
            // decimals, 5.5 gives 2, 50 gives 1 and 500 gives 0. Values above 1000.0 match no
            // border and keep 0.
            foreach (var digitDef in SIGNALFACTOR_DIGIT_DEF)
            {
                decimal border = digitDef.Key;
                if (val <= border)
                {
                    digit = digitDef.Value;
                    break;
                }
            }

            return digit;
        }

        public static string GetSignalsFactorString(decimal val)
        {
            int digit = GetSignalsFactorDigit(val);

            // The digit count becomes a fixed-point format, so 5.5 gives "F2" and "5.50" in the
            // current culture.
            string format = string.Format("F{0}", digit);

            return val.ToString(format);
        }

        /// <summary>
        /// 指定された文字列が信号の補正係数入力可能な文字列であるかを検証する
        /// </summary>
        /// <param name="s">指定文字列</param>
        /// <param name="errorMessage">エラーメッセージ</param>
        /// <param name="newValue">正常な文字列</param>
        /// <returns>検証結果</returns>
        public static bool ValidateSignalsFactor(string s,
                                                 out string errorMessage,
                                                 out object newValue)
        {
            bool ret = true;
            errorMessage = string.Empty;
            newValue = s;

            string thisErrorMsg = Resources.UNSUITABLEVALUE;

            try
            {
                // A parse failure (null, empty or non-numeric text) falls to the catch, which uses
                // the exception's message as the error.
                decimal val = decimal.Parse(s);

                // Out-of-range values get the unsuitable-value message plus a newline and the
                // range, which formats as "0.001 - 1000".
                if (val < SIGNALSFACTOR_RANGE_MIN ||
                    SIGNALSFACTOR_RANGE_MAX < val)
                {
                    string range = string.Format("{0} - {1}",
                                                 GetSignalsFactorString(SIGNALSFACTOR_RANGE_MIN),
                                                 GetSignalsFactorString(SIGNALSFACTOR_RANGE_MAX));
                    thisErrorMsg += "\n" + range;

                    ret = false;
                }
                else
                {
                    // Rounding is away from zero and uses the digit count of the unrounded value.
                    // For example, "12.35" gets 1 decimal and becomes "12.4", while "9.9996" gets
                    // 2 decimals, rounds to 10.00 and is returned as "10.00".
                    int digit = GetSignalsFactorDigit(val);
                    decimal rounded = decimal.Round(val, digit, MidpointRounding.AwayFromZero);

                    newValue = GetSignalsFactorString(rounded);
                }
            }
            catch (Exception ex)
            {
                thisErrorMsg = ex.Message;
                ret = false;
            }

            // On success errorMessage stays empty; on failure newValue keeps the original text.
            if (!ret)
            {
                errorMessage = thisErrorMsg;
            }

            return ret;
        }
    }
}
