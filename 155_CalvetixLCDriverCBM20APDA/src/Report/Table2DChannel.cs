/*
 * Formats a 2D channel table as two text lines, reading every parameter from the table's first row
 * only. The first line names the channel, the acquire setting and the chromatogram type; the
 * second holds wavelength, bandwidth if present, and the reference setting, each written as "Name:
 * Value" with the unit appended where one applies.
 */
using System.Linq;
using System.Text;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.CBM20A.PDA.Report
{
    class Table2DChannel : IReportTableFormat
    {
        private static readonly string ChannelFormat = "{0} {1}, {2},";
        private static readonly string DetailFormat = "    {0}, {1}, {2}";
        private static readonly string DetailFormatAverage = "    {0}, {1}";
        private static readonly string ParamSeparator = ": ";

        #region IReportTableFormatter メンバ

        public string GetTextReport(TableData tableData)
        {
            // Only the last element of ID is used; for a string ID that is its last character, so
            // an ID ending in 12 gives Ch2.
            string chNum = string.Format("Ch{0}", tableData.ID.Last());
            // First with a predicate throws InvalidOperationException when the row or the
            // parameter is missing; only Bandwidth is checked for beforehand.
            ParameterData aca = tableData.Row.First()
                                             .Parameter
                                             .First(param => param.ID == "Acquire");
            string aCase = string.Format("{0}{1}{2}", aca.Name, ParamSeparator, aca.Value);

            ParameterData ca = tableData.Row.First()
                                            .Parameter
                                            .First(param => param.ID == "ChromatogramType");
            string caState = string.Format("{0}{1}{2}", ca.Name, ParamSeparator, ca.Value);

            ParameterData wl = tableData.Row.First()
                                            .Parameter
                                            .First(param => param.ID == "Wavelength");
            string wlState = string.Format("{0}{1}{2} {3}", wl.Name, ParamSeparator, wl.Value, wl.Unit);

            // Bandwidth is optional; bw stays null when absent, and that null picks the two-field
            // detail format below.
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

            ParameterData rf = tableData.Row.First()
                                            .Parameter
                                            .First(param => param.ID == "UseReference");
            string rfState = string.Format("{0}{1}{2}", rf.Name, ParamSeparator, rf.Value);

            StringBuilder sb = new StringBuilder();
            // ChannelFormat leaves a trailing comma after the chromatogram type.
            sb.AppendLine(string.Format(ChannelFormat, chNum, aCase, caState));

            if (bw == null)
            {
                sb.AppendLine(string.Format(DetailFormatAverage, wlState, rfState));
            }
            else
            {
                sb.AppendLine(string.Format(DetailFormat, wlState, bwState, rfState));
            }

            return sb.ToString();
        }

        #endregion
    }
}
