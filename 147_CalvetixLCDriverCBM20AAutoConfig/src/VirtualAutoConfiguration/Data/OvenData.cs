using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    /// <summary>
    /// Oven model data with no behaviour beyond the base.
    /// </summary>
    public class OvenData : VirtualAutoConfigDataBase
    {
        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="typeID">機種ID</param>
        /// <param name="name">正式モデル名</param>
        /// <param name="shortName">略称名</param>
        public OvenData(byte deviceID, int typeID, string name, string shortName)
            : base(deviceID, EnumVirtualComponent.Oven, typeID, name, shortName)
        {
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="typeID">機種ID</param>
        /// <param name="name">正式モデル名</param>
        public OvenData(byte deviceID, int typeID, string name)
            : base(deviceID, EnumVirtualComponent.Oven, typeID, name, string.Empty)
        {
        }
    }
}
