using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    /// <summary>
    /// Photodiode array detector model data with no behaviour beyond the base.
    /// </summary>
    public class PDAData : VirtualAutoConfigDataBase
    {
        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="typeID">機種ID</param>
        /// <param name="name">正式モデル名</param>
        /// <param name="shortName">略称名</param>
        public PDAData(byte deviceID, int typeID, string name, string shortName)
            : base(deviceID, EnumVirtualComponent.PDA, typeID, name, shortName)
        {
        }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <param name="typeID">機種ID</param>
        /// <param name="name">正式モデル名</param>
        public PDAData(byte deviceID, int typeID, string name)
            : base(deviceID, EnumVirtualComponent.PDA, typeID, name, string.Empty)
        {
        }
    }
}
