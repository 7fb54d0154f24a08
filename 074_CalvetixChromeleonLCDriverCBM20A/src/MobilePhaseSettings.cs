/*
 * Converts between a list of MobilePhaseSetting objects and XML whose root holds a
 * MobilePhaseDataList of MobilePhaseData elements, one per setting. Parse builds one setting per
 * element and copies in each field it can read, leaving the other fields at their defaults.
 * GetRackInfoXml writes every field under a PumpMobilePhaseSettings root, so its output can be fed
 * straight back to Parse. The element names used by the two methods must stay identical for the
 * data to round-trip.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// MobilePhaseSettingsクラス
    /// </summary>
    public class MobilePhaseSettings
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private MobilePhaseSettings()
        {
        }

        /// <summary>
        /// パースを行う。
        /// </summary>
        /// <param name="infoXml">情報XML</param>
        /// <returns>Parseした値</returns>
        public static List<MobilePhaseSetting> Parse(string infoXml)
        {
            var settingList = new List<MobilePhaseSetting>();
            // XElement.Parse throws on malformed XML. The root name is not checked; if
            // MobilePhaseDataList is missing, the Elements call on null throws.
            var paseData = XElement.Parse(infoXml);
            var target = paseData.Element("MobilePhaseDataList").Elements("MobilePhaseData");
            foreach (var one in target)
            {
                // Unlike MPRackInfo.Parse, every MobilePhaseData element yields a setting, even
                // when none of its values can be read.
                var setting = new MobilePhaseSetting();
                {
                    int volumeA;
                    // A missing SetVolumeA element or non-integer text leaves CapacityA at 0. The
                    // brace blocks keep each temporary variable local to its field.
                    if (one.Element("SetVolumeA") != null && int.TryParse(one.Element("SetVolumeA").Value, out volumeA))
                    {
                        setting.CapacityA = volumeA;
                    }
                }
                {
                    int volumeB;
                    if (one.Element("SetVolumeB") != null && int.TryParse(one.Element("SetVolumeB").Value, out volumeB))
                    {
                        setting.CapacityB = volumeB;
                    }
                }
                {
                    int volumeC;
                    if (one.Element("SetVolumeC") != null && int.TryParse(one.Element("SetVolumeC").Value, out volumeC))
                    {
                        setting.CapacityC = volumeC;
                    }
                }
                {
                    int volumnD;
                    if (one.Element("SetVolumeD") != null && int.TryParse(one.Element("SetVolumeD").Value, out volumnD))
                    {
                        setting.CapacityD = volumnD;
                    }
                }
                {
                    int alarm;
                    // AlarmLevel has no null check, unlike the other fields, so an entry without
                    // it throws. Text that is not an integer leaves the level at 0.
                    if (int.TryParse(one.Element("AlarmLevel").Value, out alarm))
                    {
                        setting.AlarmLevel = alarm;
                    }
                }
                {
                    // A missing name element leaves the name null. A present but empty element
                    // gives an empty string.
                    if (one.Element("SolventNameA") != null)
                    {
                        var name = one.Element("SolventNameA").Value;
                        setting.SolventNameA = name;
                    }
                }
                {
                    if (one.Element("SolventNameB") != null)
                    {
                        var name = one.Element("SolventNameB").Value;
                        setting.SolventNameB = name;
                    }
                }
                {
                    if (one.Element("SolventNameC") != null)
                    {
                        var name = one.Element("SolventNameC").Value;
                        setting.SolventNameC = name;
                    }
                }
                {
                    if (one.Element("SolventNameD") != null)
                    {
                        var name = one.Element("SolventNameD").Value;
                        setting.SolventNameD = name;
                    }
                }
                // List order follows document order of the MobilePhaseData elements.
                settingList.Add(setting);
            }
            return settingList;
        }

        /// <summary>
        /// 情報XMLを取得する
        /// </summary>
        /// <param name="settings">移動相設定</param>
        /// <returns>情報XML</returns>
        public static string GetRackInfoXml(List<MobilePhaseSetting> settings)
        {
            // The root name differs from the one used for rinse settings, but Parse only reads the
            // MobilePhaseDataList child and does not look at the root.
            var info = new XElement("PumpMobilePhaseSettings");
            var strokElements = new XElement("MobilePhaseDataList");
            foreach (var setting in settings)
            {
                // All nine child elements are always written. Null names become empty elements,
                // and integers are written as their decimal text.
                strokElements.Add(new XElement(
                    "MobilePhaseData",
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
            info.Add(strokElements);
            return info.ToString();
        }
    }
}
