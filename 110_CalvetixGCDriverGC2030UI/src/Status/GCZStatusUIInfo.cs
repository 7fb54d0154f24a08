/*
 * Holds the GC DLL ID, device name and HSS DLL ID that the system check UI needs, all fixed at
 * construction.
 */
using Calvetix.GCDriver.SupportedDevices;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// 2030GCZ_SystemCheck UIの使用に必要な情報を保持する
    /// </summary>
    public class GCZStatusUIInfo
    {
        EDllID _gcDllID;
        string _gcDeviceName = string.Empty;
        EDllID _hssDllID;

        public GCZStatusUIInfo(
            EDllID gcDllID,
            string gcDeviceName,
            EDllID hssDllID
            )
        {
            _gcDllID = gcDllID;
            _gcDeviceName = gcDeviceName;
            _hssDllID = hssDllID;
        }


        public EDllID GetGCDllID()
        {
            return _gcDllID;
        }

        public string GetGCDeviceName()
        {
            return _gcDeviceName;            
        }

        public EDllID GetHSSDllID()
        {
            return _hssDllID;
        }


        /// <summary>
        /// True only for HS20 or HS10; the factory passes NoUse when no ExtHSS is installed, which
        /// gives false.
        /// </summary>
        public bool IsHSSExisted()
        {
            return _hssDllID == EDllID.HS20
                || _hssDllID == EDllID.HS10;
        }

    }
}
