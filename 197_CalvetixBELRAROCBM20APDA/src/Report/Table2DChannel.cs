/*
 * Formats a 2D channel table as two lines of report text. It reads named parameters from the first
 * row only. The first line holds the channel label, the Acquire setting and the chromatogram type.
 * The indented second line holds wavelength, an optional bandwidth and the reference setting.
 */
using System.Linq;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using System.Text;

namespace Calvetix.BELRARO.CBM20A.PDA.Report
{
    class Table2DChannel : IReportTableFormat
    {
        private static readonly string ChannelFormat = "{0} {1}, {2},";
        private static readonly string DetailFormat = "    {0}, {1}, {2}";
        private static readonly string DetailFormatAverage = "    {0}, {1}";
        private static readonly string ParamSeparator = ": ";

        public string GetTextReport(TableData tableData)
        {
            var chString = "Ch";
            // The channel label is "Ch" followed by the last element of the table ID.
            var chNumber = tableData.ID.Last();
            var channel = chString + chNumber;

            // First throws if Acquire is absent, so Acquire, ChromatogramType, Wavelength and
            // UseReference must all be present in the first row.
            var acquire = tableData.Row.First().Parameter.First(param => param.ID == "Acquire");
            var acquireText = acquire.Name + ParamSeparator + acquire.Value;

            var chromatogramType = tableData.Row.First().Parameter.First(param => param.ID == "ChromatogramType");
            var chromatogramTypeText = chromatogramType.Name + ParamSeparator + chromatogramType.Value;

            var wavelength = tableData.Row.First().Parameter.First(param => param.ID == "Wavelength");
            var wavelengthText = wavelength.Name + ParamSeparator + wavelength.Value + " " + wavelength.Unit;
            
            ParameterData bandwidth = null;
            var bandwidthText = "";
            // Bandwidth is optional. When it is missing, bandwidth stays null, and that null later
            // selects the two-field detail format.
            if (tableData.Row.First().Parameter.Exists(param => param.ID == "Bandwidth"))
            {
                bandwidth = tableData.Row.First().Parameter.First(param => param.ID == "Bandwidth");
                bandwidthText = bandwidth.Name + ParamSeparator + bandwidth.Value + " " + bandwidth.Unit;
            }

            var useReference = tableData.Row.First().Parameter.First(param => param.ID == "UseReference");
            var useReferenceText = useReference.Name + ParamSeparator + useReference.Value;

            var sb = new StringBuilder();
            // Produces e.g. "Ch1 Acquire: On, Chromatogram Type: X," with a trailing comma.
            sb.AppendLine(string.Format(ChannelFormat, channel, acquireText, chromatogramTypeText));
            // Without a bandwidth the line becomes "    Wavelength: 254 nm, Use Reference: Yes",
            // with no gap left where the bandwidth would go.
            if (bandwidth == null)
            {
                sb.AppendLine(string.Format(DetailFormatAverage, wavelengthText, useReferenceText));
            }
            else
            {
                sb.AppendLine(string.Format(DetailFormat, wavelengthText, bandwidthText, useReferenceText));
            }
            return sb.ToString();
        }
    }
}
