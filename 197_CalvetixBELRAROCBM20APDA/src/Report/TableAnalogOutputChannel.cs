/*
 * Formats an analog output channel table as two lines of report text, using parameters from the
 * first row only. The first line holds the channel label and chromatogram type. The indented
 * second line holds wavelength, an optional bandwidth and the output range with its unit.
 */
using System.Linq;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using System.Text;

namespace Calvetix.BELRARO.CBM20A.PDA.Report
{
    class TableAnalogOutputChannel : IReportTableFormat
    {
        private static readonly string ChannelFormat = "{0} {1}";
        private static readonly string DetailFormat = "    {0}, {1}, {2}";
        private static readonly string DetailFormatAverage = "    {0}, {1}";
        private static readonly string ParamSeparator = ": ";

        public string GetTextReport(TableData tableData)
        {
            var chString = "Ch";
            // The label is "Ch" followed by the last element of the table ID.
            var chNumber = tableData.ID.Last();
            var channel = chString + chNumber;

            // First throws when ChromatogramType, Wavelength or OutputRange is missing from the
            // first row; only Bandwidth is checked before it is read.
            var chromatogramType = tableData.Row.First().Parameter.First(param => param.ID == "ChromatogramType");
            var chromatogramTypeText = chromatogramType.Name + ParamSeparator + chromatogramType.Value;

            var wavelength = tableData.Row.First().Parameter.First(param => param.ID == "Wavelength");
            var wavelengthText = wavelength.Name + ParamSeparator + wavelength.Value + " " + wavelength.Unit;
            
            ParameterData bandwidth = null;
            var bandwidthText = "";
            // A null bandwidth marks its absence and later picks the shorter detail format.
            if (tableData.Row.First().Parameter.Exists(param => param.ID == "Bandwidth"))
            {
                bandwidth = tableData.Row.First().Parameter.First(param => param.ID == "Bandwidth");
                bandwidthText = bandwidth.Name + ParamSeparator + bandwidth.Value + " " + bandwidth.Unit;
            }

            var range = tableData.Row.First().Parameter.First(param => param.ID == "OutputRange");
            var rangeText = range.Name + ParamSeparator + range.Value + " " + range.Unit;

            var sb = new StringBuilder();
            // Unlike the 2D table, this header line ends without a trailing comma.
            sb.AppendLine(string.Format(ChannelFormat, channel, chromatogramTypeText));
            if (bandwidth == null)
            {
                // For example: "    Wavelength: 254 nm, Output Range: 1 AU/V".
                sb.AppendLine(string.Format(DetailFormatAverage, wavelengthText, rangeText));
            }
            else
            {
                sb.AppendLine(string.Format(DetailFormat, wavelengthText, bandwidthText, rangeText));
            }
            return sb.ToString();
        }

    }
}
