/*
 * Formats a key-operation event (an LCEvent with a unit index, an operation code and a date) as
 * two log lines, one in the resource culture and one in the invariant culture. The static
 * constructor fills two parallel 16-entry tables of unit names. GetLogMessage indexes both tables
 * with the event's unit, maps the code to a pair of texts through a switch, and joins unit, text,
 * hex code and date through LOGFORMAT. Unknown units or codes do not fail; they leave the matching
 * bracket empty.
 */
using Calvetix.BELRARO.CBM20A.CbmNet.Properties;
using Calvetix.BELRARO.CBM20A.CbmNet.Resources;
using Calvetix.BELRARO.CBM20A.CommonData;
using System.Text;

namespace Calvetix.BELRARO.CBM20A.CbmNet {
    public class CbmKeyOperation {
        /// <summary>
        /// ログ出力用フォーマット.<br/>
        /// </summary>
        private const string LOGFORMAT = "[{0}] [{1}] [0x{2}] ";

        /// <summary>
        /// ユニットインデックスに対応するユニット名の配列.<br/>
        /// </summary>
        private static readonly string[] UNITNAME_TABLE;

        /// <summary>
        /// Invariant-culture counterpart of UNITNAME_TABLE. It must keep the same length and order,
        /// because GetLogMessage checks the index only against UNITNAME_TABLE and then reads both.
        /// </summary>
        private static readonly string[] UNITNAME_TABLE_EN;

        /// <summary>
        /// 静的クラスコンストラクタ関数.<br/>
        /// ユニットインデックスに対応するユニット名の配列を作成する.<br/>
        /// </summary>
        static CbmKeyOperation() {
            // The index is the event's unit number, and indices 8 to 12 have no name, giving an
            // empty unit bracket. The generated Resources properties resolve in the resources
            // class's culture.
            UNITNAME_TABLE = new string[] {
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_PumpA,  // 0 : PUMP A
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_PumpB,  // 1 : PUMP B
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_PumpC,  // 2 : PUMP C
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_PumpD,  // 3 : PUMP D
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_DetA,  // 4, : DET A
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_DetB,  // 5 : DET B
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_OvenA,  // 6 : OVEN A
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_Sampler,  // 7 : SAMPLER
                string.Empty,  // 8 :
                string.Empty,  // 9 :
                string.Empty,  // 10 :
                string.Empty,  // 11 :
                string.Empty,  // 12 :
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_OvenB,  // 13 : OVEN B
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_OvenC,  // 14 : OVEN C
                Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ComponentName_OvenD  // 15 : OVEN D
            };

            // Each name is looked up by key string. A key that matches no resource makes
            // ResourceManager.GetString return null, which string.Format later prints as empty.
            UNITNAME_TABLE_EN = new string[] {
            Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ResourceManager.GetString("ComponentName_PumpA", System.Globalization.CultureInfo.InvariantCulture),  // 0 : PUMP A
            Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ResourceManager.GetString("ComponentName_PumpB", System.Globalization.CultureInfo.InvariantCulture),  // 1 : PUMP B
            Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ResourceManager.GetString("ComponentName_PumpC", System.Globalization.CultureInfo.InvariantCulture),  // 2 : PUMP C
            Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ResourceManager.GetString("ComponentName_PumpD", System.Globalization.CultureInfo.InvariantCulture),  // 3 : PUMP D
            Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ResourceManager.GetString("ComponentName_DetA", System.Globalization.CultureInfo.InvariantCulture),  // 4, : DET A
            Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ResourceManager.GetString("ComponentName_DetB", System.Globalization.CultureInfo.InvariantCulture),  // 5 : DET B
            Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ResourceManager.GetString("ComponentName_OvenA", System.Globalization.CultureInfo.InvariantCulture),  // 6 : OVEN A
            Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ResourceManager.GetString("ComponentName_Sampler", System.Globalization.CultureInfo.InvariantCulture),  // 7 : SAMPLER
            string.Empty,  // 8 :
            string.Empty,  // 9 :
            string.Empty,  // 10 :
            string.Empty,  // 11 :
            string.Empty,  // 12 :
            Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ResourceManager.GetString("ComponentName_OvenB", System.Globalization.CultureInfo.InvariantCulture),  // 13 : OVEN B
            Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ResourceManager.GetString("ComponentName_OvenC", System.Globalization.CultureInfo.InvariantCulture),  // 14 : OVEN C
            Calvetix.BELRARO.CBM20A.CbmNet.Properties.Resources.ResourceManager.GetString("ComponentName_OvenD", System.Globalization.CultureInfo.InvariantCulture)  // 15 : OVEN D
            };

        }

