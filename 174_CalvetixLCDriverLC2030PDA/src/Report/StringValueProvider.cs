/*
 * Turns stored method values into display strings for the report. For the IDs SamplingPeriod,
 * Step, SlitWidth and OutputRange it maps the stored code through a static lookup table. Every
 * other ID, and SamplingPeriod when the method's SamplingRateSelectMode is not 0, goes to a
 * DefaultStringValueProvider built from the same resource helper. The two public methods share
 * this routing and differ only in whether the value arrives wrapped in a key-value object or as a
 * plain object.
 */
using System.Collections.Generic;

using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.LC2030.PDA.Report
{
   internal class StringValueProvider : IReportStringValueProvider
   {
      /// <summary>
      /// Maps a stored integer code to display text; for example, code 80 shows as 12.5. Decimal
      /// ToString uses the current culture, so the decimal separator can differ.
      /// </summary>
      static readonly Dictionary<int, string> _samplingRateItems = new Dictionary<int, string>
      {
          { 5, (200).ToString()},
          {10, (100).ToString()},
          {25, (40).ToString()},
          {80, (12.5M).ToString()},
          {160, (6.25M).ToString()},
          {240, (4.1667M).ToString()},
          {320, (3.125M).ToString()},
          {640, (1.5625M).ToString()},
          {1280, (0.78125M).ToString()},
          {2000, (0.5M).ToString()},
      };

      /// <summary>
      /// Code 0 is the only entry that shows a fraction, 0.5.
      /// </summary>
      static readonly Dictionary<int, string> _stepItems = new Dictionary<int, string>
      {
          {0, (0.5M).ToString()},
          {1, (1).ToString()},
          {2, (2).ToString()},
          {3, (3).ToString()},
          {4, (4).ToString()},
          {5, (5).ToString()},
          {6, (6).ToString()},
          {7, (7).ToString()},
          {8, (8).ToString()},
      };

      /// <summary>
      /// Keyed by the stored slit name, not by a number.
      /// </summary>
      static readonly Dictionary<string, string> _slitItems = new Dictionary<string, string>
      {
          {"Narrow", (1.2M).ToString()},
          {"Wide", (8).ToString()},
      };

      /// <summary>
      /// The explicit formats keep trailing digits, so 2 becomes "2.0" and 1.25M keeps both
      /// decimals through F2. Key order has no effect on lookup.
      /// </summary>
      static readonly Dictionary<int, string> _outputRangeItems = new Dictionary<int, string>
      {
          {1, (0.5M).ToString("F1")},
          {2, (1.0M).ToString("F1")},
          {5, (1.25M).ToString("F2")},
          {3, (2).ToString("F1")},
          {6, (2.5M).ToString("F1")},
          {4, (4.0M).ToString("F1")},
      };

      Calvetix.LCDriver.DataHelper.NamedValueResoucreHelper _namedValueResourceHelper;

      private DefaultStringValueProvider _default;
      private MethodData _method;

      public StringValueProvider(NamedValueResoucreHelper namedValueResourceHelper,
                          MethodData method)
      {
         _default = new DefaultStringValueProvider(namedValueResourceHelper);
         _method = method;
         _namedValueResourceHelper = namedValueResourceHelper;
      }


      #region IReportStringValueProvider メンバ

      public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
      {
         // The Dictionary indexer is used, so a code missing from a table throws
         // KeyNotFoundException and does not fall back to the default provider.
         if (identification.ID == "SamplingPeriod"
            && _method.SamplingRateSelectMode == 0)
         {
            // The as-cast yields null for a value of another type, and reading .Value then throws.
            return _samplingRateItems[(rcValue as IUCKeyValueInt).Value];
         }
         else if (identification.ID == "Step")
         {
            return _stepItems[(rcValue as IUCKeyValueInt).Value];
         }
         else if (identification.ID == "SlitWidth")
         {
            return _slitItems[(rcValue as IUCKeyValueString).Value];
         }
         else if (identification.ID == "OutputRange")
         {
            return _outputRangeItems[(rcValue as IUCKeyValueInt).Value];
         }
         else
         {
            return _default.GetStringValueByRCValue(identification, rcValue);
         }
      }

      public string GetStringValue(IUCKeyIdentification identification, object value)
      {
         if (identification.ID == "SamplingPeriod"
            && _method.SamplingRateSelectMode == 0)
         {
            // This is an unboxing cast, so value must be a boxed int, not a long or a double.
            return _samplingRateItems[(int)value];
         }
         else if (identification.ID == "Step")
         {
            return _stepItems[(int)value];
         }
         else if (identification.ID == "SlitWidth")
         {
            return _slitItems[(string)value];
         }
         else if (identification.ID == "OutputRange")
         {
            return _outputRangeItems[(int)value];
         }
         else
         {
            return _default.GetStringValue(identification, value);
         }
      }

      #endregion
   }
}
