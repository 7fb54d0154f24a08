using System;
using System.IO;
using System.Reflection;
using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20CtrlNET
{
    /// <summary>
    /// Reads the demo settings from HS20Ctrl.ini placed next to this assembly, section [Mode]:
    /// Demo, InstrumentType, TransferLineType, ValveType and EnableBCR as integers, e.g. "Demo=1".
    /// Missing file or keys keep the defaults (no demo, a trap model like HS20DemoConfig's).
    /// </summary>
    public class HS20CtrlINI
    {
        private const string SECTION = "Mode";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HS20CtrlINI()
        {
            IsDemoMode = false;
            InstrumentType = HS20InstType.Trap;
            TransferLineType = HS20TransferType.Normal;
            ValveType = HS20ValveType.MiddleTemp;
            EnableBCR = false;

            // iniファイル名
            string iniFileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "HS20Ctrl.ini");
            if (!File.Exists(iniFileName))
            {// iniファイルが見つからない場合
                return;
            }

            string section = null;
            foreach (string line in File.ReadAllLines(iniFileName))
            {
                string text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    section = text.Substring(1, text.Length - 2).Trim();
                    continue;
                }
                int separator = text.IndexOf('=');
                int value;
                // Like GetPrivateProfileInt, section and key names ignore case and a value that is
                // not a number leaves the default.
                if (!string.Equals(section, SECTION, StringComparison.OrdinalIgnoreCase) || separator < 0
                    || !int.TryParse(text.Substring(separator + 1).Trim(), out value))
                {
                    continue;
                }
                switch (text.Substring(0, separator).Trim().ToLowerInvariant())
                {
                    case "demo": IsDemoMode = (0 < value); break;
                    case "instrumenttype": InstrumentType = (HS20InstType)value; break;
                    case "transferlinetype": TransferLineType = (HS20TransferType)value; break;
                    case "valvetype": ValveType = (HS20ValveType)value; break;
                    case "enablebcr": EnableBCR = (0 < value); break;
                }
            }
        }

        /// <summary>
        /// デモモード
        /// </summary>
        public bool IsDemoMode { get; private set; }

        public HS20InstType InstrumentType { get; private set; }

        public HS20TransferType TransferLineType { get; private set; }

        public HS20ValveType ValveType { get; private set; }

        public bool EnableBCR { get; private set; }
    }
}
