/*
 * Static checks for device names, signal names, signal units and signal factors; each returns true
 * on success and reports failures through an out message taken from localized resources. Signal
 * names reuse the device-name rules and add a duplicate check. Factor checking, rounding and
 * formatting share one threshold table, so the stored text keeps the precision chosen for the
 * value.
 */
using System;
using System.Collections.Generic;


namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
  public class ValidationTools
  {
    //デバイス名の最大文字数
    public static readonly int DEVICENAMEMAXLENGTH = 24;

    //シグナルの単位の最大文字数
    public static readonly int SIGNALSUNITMAXLENGTH = 23;

    //シグナルのファクターの許容値
    //  最小値 : 0.001
    //  最大値 : 1000
    private static readonly decimal SIGNALSFACTOR_RANGE_MIN = new decimal(1, 0, 0, false, 3);
    private static readonly decimal SIGNALSFACTOR_RANGE_MAX = new decimal(10000, 0, 0, false, 1);

    //シグナルのファクターの小数点以下の表示桁の定義
    //  Key   : 値の上限閾値
    //  Value : 上限閾値以下の場合の小数点以下の表示桁
    public static readonly KeyValuePair<decimal, int>[] SIGNALFACTOR_DIGIT_DEF =
    {
      new KeyValuePair<decimal, int>(new decimal(10, 0, 0, false, 1), 3), //  <= 1.0
      new KeyValuePair<decimal, int>(new decimal(100, 0, 0, false, 1), 2), //  <= 10.0
      new KeyValuePair<decimal, int>(new decimal(1000, 0, 0, false, 1), 1), // <= 100.0
      new KeyValuePair<decimal, int>(SIGNALSFACTOR_RANGE_MAX, 0), // <= 1000.0
    };


    /// <summary>
    /// 入力されたデバイス名が制約を満たすかどうか
    /// 入力文字数、入力可能文字のチェック
    /// </summary>
    /// <param name="s">入力値</param>
    /// <param name="errorMessage">エラーメッセージ</param>
    /// <returns>制約を満たしている場合はtrue</returns>
    public static bool ValidateDeviceName(string s, out string errorMessage)
    {
      bool result = true;
      errorMessage = string.Empty;

      //未入力チェック
      if (string.IsNullOrEmpty(s))
      {
        // Empty or null input returns with only this message, so the code below never indexes an
        // empty string.
        errorMessage = Properties.Resources.DEVICENAME_ERROR_EMPTY;
        result = false;
      }
      else
      {
        //文字数チェック
        if (DEVICENAMEMAXLENGTH < s.Length)
        {
          // A length failure does not stop checking; later messages are appended after a newline,
          // so one call can report several problems.
          errorMessage = Properties.Resources.DEVICENAME_ERROR_LENGTH;
          result = false;
        }

        //1文字目がアルファベットかどうか
        char ch = s[0];
        // Only ASCII letters pass here; '9abc' fails this check but not the loop below, which
        // allows digits.
        if (((ch < 'A') || ('Z' < ch)) &&
            ((ch < 'a') || ('z' < ch)))
        {
          if (!string.IsNullOrEmpty(errorMessage))
          {
            errorMessage += "\n";
          }
          errorMessage += Properties.Resources.DEVICENAME_ERROR_1ST_CHAR;
          result = false;
        }

        //2文字目以降は
        // 英数字(0-9,A-Z,a-z)、アンダースコア(_)、パーセント(%)が使用可能
        foreach (char c in s)
        {
          // The loop rechecks the first character too, so '-x' gets both messages; the break keeps
          // the invalid-character message from repeating.
          if ((('A' <= c) && (c <= 'Z')) ||    //upper alphabet
              (('a' <= c) && (c <= 'z')) ||    //lower alphabet
              (('0' <= c) && (c <= '9')) ||    //number
               ('_' == c) ||
               ('%' == c))
          {
            //OK
          }
          else
          {
            if (!string.IsNullOrEmpty(errorMessage))
            {
              errorMessage += "\n";
            }
            errorMessage += Properties.Resources.DEVICENAME_ERROR_NOTAVAILABLECHARS;
            result = false;
            break;
          }
        }
      }
      return result;
    }


    /// <summary>
    /// シグナル名のチェック
    /// </summary>
    public static bool ValidateSignalsName(string s, List<string> others, out string errorMessage)
    {
      bool result = true;

      // The duplicate check runs only when every device-name rule passes.
      result = ValidateDeviceName(s, out errorMessage);
      if (result)
      {
        string target = s.ToUpper();
        foreach (var x in others)
        {
          string x_up = x.ToUpper();
          // ToUpper makes the match case-insensitive, so 'Abc' clashes with 'ABC'; a clash
          // replaces the message rather than appending to it.
          if (target == x_up)
          {
            result = false;
            errorMessage = Properties.Resources.SIGNALS_NAME_DUPLICATED;
          }
        }
      }
      return result;
    }


    /// <summary>
    /// シグナルの単位の入力チェック
    /// </summary>
    public static bool ValidateSignalsUnit(string s, out string errorMessage, out object newValue)
    {
      bool result = true;
      errorMessage = string.Empty;
      // Over 23 characters fails, yet newValue is still produced below.
      if (SIGNALSUNITMAXLENGTH < s.Length)
      {
        errorMessage = Properties.Resources.SIGNALS_UNIT_ERROR_LENGTH;
        result = false;
      }

      //半角スペースのみの場合は空文字に置き換える
      string trimmed = s.Trim();
      if (string.IsNullOrEmpty(trimmed))
      {
        // Only whitespace-only input is blanked; any other input is returned untrimmed.
        s = string.Empty;
      }
      newValue = s;

      return result;
    }



    /// <summary>
    /// シグナルの小数点以下の表示桁を取得
    /// </summary>
    /// <param name="val">値</param>
    /// <returns>表示桁</returns>
    public static int GetSignalsFactorDigit(decimal val)
    {
      int digits = 0;
      foreach (var x in SIGNALFACTOR_DIGIT_DEF)
      {
        decimal threshold = x.Key;
        // For example, 5 matches 10.0 and gets 2 places, exactly 1.0 gets 3, and values below
        // 0.001, negatives included, also get 3.
        if (val <= threshold)
        {
          digits = x.Value;
          break;
        }
      }
      return digits;
    }


    /// <summary>
    /// シグナルの値を文字列に変換
    /// </summary>
    /// <param name="val">値</param>
    /// <returns>文字列</returns>
    public static string GetSignalsFactorString(decimal val)
    {
      int digit = GetSignalsFactorDigit(val);
      // Fixed-point format, so 1000 gives "1000" and 0.001 gives "0.001".
      string format = string.Format("F{0}", digit);
      return val.ToString(format);
    }


    /// <summary>
    /// シグナルのファクターのチェック
    /// </summary>
    /// <param name="s">文字列</param>
    /// <param name="errorMessage">エラーメッセージ</param>
    /// <param name="newValue">変換後の値。文字列。</param>
    /// <returns>制約を満たしている場合はtrue</returns>
    public static bool ValidateSignalsFactor(string s, out string errorMessage, out object newValue)
    {
      bool result = true;
      errorMessage = string.Empty;
      // On failure the caller gets the raw input back.
      newValue = s;

      string msg = Properties.Resources.UNSUITABLEVALUE;

      try
      {
        // Null, malformed or overflowing text throws and is caught below, where the exception text
        // replaces the resource message.
        decimal val = decimal.Parse(s);
        if ((val < SIGNALSFACTOR_RANGE_MIN) ||
            (SIGNALSFACTOR_RANGE_MAX < val))
        {
          // The bounds are inclusive, and the message appends the range, for example "0.001 -
          // 1000".
          string range = string.Format("{0} - {1}", GetSignalsFactorString(SIGNALSFACTOR_RANGE_MIN), GetSignalsFactorString(SIGNALSFACTOR_RANGE_MAX));
          msg += "\n" + range;
          result = false;
        }
        else
        {
          //
          // Factorの小数点以下の桁数をChromeleonの表示桁数に合わせる
          //
          // x <= 1.0  (小数第3位)
          // 1.0 < x <= 10.0  (小数第2位)
          // 10.0 < x <= 100.0 (小数第1位)
          // 100.0 < x <= 1000.0 (整数)
          //
          int digit = GetSignalsFactorDigit(val);
          // Rounding is done before formatting, so 1.2345 becomes 1.23 and 99.95 becomes 100.0.
          decimal mval = decimal.Round(val, digit, MidpointRounding.AwayFromZero);
          // The digit count is derived again from the rounded value: 9.995 rounds to 10.00 and
          // formats as "10.00". newValue is a string here, not a decimal.
          newValue = GetSignalsFactorString(mval);
        }
      }
      catch (Exception ex)
      {
        msg = ex.Message;
        result = false;
      }

      if (!result)
      {
        errorMessage = msg;
      }

      return result;
    }

  }
}
