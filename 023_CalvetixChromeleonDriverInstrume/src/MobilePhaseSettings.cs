/*
 * Converts a list of MobilePhaseSetting records to and from an XML string. The XML has a
 * PumpMobilePhaseSettings root holding a MobilePhaseDataList element, with one MobilePhaseData
 * child per record. Parse starts each record from a new MobilePhaseSetting and overwrites only the
 * values the XML supplies, so missing or non-integer fields keep 0 or null. GetRackInfoXml writes
 * every field, so its output parses back to equal numbers, although null solvent names come back
 * as empty strings. MobilePhaseSetting itself simply holds four volumes, an alarm level and four
 * solvent names, for channels A to D.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.ChromeleonDriver.InstrumentDomain
{
    /// <summary>
    /// 移動層の設定情報を扱うヘルパークラス。
    /// </summary>
    public class MobilePhaseSettings
    {
        #region Life Cycle =============================================================================
        /// <summary>
        /// .Ctor
        /// </summary>
        private MobilePhaseSettings() { }
        #endregion =====================================================================================

        #region Method =================================================================================
        /// <summary>
        /// Info文字列を移動層設定情報に変換する。
        /// </summary>
        /// <param name="infoXml">XML文字列</param>
        /// <returns>移動層設定情報</returns>
        public static List<MobilePhaseSetting> Parse(string infoXml)
        {
            List<MobilePhaseSetting> capacities = new List<MobilePhaseSetting>();
            // Only the root's MobilePhaseDataList child is read, whatever the root is named. If
            // that child is missing, enumerating it throws NullReferenceException.
            XElement root = XElement.Parse(infoXml);
            foreach (var element in root.Element("MobilePhaseDataList").Elements("MobilePhaseData"))
            {
                // デフォルト値を設定
                MobilePhaseSetting capacity = new MobilePhaseSetting();
                // temp is shared by every numeric field. It is copied into the record only when
                // that field's TryParse succeeds, so a failed parse never writes its 0.
                int temp;
                // 数値項目を確認し、セットする。
                if (element.Element("SetVolumeA") != null && int.TryParse(element.Element("SetVolumeA").Value, out temp))
                {
                    // Volumes A to D are set only when the element exists and holds an integer. A
                    // missing element, or text such as 1.5, keeps the default 0.
                    capacity.CapacityA = temp;
                }
                if (element.Element("SetVolumeB") != null && int.TryParse(element.Element("SetVolumeB").Value, out temp))
                {
                    capacity.CapacityB = temp;
                }
                if (element.Element("SetVolumeC") != null && int.TryParse(element.Element("SetVolumeC").Value, out temp))
                {
                    capacity.CapacityC = temp;
                }
                if (element.Element("SetVolumeD") != null && int.TryParse(element.Element("SetVolumeD").Value, out temp))
                {
                    capacity.CapacityD = temp;
                }
                // Unlike the volumes, AlarmLevel is read without a null check, so a
                // MobilePhaseData without an AlarmLevel child throws NullReferenceException. A
                // value that is present but not an integer keeps the default 0.
                if (int.TryParse(element.Element("AlarmLevel").Value, out temp))
                {
                    capacity.AlarmLevel = temp;
                }
                // 文字項目を確認し、セットする。
                if (element.Element("SolventNameA") != null)
                {
                    // A solvent name is copied whenever its element exists, even when the element
                    // is empty. An empty element therefore gives an empty string, while a missing
                    // one leaves the name null.
                    var solventName = element.Element("SolventNameA").Value;
                    capacity.SolventNameA = solventName;
                }
                if (element.Element("SolventNameB") != null)
                {
                    var solventName = element.Element("SolventNameB").Value;
                    capacity.SolventNameB = solventName;
                }
                if (element.Element("SolventNameC") != null)
                {
                    var solventName = element.Element("SolventNameC").Value;
                    capacity.SolventNameC = solventName;
                }
                if (element.Element("SolventNameD") != null)
                {
                    var solventName = element.Element("SolventNameD").Value;
                    capacity.SolventNameD = solventName;
                }

                // リストに追加
                capacities.Add(capacity);
            }
            // One record is returned per MobilePhaseData element, in document order, with none
            // skipped.
            return capacities;
        }

        /// <summary>
        /// 移動相設定情報XMLを返す。
        /// </summary>
        /// <param name="settings">移動相設定情報リスト</param>
        /// <returns>移動相設定情報XML表現</returns>
        public static string GetRackInfoXml(List<MobilePhaseSetting> settings)
        {
            // settings must not be null. An empty list writes an empty MobilePhaseDataList, which
            // Parse reads back as an empty list.
            XElement element = new XElement("PumpMobilePhaseSettings");
            XElement mobilephases = new XElement("MobilePhaseDataList");
            foreach (MobilePhaseSetting setting in settings)
            {
                // Every field is written for each record, including zero volumes and null names,
                // which become empty elements. The element names match the ones Parse looks up.
                mobilephases.Add(
                    new XElement("MobilePhaseData",
                        new XElement("SetVolumeA", setting.CapacityA),
                        new XElement("SetVolumeB", setting.CapacityB),
                        new XElement("SetVolumeC", setting.CapacityC),
                        new XElement("SetVolumeD", setting.CapacityD),
                        new XElement("AlarmLevel", setting.AlarmLevel),
                        new XElement("SolventNameA", setting.SolventNameA),
                        new XElement("SolventNameB", setting.SolventNameB),
                        new XElement("SolventNameC", setting.SolventNameC),
                        new XElement("SolventNameD", setting.SolventNameD)
                    ));
            }
            element.Add(mobilephases);
            return element.ToString();
        }
        #endregion =====================================================================================
    }

    /// <summary>
    /// 移動相の設定情報
    /// </summary>
    public class MobilePhaseSetting
    {
        #region Field ==================================================================================
        /// <summary>
        /// 設定容量Aを格納するフィールド
        /// </summary>
        private int _capacityA;
        /// <summary>
        /// 設定容量Bを格納するフィールド
        /// </summary>
        private int _capacityB;
        /// <summary>
        /// 設定容量Cを格納するフィールド
        /// </summary>
        private int _capacityC;
        /// <summary>
        /// 設定容量Dを格納するフィールド
        /// </summary>
        private int _capacityD;
        /// <summary>
        /// アラーム発生容量を格納するフィールド
        /// </summary>
        private int _alarmLevel;
        /// <summary>
        /// ソルベント名称Aを格納するフィールド
        /// </summary>
        private string _nameA;
        /// <summary>
        /// ソルベント名称Bを格納するフィールド
        /// </summary>
        private string _nameB;
        /// <summary>
        /// ソルベント名称Cを格納するフィールド
        /// </summary>
        private string _nameC;
        /// <summary>
        /// ソルベント名称Dを格納するフィールド
        /// </summary>
        private string _nameD;
        #endregion =====================================================================================

        /// <summary>
        /// Leaves all volumes and the alarm level at 0 and all solvent names null. Parse relies on
        /// these values for fields the XML omits or cannot parse.
        /// </summary>
        public MobilePhaseSetting() { }

        /// <summary>
        /// 設定容量A
        /// </summary>
        public int CapacityA
        {
            // Values are stored without any range check; the other volume and alarm-level setters
            // behave the same way.
            set
            {
                this._capacityA = value;
            }

            get
            {
                return this._capacityA;
            }
        }
        /// <summary>
        /// 設定容量B
        /// </summary>
        public int CapacityB
        {
            set
            {
                this._capacityB = value;
            }

            get
            {
                return this._capacityB;
            }
        }
        /// <summary>
        /// 設定容量C
        /// </summary>
        public int CapacityC
        {
            set
            {
                this._capacityC = value;
            }

            get
            {
                return this._capacityC;
            }
        }
        /// <summary>
        /// 設定容量D
        /// </summary>
        public int CapacityD
        {
            set
            {
                this._capacityD = value;
            }

            get
            {
                return this._capacityD;
            }
        }
        /// <summary>
        /// アラーム発生容量
        /// </summary>
        public int AlarmLevel
        {
            set
            {
                this._alarmLevel = value;
            }

            get
            {
                return this._alarmLevel;
            }
        }
        /// <summary>
        /// ソルベント名称A
        /// </summary>
        public string SolventNameA
        {
            // Names are stored as given, null included; GetRackInfoXml writes a null name as an
            // empty element.
            set
            {
                this._nameA = value;
            }

            get
            {
                return this._nameA;
            }
        }
        /// <summary>
        /// ソルベント名称B
        /// </summary>
        public string SolventNameB
        {
            set
            {
                this._nameB = value;
            }

            get
            {
                return this._nameB;
            }
        }
        /// <summary>
        /// ソルベント名称C
        /// </summary>
        public string SolventNameC
        {
            set
            {
                this._nameC = value;
            }

            get
            {
                return this._nameC;
            }
        }
        /// <summary>
        /// ソルベント名称D
        /// </summary>
        public string SolventNameD
        {
            set
            {
                this._nameD = value;
            }

            get
            {
                return this._nameD;
            }
        }
    }
}
