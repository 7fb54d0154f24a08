/*
 * Looks up a localized hardware error message by ID and appends the ID in hex.
 */
using System.Text;
using System.Globalization;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.HS10CtrlNET;

namespace Calvetix.GCDriver.HS10Status
{
    public class HS10HwErrorResourceProvider
    {
        private const string _ERROR_ID_FORMAT = "X4";
        private const string _MESSAGE_ID = "ID_{0}";
        private const string _UNKNOWN_MESSAGE = "Undifined error ID.";
        private const string _ERROR_CODE = " [{0}]";

        public string Get(uint errorID, CultureInfo culture) {
            // X4 pads to at least four uppercase hex digits, so 26 becomes "001A" and the key
            // becomes "ID_001A".
            string eID = errorID.ToString(_ERROR_ID_FORMAT);
            string key = string.Format(_MESSAGE_ID, eID);
            string value = HS10HwErrorResource.ResourceManager.GetString(key, culture);

            // A missing or empty resource falls back to the fixed text, so the result is never
            // empty.
            if (string.IsNullOrEmpty(value)) {
                value = _UNKNOWN_MESSAGE;
            }
            // The code is appended, for example "<message> [001A]".
            string errMsg = string.Format(_ERROR_CODE, eID);
            string message = value + errMsg;
            return message;
        }

        public string Get(ushort errorID) {
            // A ushort widens to uint, so these IDs run from 0000 to FFFF and use the current UI
            // culture.
            return this.Get(errorID, CultureInfo.CurrentUICulture);
        }
    }
}
