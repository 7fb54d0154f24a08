/*
 * Converts between a text encoding of aspiration vial settings and a list of rows for display and
 * editing. ConvertToUIData splits the text on ';' and passes each segment to ParseLine, which
 * builds one numbered row. ConvertToString goes the other way, turning each row into a line with
 * createLineString and joining the lines with ';'. For example, "1:5,10.5;S,V" reads as row 1 with
 * tray 1, vial 5 and volume 10.5, then row 2 with the analytical-sample tray text, an empty vial
 * and the use-sample-volume text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    internal class AspirationVialSettingsConverter
    {
        private readonly string _lineSeparator = ";";
        private readonly char _settingsSeparator = ',';
        private readonly char _trayNumberSeparator = ':';
        /// <summary>
        /// Marks a line that names no tray and vial; it is shown as the analytical-sample tray with
        /// an empty vial.
        /// </summary>
        private readonly string _vialNumberSpecifiedSymbol = "S";
        /// <summary>
        /// Marks a line that names no volume; it is shown as the resource text for using the sample
        /// volume.
        /// </summary>
        private readonly string _injectionVolumeSpecifiedSymbol = "V";
        private readonly string _vialSettingsFormat = "{0}:{1}";
        private readonly string _lineFormat = "{0},{1}";

        /// <summary>
        /// Row indexes are 1-based in segment order. A null or empty input gives an empty list. Any
        /// malformed segment throws, so no partial list is returned.
        /// </summary>
        public List<AspirationVialSettingsRowData> ConvertToUIData(string vialSettingsString)
        {
            List<AspirationVialSettingsRowData> result = new List<AspirationVialSettingsRowData>();
            if (string.IsNullOrEmpty(vialSettingsString))
            {
                return result;
            }
            string[] vialSettingsLines = vialSettingsString.Split(new char[] { ';' });
            for (int index = 0; index < vialSettingsLines.Length; index++)
            {
                result.Add(ParseLine(index+1, vialSettingsLines[index]));
            }
            return result;
        }

        /// <summary>
        /// Throws InvalidCastException when a line has fewer than two comma parts, as an empty
        /// segment from a trailing ';' does. Parts after the second are ignored.
        /// </summary>
        private AspirationVialSettingsRowData ParseLine(int index, string lineString)
        {
            string[] parts = lineString.Split(new char[] { _settingsSeparator });
            if (parts.Count() < 2)
            {
                throw new InvalidCastException();
            }
            string tray = "";
            string vial = "";
            int trayNumber = 0;
            int vialNumber = 0;
            double injectionVolume = 0.0;
            string injectionVolumeText = "";
            if (parts[0] == _vialNumberSpecifiedSymbol)
            {
                tray = Properties.Resources.Tray_AnalyticalSample;
                vial = "";
            }
            else
            {
                // Expects "tray:vial" with both values integers, e.g. "1:5" gives tray "1" and
                // vial "5".
                string[] vialSettings = parts[0].Split(new char[] { _trayNumberSeparator });
                if (vialSettings.Count() < 2)
                {
                    throw new InvalidCastException();
                }

                if (!int.TryParse(vialSettings[0], out trayNumber))
                {
                    throw new InvalidCastException();
                }
                if (!int.TryParse(vialSettings[1], out vialNumber))
                {
                    throw new InvalidCastException();
                }
                tray = trayNumber.ToString();
                vial = vialNumber.ToString();

            }
            if (parts[1] == _injectionVolumeSpecifiedSymbol)
            {
                injectionVolumeText = Properties.Resources.CoInjection_UseSampleVolume;
            }
            else
            {
                // The volume is parsed with the invariant culture, so "10.5" is always read with
                // '.' as the decimal point.
                if (!double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out injectionVolume))
                {
                    throw new InvalidCastException();
                }
                injectionVolumeText = injectionVolume.ToString();
            }

            return new AspirationVialSettingsRowData()
            {
                Index = index.ToString(),
                TrayNumber = tray,
                VialNumber = vial,
                InjectionVolume = injectionVolumeText
            };
        }


        public string ConvertToString(List<AspirationVialSettingsRowData> uiData)
        {
            List<string> lines = new List<string>();
            foreach (var item in uiData)
            {
                // Rows with no Index are left out of the output.
                if (string.IsNullOrEmpty(item.Index))
                {
                    continue;
                }
                lines.Add(createLineString(item));
            }
            return string.Join(_lineSeparator, lines.ToArray());
        }

        private string createLineString(AspirationVialSettingsRowData settings)
        {
            string vialPart = "";
            string injectionVolumePart = "";
            // An empty vial is written back as the marker, which reverses the tray and vial
            // mapping in ParseLine.
            if (settings.VialNumber == "")
            {
                vialPart = _vialNumberSpecifiedSymbol;
            }
            else
            {
                vialPart = string.Format(_vialSettingsFormat, settings.TrayNumber.ToString(), settings.VialNumber.ToString());
            }

            // Both an empty volume and the resource text map to the marker, so a row shown with
            // that text round-trips to "V".
            if (settings.InjectionVolume == "" || settings.InjectionVolume == Properties.Resources.CoInjection_UseSampleVolume)
            {
                injectionVolumePart = _injectionVolumeSpecifiedSymbol;
            }
            else
            {
                injectionVolumePart = settings.InjectionVolume.ToString();
            }

            return string.Format(_lineFormat, vialPart, injectionVolumePart);
        }
    }
}
