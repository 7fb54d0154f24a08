/*
 * Holds a RackChanger component entry with type ID 0 and a fixed model name, and sets ROMVersion
 * to the fixed text "2.00" after the base constructor runs.
 */
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    /// <summary>
    /// ラック切り替え機の情報を格納するクラス
    /// </summary>
    class RackChangerData : VirtualAutoConfigDataBase
    {
        /// <summary>
        /// このクラスを初期化する
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        public RackChangerData(byte deviceID)
            : base(deviceID, EnumVirtualComponent.RackChanger, 0, "Rack Changer II")
        {
            ROMVersion = "2.00";
        }
    }
}
