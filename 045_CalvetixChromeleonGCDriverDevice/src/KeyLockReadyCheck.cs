/*
 * Reports a device as ready unless the boolean status value stored under the given key-lock ID is
 * true; a missing or non-boolean value also counts as ready.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public class KeyLockReadyCheck : IDeviceReadyCheck
    {
        private string _keyLockUCID;

        public KeyLockReadyCheck(string keyLockUCID)
        {
            _keyLockUCID = keyLockUCID;
        }

        public bool IsReady(IDeviceControl deviceControl)
        {
            // ここに来ないはず
            if (!(deviceControl.GetStatusKeyValue(_keyLockUCID) is IUCKeyValueBool value))
            {
                return true;
            }
            // キーロック中なら準備完了でないことになる
            return !value.Value;
        }
    }
}
