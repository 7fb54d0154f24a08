/*
 * Renders one 2D channel table as two text lines: a header with the channel label, acquire setting
 * and chromatogram type, then an indented detail line. Values come from the table's first row,
 * looked up by parameter ID, and each is shown as its name, ": " and its value, with the unit
 * added for wavelength and bandwidth. Bandwidth is optional, and when it is absent the detail line
 * drops to two fields.
 */
using System.Linq;
using System.Text;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.LC2030.PDA.Report
{
   class Table2DChannel : IReportTableFormat
   {
      static readonly string ChannelFormat = "{0} {1}, {2},";
      static readonly string DetailFormat = "    {0}, {1}, {2}";
      static readonly string DetailFormatAverage = "    {0}, {1}";
      static readonly string ParamSeparator = ": ";

      #region IReportTableFormat メンバ

      public string GetTextReport(TableData tableData)
      {
         // Only the last character of the table ID is used; for example, an ID ending in Ch1 gives
         // "Ch1".
         var channel = "Ch" + tableData.ID.Last().ToString();

         // First throws if the row lacks Acquire, ChromatogramType, Wavelength or UseReference.
         var param1 = tableData.Row.First().Parameter.First((param) => param.ID == "Acquire");
         var aquire = param1.Name + ParamSeparator + param1.Value;

         var param2 = tableData.Row.First().Parameter.First((param) => param.ID == "ChromatogramType");
         var type = param2.Name + ParamSeparator + param2.Value;

         var param3 = tableData.Row.First().Parameter.First((param) => param.ID == "Wavelength");
         var wavelength = param3.Name + ParamSeparator + param3.Value + " " + param3.Unit;

         ParameterData param4 = null;
         string bandwidth = "";
         // Checked with Exists because tables for types other than Absorbance and MaxPlot are
         // built without bandwidth, and param4 then stays null.
         if (tableData.Row.First().Parameter.Exists((param) => param.ID == "Bandwidth"))
         {
            param4 = tableData.Row.First().Parameter.First((param) => param.ID == "Bandwidth");
            bandwidth = param4.Name + ParamSeparator + param4.Value + " " + param4.Unit;
         }

         var param5 = tableData.Row.First().Parameter.First((param) => param.ID == "UseReference");
         var reference = param5.Name + ParamSeparator + param5.Value;


         StringBuilder sb = new StringBuilder();
         sb.AppendLine(string.Format(ChannelFormat, channel, aquire, type));
         // Picks the detail layout. After a header such as "Ch1 <acquire>, <type>," comes either
         // wavelength and reference alone, or wavelength, bandwidth and reference.
         if (param4 == null)
         {
            sb.AppendLine(string.Format(DetailFormatAverage, wavelength, reference));
         }
         else
         {
            sb.AppendLine(string.Format(DetailFormat, wavelength, bandwidth, reference));
         }

         return sb.ToString();
      }

      #endregion
   }
}