        /// <summary>
        /// Unit 0 with Code 0x01 gives "[&lt;PumpA name&gt;] [&lt;PumpOn text&gt;] [0x01] "
        /// followed by the date in short date and time form. The invariant line uses the invariant
        /// names and the invariant date form.
        /// </summary>
        public static void GetLogMessage(LCEvent lcevent, out string message, out string invariantMessage) {
            message = string.Empty;
            invariantMessage = string.Empty;
            //
            // ログ用データの整形
            //
            string unitStr = string.Empty;
            string unitStrEnglish = string.Empty;

            // Only the upper bound is checked: units 16 and above keep both unit strings empty
            // instead of throwing.
            if (lcevent.Unit < UNITNAME_TABLE.Length) {
                unitStr = UNITNAME_TABLE[lcevent.Unit];
                unitStrEnglish = UNITNAME_TABLE_EN[lcevent.Unit];
            }

            //
            // key-operation事象名の取得
            //
            string keyOpStr = string.Empty;
            string keyOpStrEnglish = string.Empty;

            // Each case sets the localized text through the generated property and the invariant
            // text by looking up a key string with InvariantCulture. The property and the key must
            // therefore name the same resource.
            switch (lcevent.Code) {
            case 0x01:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.PumpOn;
                // This uses the invariant culture, so the "English" text does not follow the
                // machine's OS language.
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("PumpOn", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x02:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.PumpPurge;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("PumpPurge", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x03:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.PumpOnInput;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("PumpOnInput", System.Globalization.CultureInfo.InvariantCulture);
                break;
            // Codes 0x04 to 0x0A and 0x0C have no case; they reach default, and the operation
            // bracket stays empty while the code is still printed. Note 0x01 and 0x0B, and 0x03
            // and 0x0D, are ten apart.
            case 0x0B:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.PumpOff;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("PumpOff", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x0D:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.PumpOffInput;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("PumpOffInput", System.Globalization.CultureInfo.InvariantCulture);
                break;
            // Codes 0x15 to 0x18 form a consecutive run, and 0x0E to 0x14 have no case.
            case 0x15:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.DetZero;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("DetZero", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x16:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.RidBalance;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("RidBalance", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x17:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.RidRflowOn;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("RidRflowOn", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x18:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.RidRflowOff;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("RidRflowOff", System.Globalization.CultureInfo.InvariantCulture);
                break;
            // 0x1F, 0x20 and 0x21 sit ten below 0x29, 0x2A and 0x2B, matching OvenOn, DoorOpen and
            // OvenOnInput with OvenOff, DoorClose and OvenOffInput.
            case 0x1F:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.OvenOn;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("OvenOn", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x20:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.DoorOpen;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("DoorOpen", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x21:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.OvenOnInput;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("OvenOnInput", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x29:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.OvenOff;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("OvenOff", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x2A:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.DoorClose;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("DoorClose", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x2B:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.OvenOffInput;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("OvenOffInput", System.Globalization.CultureInfo.InvariantCulture);
                break;
            // Sil-prefixed texts span 0x34 to 0x37 and 0x3E to 0x41. Each of 0x34 to 0x37 has a
            // counterpart ten higher, while RinseStart at 0x33 has none at 0x3D.
            case 0x33:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.RinseStart;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("RinseStart", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x34:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.SilPurge;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("SilPurge", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x35:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.SilDoorOpen;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("SilDoorOpen", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x36:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.SilPanelOpen;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("SilPanelOpen", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x37:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.SilRackDoorOpen;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("SilRackDoorOpen", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x3E:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.SilPurgeOff;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("SilPurgeOff", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x3F:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.SilDoorClose;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("SilDoorClose", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x40:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.SilPanelClose;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("SilPanelClose", System.Globalization.CultureInfo.InvariantCulture);
                break;
            case 0x41:
                keyOpStr = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.SilRackDoorClose;
                keyOpStrEnglish = Calvetix.BELRARO.CBM20A.CbmNet.Resources.MessageString.ResourceManager.GetString("SilRackDoorClose", System.Globalization.CultureInfo.InvariantCulture);
                break;
            // Unlisted codes leave both texts empty, giving "[]" for the operation part.
            default:
                break;
            }

            //
            // Log-Message文字列生成
            //
            string codeStr = lcevent.Code.ToString("X2");
            // "g" is the current culture's short date plus short time pattern, so this line varies
            // with the machine's settings.
            string dateStr = lcevent.Date.ToString("g");
            // The invariant culture's "g" pattern is MM/dd/yyyy HH:mm, which keeps the invariant
            // line in one fixed form.
            string dateStrEnglish = lcevent.Date.ToString("g", System.Globalization.CultureInfo.InvariantCulture);
            // The date is appended after the formatted prefix rather than passed to string.Format,
            // and LOGFORMAT ends with the space that separates them.
            message = string.Format(LOGFORMAT, unitStr, keyOpStr, codeStr) + dateStr;
            invariantMessage = string.Format(LOGFORMAT, unitStrEnglish, keyOpStrEnglish, codeStr) + dateStrEnglish;
        }
    }
}
