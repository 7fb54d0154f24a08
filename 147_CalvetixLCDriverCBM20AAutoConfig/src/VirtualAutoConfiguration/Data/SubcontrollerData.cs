/*
 * Holds a subcontroller entry of a virtual configuration as the Subcon component kind. One
 * constructor takes a short name; the other leaves it empty.
 */
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.CommonData;

using _Properties = Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    /// <summary>
    /// サブコントローラ の構成データを格納するクラス
    /// </summary>
    public class SubcontrollerData : VirtualAutoConfigDataBase
    {
        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="typeID">機種ID</param>
        /// <param name="name">正式モデル名</param>
        /// <param name="shortName">略称名</param>
        public SubcontrollerData(byte deviceID, int typeID, string name, string shortName)
            : base(deviceID, EnumVirtualComponent.Subcon, typeID, name, shortName)
        {
        }

        /// <summary>
        /// Same as the constructor above, but passes string.Empty to the base as the short name.
        /// </summary>
        public SubcontrollerData(byte deviceID, int typeID, string name)
            : base(deviceID, EnumVirtualComponent.Subcon, typeID, name, string.Empty)
        {
        }
    }
}
