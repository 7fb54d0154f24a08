/*
 * Formats an analog output channel table as two text lines from the first row's parameters. The
 * first line holds the channel label and chromatogram type, with no trailing comma; the second
 * holds wavelength, bandwidth if present, and the output range with its unit, each written as
 * "Name: Value".
 */
using System.Linq;
using System.Text;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.CBM20A.PDA.Report
{
    class TableAnalogOutputChannel : IReportTableFormat
    {
        private static readonly string ChannelFormat = "{0} {1}";
        private static readonly string DetailFormat = "    {0}, {1}, {2}";
        private static readonly string DetailFormatAverage = "    {0}, {1}";
        private static readonly string ParamSeparator = ": ";

        #region IReportTableFormatter メンバ

        public string GetTextReport(TableData tableData)
        {
            // Uses the last element of ID only, the same Ch label rule as Table2DChannel.
            string chNum = string.Format("Ch{0}", tableData.ID.Last());
            // Each First lookup throws InvalidOperationException if the row or the parameter is
            // absent; Bandwidth alone is tested first with Exists.
            ParameterData ca = tableData.Row.First()
                                            .Parameter
                                            .First(param => param.ID == "ChromatogramType");
            string caState = string.Format("{0}{1}{2}", ca.Name, ParamSeparator, ca.Value);

            ParameterData wl = tableData.Row.First()
                                            .Parameter
                                            .First(param => param.ID == "Wavelength");
            string wlState = string.Format("{0}{1}{2} {3}", wl.Name, ParamSeparator, wl.Value, wl.Unit);

            ParameterData bw = null;
            string bwState = "";
            if (tableData.Row.First()
                             .Parameter.Exists(param => param.ID == "Bandwidth"))
            {
                bw = tableData.Row.First()
                              .Parameter
                              .First(param => param.ID == "Bandwidth");
                bwState = string.Format("{0}{1}{2} {3}", bw.Name, ParamSeparator, bw.Value, bw.Unit);
            }

            ParameterData range = tableData.Row.First()
                                           .Parameter
                                           .First(param => param.ID == "OutputRange");
            // The range line appends Unit after a space, as wavelength and bandwidth do.
            string rangeState = string.Format("{0}{1}{2} {3}", range.Name, ParamSeparator, range.Value, range.Unit);

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format(ChannelFormat, chNum, caState));

            // A null bw, meaning no Bandwidth parameter, selects the two-field format so no empty
            // bandwidth slot and extra comma appear.
            if (bw == null)
            {
                sb.AppendLine(string.Format(DetailFormatAverage, wlState, rangeState));
            }
            else
            {
                sb.AppendLine(string.Format(DetailFormat, wlState, bwState, rangeState));
            }

            return sb.ToString();
        }

        #endregion
    }
}
