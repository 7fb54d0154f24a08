/*
 * Answers rack queries from a plate type, a tray range and a flag saying whether a rack was
 * specified, all fixed by the constructor. RackName maps the plate type to a named string
 * resource. GetPossibleTrayNumber hands back the stored tray range. GetMaxVialNumber maps the
 * plate type to a code and passes it to SILRack.GetMaxVial_LC2030.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    /// <summary>
    /// Class for Injector Capability
    /// 本來は方針通りにするべきだが、このモジュールでは、
    /// 設定情報画面で、Rack種類だけではなく、非サポートのWell数を設定する必要が発生したので、
    /// Rack種類、非サポートのWell数をパラメータとして受け取るものを暫定で用意しました。
    /// </summary>
    internal class RackSettings : IRackSettings
    {
        /// <summary>
        /// Set only by the constructor; both RackName and GetMaxVialNumber switch on it.
        /// </summary>
        private MethodUIData.EnumPlateType _plateType;
        /// <summary>
        /// Get the valid Rack name
        /// </summary>
        public string RackName
        {
            get
            {
                switch (_plateType)
                {
                    case MethodUIData.EnumPlateType.MTP_96:
                        return Resources.NamedStrings.MTP_96;
                    case MethodUIData.EnumPlateType.DWP_96:
                        return Resources.NamedStrings.DWP_96;
                    case MethodUIData.EnumPlateType.Vial_1p5mL:
                        return Resources.NamedStrings.Vial_1p5mL;
                    case MethodUIData.EnumPlateType.MTP_384:
                        return Resources.NamedStrings.MTP_384;
                    case MethodUIData.EnumPlateType.DWP_384:
                        return Resources.NamedStrings.DWP_384;
                    case MethodUIData.EnumPlateType.Vial_1mL:
                        return Resources.NamedStrings.Vial_1mL;
                    case MethodUIData.EnumPlateType.Vial_4mL:
                        return Resources.NamedStrings.Vial_4mL;
                    default:
                        // A plate type outside the seven listed cases gives an empty name rather
                        // than an exception.
                        return "";
                }
            }
        }
        /// <summary>
        /// Use this method to get the current Tray valid range.
        /// </summary>
        /// <returns></returns>
        private List<int> _possibleTrayNumber = new List<int>();

        /// <summary>
        /// Returns the stored list itself rather than a copy, so a caller that edits it changes
        /// what later calls return. No check ensures the first entry is not greater than the
        /// second.
        /// </summary>
        public List<int> GetPossibleTrayNumber()
        {
          return _possibleTrayNumber;
        }

        /// <summary>
        /// Use this method to get the Vial valid range depending on rack type.
        /// </summary>
        /// <returns></returns>
        public int GetMaxVialNumber()
        {
            // INSTRUMENTTYPE_LC2040C(82)の場合でも、サポートするため、追加ボタンでのRack一覧を作成する時に呼ばれる、
            // このメソッドでも、対応する必要がある。81 or 82の違いは、Portの何で取るか方法で区別するとして、
            // ここは、GetMaxVial_LC2030で同様に対応可能なMaxVialを返すことにした。
            if (_rackSpecified == false)
            {
                // With no rack specified the plate type is ignored and the code used for MTP_384
                // is passed, so both cases report the same maximum.
                return SILRack.GetMaxVial_LC2030(85);
            }
            else
            {
                switch (_plateType)
                {
                    case MethodUIData.EnumPlateType.MTP_96:
                        return SILRack.GetMaxVial_LC2030(84);
                    case MethodUIData.EnumPlateType.DWP_96:
                        return SILRack.GetMaxVial_LC2030(86);
                    case MethodUIData.EnumPlateType.Vial_1p5mL:
                        return SILRack.GetMaxVial_LC2030(83);
                    case MethodUIData.EnumPlateType.MTP_384:
                        return SILRack.GetMaxVial_LC2030(85);
                    case MethodUIData.EnumPlateType.DWP_384:
                        return SILRack.GetMaxVial_LC2030(87);
                    case MethodUIData.EnumPlateType.Vial_1mL:
                        return SILRack.GetMaxVial_LC2030(81);
                    case MethodUIData.EnumPlateType.Vial_4mL:
                        return SILRack.GetMaxVial_LC2030(82);
                    default:
                        // An unlisted plate type reports a maximum of 1 instead of failing.
                        return 1;
                }
            }
        }
        /// <summary>
        /// Set Rack settings
        /// </summary>
        /// <param name="plateType">Rackの種類</param>
        /// <param name="minTrayNumber">minimum valid number of Tray</param>
        /// <param name="maxTrayNumber">maximum valid number of Tray</param>
        public RackSettings(MethodUIData.EnumPlateType plateType, int minTrayNumber, int maxTrayNumber, bool rackSpecified)
        {
            _plateType = plateType;
            // Replaces the list from the field initializer with one of exactly two entries,
            // minimum first and maximum second; for example, arguments 1 and 2 give [1, 2].
            _possibleTrayNumber = new List<int>();
            _possibleTrayNumber.Add (minTrayNumber);
            _possibleTrayNumber.Add (maxTrayNumber);
            // Read only by GetMaxVialNumber, so assigning it after the list is built is harmless.
            _rackSpecified = rackSpecified;
        }
        private bool _rackSpecified;
    }
}
