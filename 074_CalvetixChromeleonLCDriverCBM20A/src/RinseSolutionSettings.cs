/*
 * Converts between a list of RinseSolutionSetting objects and XML that uses the same
 * MobilePhaseDataList and MobilePhaseData element names as the pump version, but with SetVolume,
 * AlarmLevel and SolventName as the children. Parse keeps only entries whose volume and alarm
 * level are both integers. GetRackInfoXml writes every setting under a SamplerMobilePhaseSettings
 * root, and its output can be parsed back.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// RinseSolutionSettingsクラス
    /// </summary>
    public class RinseSolutionSettings
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private RinseSolutionSettings()
        {
        }

        /// <summary>
        /// パースを行う。
        /// </summary>
        /// <param name="infoXml">情報XML</param>
        /// <returns>Parseした値</returns>
        public static List<RinseSolutionSetting> Parse(string infoXml)
        {
            var settingList = new List<RinseSolutionSetting>();
            var paseData = XElement.Parse(infoXml);
            // The root name is not checked. A missing MobilePhaseDataList makes the Elements call
            // on null throw.
            var target = paseData.Element("MobilePhaseDataList").Elements("MobilePhaseData");
            foreach (var one in target)
            {
                int volume;
                int alarm;
                // Entries with non-integer text are skipped. A missing SetVolume or AlarmLevel
                // element throws instead, because Value is read without a null check.
                if (int.TryParse(one.Element("SetVolume").Value, out volume) &&
                    int.TryParse(one.Element("AlarmLevel").Value, out alarm))
                {
                    var setting = new RinseSolutionSetting();
                    setting.Capacity = volume;
                    setting.AlarmLevel = alarm;
                    // SolventName must be present, or reading Value on null throws.
                    var name = one.Element("SolventName").Value;
                    setting.SolventName = name;
                    settingList.Add(setting);
                }
            }
            return settingList;
        }

        /// <summary>
        /// 情報XMLを取得する
        /// </summary>
        /// <param name="settings">サンプラ設定</param>
        /// <returns>情報XML</returns>
        public static string GetRackInfoXml(List<RinseSolutionSetting> settings)
        {
            var info = new XElement("SamplerMobilePhaseSettings");
            var strokElements = new XElement("MobilePhaseDataList");
            foreach (var setting in settings)
            {
                // All three elements are always written, with a null name becoming an empty
                // element.
                strokElements.Add(new XElement(
                    "MobilePhaseData",
                    new XElement("SetVolume", setting.Capacity),
                    new XElement("AlarmLevel", setting.AlarmLevel),
                    new XElement("SolventName", setting.SolventName)
                    ));
            }
            info.Add(strokElements);
            return info.ToString();
        }
    }
}
