/*
 * Builds two one-line log entries for a key-operation event: one in the current UI language and
 * one in the invariant (neutral) resources. The event's Unit value picks a device name from one of
 * two parallel tables. Its Code value picks a message text, and the same code is also shown in
 * hex. The event date is appended last. Both strings come from the same inputs through the same
 * format, so they differ only in language and date culture.
 */
using System;
using System.Text;
using Calvetix.LCDriver.CbmNet.Properties;
using Calvetix.LCDriver.CbmNet.Resources;
using System.Globalization;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// Class for CBM-net key operation hisotry management
    /// </summary>
    public class CbmKeyOperation
    {
        /// <summary>
        /// Placeholders are unit name, operation text and hex code, in that order; the date is
        /// concatenated after the trailing space rather than being a fourth placeholder.
        /// </summary>
        private const string LOGFORMAT = "[{0}] [{1}] [0x{2}] ";

        // Device table
        private static readonly string[] UNITNAME_TABLE =
        {
            Properties.Resources.ComponentName_PumpA,
            Properties.Resources.ComponentName_PumpB,
            Properties.Resources.ComponentName_PumpC,
            Properties.Resources.ComponentName_PumpD,
            Properties.Resources.ComponentName_DetA,
            Properties.Resources.ComponentName_DetB,
            Properties.Resources.ComponentName_OvenA,
            Properties.Resources.ComponentName_Sampler,
            String.Empty,
            String.Empty,
            String.Empty,
            String.Empty,
            String.Empty,
            Properties.Resources.ComponentName_OvenB,
            Properties.Resources.ComponentName_OvenC,
            Properties.Resources.ComponentName_OvenD
        };

        /// <summary>
        /// Same slots as UNITNAME_TABLE but looked up with the invariant culture, so the second
        /// message does not follow the UI language. The two tables must keep the same length and
        /// order: GetLogMessage checks the index only against UNITNAME_TABLE and then reads this
        /// table with it too. Slots 8 to 12 are empty in both tables, so those unit numbers produce
        /// "[]" in the log.
        /// </summary>
        private static readonly string[] UNITNAME_TABLE_EN =
        {
            Properties.Resources.ResourceManager.GetString("ComponentName_PumpA", CultureInfo.InvariantCulture),
            Properties.Resources.ResourceManager.GetString("ComponentName_PumpB", CultureInfo.InvariantCulture),
            Properties.Resources.ResourceManager.GetString("ComponentName_PumpC", CultureInfo.InvariantCulture),
            Properties.Resources.ResourceManager.GetString("ComponentName_PumpD", CultureInfo.InvariantCulture),
            Properties.Resources.ResourceManager.GetString("ComponentName_DetA", CultureInfo.InvariantCulture),
            Properties.Resources.ResourceManager.GetString("ComponentName_DetB", CultureInfo.InvariantCulture),
            Properties.Resources.ResourceManager.GetString("ComponentName_OvenA", CultureInfo.InvariantCulture),
            Properties.Resources.ResourceManager.GetString("ComponentName_Sampler", CultureInfo.InvariantCulture),
            String.Empty,
            String.Empty,
            String.Empty,
            String.Empty,
            String.Empty,
            Properties.Resources.ResourceManager.GetString("ComponentName_OvenB", CultureInfo.InvariantCulture),
            Properties.Resources.ResourceManager.GetString("ComponentName_OvenC", CultureInfo.InvariantCulture),
            Properties.Resources.ResourceManager.GetString("ComponentName_OvenD", CultureInfo.InvariantCulture)
        };
        
        /// <summary>
        /// Get log message
        /// </summary>
        /// <param name="lcevent">LCEvent</param>
        /// <param name="message">Get log message</param>
        public static void GetLogMessage(LCEvent lcevent, out string message, out string invariantMessage)
        {
            // Both outputs start empty; nothing below can leave them unassigned, but the final
            // Format calls overwrite these values on every path.
            message = String.Empty;
            invariantMessage = String.Empty;

            // The unit names stay empty when Unit is past the table end, so an unknown unit still
            // yields a message, for example Unit 20 gives "[] [...]".
            string unitName = String.Empty;
            string unitNameEN = String.Empty;
            if (lcevent.Unit < UNITNAME_TABLE.Length)
            {
                unitName = UNITNAME_TABLE[lcevent.Unit];
                unitNameEN = UNITNAME_TABLE_EN[lcevent.Unit];
            }

            // Codes not listed below leave both texts empty. The hex field still shows the raw
            // code, so the event remains identifiable in the log.
            string codeMessage = String.Empty;
            string codeMessageEN = String.Empty;
            // Paired events sit 10 apart: 1/3 against 11/13, 31 to 33 against 41 to 43, and 52 to
            // 55 against 62 to 65. Code 2 uses the same spacing with its off code 12 absent, so 12
            // falls through with an empty text. Each case sets the localized text from the
            // generated property and the neutral text by resource key, so a new case needs both
            // lines with the same key.
            switch (lcevent.Code)
            {
                case 1:
                    codeMessage = MessageString.PumpOn;
                    codeMessageEN = MessageString.ResourceManager.GetString("PumpOn", CultureInfo.InvariantCulture);
                    break;
                case 2:
                    codeMessage = MessageString.PumpPurge;
                    codeMessageEN = MessageString.ResourceManager.GetString("PumpPurge", CultureInfo.InvariantCulture);
                    break;
                case 3:
                    codeMessage = MessageString.PumpOnInput;
                    codeMessageEN = MessageString.ResourceManager.GetString("PumpOnInput", CultureInfo.InvariantCulture);
                    break;
                case 11:
                    codeMessage = MessageString.PumpOff;
                    codeMessageEN = MessageString.ResourceManager.GetString("PumpOff", CultureInfo.InvariantCulture);
                    break;
                case 13:
                    codeMessage = MessageString.PumpOffInput;
                    codeMessageEN = MessageString.ResourceManager.GetString("PumpOffInput", CultureInfo.InvariantCulture);
                    break;
                case 21:
                    codeMessage = MessageString.DetZero;
                    codeMessageEN = MessageString.ResourceManager.GetString("DetZero", CultureInfo.InvariantCulture);
                    break;
                case 22:
                    codeMessage = MessageString.RidBalance;
                    codeMessageEN = MessageString.ResourceManager.GetString("RidBalance", CultureInfo.InvariantCulture);
                    break;
                case 23:
                    codeMessage = MessageString.RidRflowOn;
                    codeMessageEN = MessageString.ResourceManager.GetString("RidRflowOn", CultureInfo.InvariantCulture);
                    break;
                case 24:
                    codeMessage = MessageString.RidRflowOff;
                    codeMessageEN = MessageString.ResourceManager.GetString("RidRflowOff", CultureInfo.InvariantCulture);
                    break;
                case 31:
                    codeMessage = MessageString.OvenOn;
                    codeMessageEN = MessageString.ResourceManager.GetString("OvenOn", CultureInfo.InvariantCulture);
                    break;
                case 32:
                    codeMessage = MessageString.DoorOpen;
                    codeMessageEN = MessageString.ResourceManager.GetString("DoorOpen", CultureInfo.InvariantCulture);
                    break;
                case 33:
                    codeMessage = MessageString.OvenOnInput;
                    codeMessageEN = MessageString.ResourceManager.GetString("OvenOnInput", CultureInfo.InvariantCulture);
                    break;
                case 41:
                    codeMessage = MessageString.OvenOff;
                    codeMessageEN = MessageString.ResourceManager.GetString("OvenOff", CultureInfo.InvariantCulture);
                    break;
                case 42:
                    codeMessage = MessageString.DoorClose;
                    codeMessageEN = MessageString.ResourceManager.GetString("DoorClose", CultureInfo.InvariantCulture);
                    break;
                case 43:
                    codeMessage = MessageString.OvenOffInput;
                    codeMessageEN = MessageString.ResourceManager.GetString("OvenOffInput", CultureInfo.InvariantCulture);
                    break;
                case 51:
                    codeMessage = MessageString.RinseStart;
                    codeMessageEN = MessageString.ResourceManager.GetString("RinseStart", CultureInfo.InvariantCulture);
                    break;
                case 52:
                    codeMessage = MessageString.SilPurge;
                    codeMessageEN = MessageString.ResourceManager.GetString("SilPurge", CultureInfo.InvariantCulture);
                    break;
                case 53:
                    codeMessage = MessageString.SilDoorOpen;
                    codeMessageEN = MessageString.ResourceManager.GetString("SilDoorOpen", CultureInfo.InvariantCulture);
                    break;
                case 54:
                    codeMessage = MessageString.SilPanelOpen;
                    codeMessageEN = MessageString.ResourceManager.GetString("SilPanelOpen", CultureInfo.InvariantCulture);
                    break;
                case 55:
                    codeMessage = MessageString.SilRackDoorOpen;
                    codeMessageEN = MessageString.ResourceManager.GetString("SilRackDoorOpen", CultureInfo.InvariantCulture);
                    break;
                case 62:
                    codeMessage = MessageString.SilPurgeOff;
                    codeMessageEN = MessageString.ResourceManager.GetString("SilPurgeOff", CultureInfo.InvariantCulture);
                    break;
                case 63:
                    codeMessage = MessageString.SilDoorClose;
                    codeMessageEN = MessageString.ResourceManager.GetString("SilDoorClose", CultureInfo.InvariantCulture);
                    break;
                case 64:
                    codeMessage = MessageString.SilPanelClose;
                    codeMessageEN = MessageString.ResourceManager.GetString("SilPanelClose", CultureInfo.InvariantCulture);
                    break;
                case 65:
                    codeMessage = MessageString.SilRackDoorClose;
                    codeMessageEN = MessageString.ResourceManager.GetString("SilRackDoorClose", CultureInfo.InvariantCulture);
                    break;
            }

            // "X2" gives uppercase hex padded to at least two digits: code 11 becomes "0B" and
            // code 43 becomes "2B"; values of 256 or more simply print more digits.
            string codeHex = lcevent.Code.ToString("X2");
            // "g" is the general short date plus short time pattern. Here it follows the current
            // culture, so the localized message shows the date the way the user's locale writes
            // it.
            string dt = lcevent.Date.ToString("g");
            // With the invariant culture "g" is month/day/year followed by 24-hour hours and
            // minutes, with no seconds. This keeps the neutral message's date layout the same on
            // every machine.
            string dtEN = lcevent.Date.ToString("g", CultureInfo.InvariantCulture);

            // For Unit 0 and Code 11 this yields "[<pump A name>] [<pump off text>] [0x0B] "
            // followed by the date. The invariant line below has the same shape, with neutral
            // names and the invariant date.
            message = String.Format(LOGFORMAT, unitName, codeMessage, codeHex) + dt;
            invariantMessage = String.Format(LOGFORMAT, unitNameEN, codeMessageEN, codeHex) + dtEN;
        }
    }
}
