namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    using Calvetix.UniversalControl.KeyValueInterfaces;

    /// <summary>
    /// KeyLock Statusに対応したRunReady処理レディチェッククラス
    /// </summary>
    public class KeyLockReadyCheck : IDeviceReadyCheck
    {
        /// <summary>
        /// Keyを取得するためのKey
        /// </summary>
        private string _keyLockUCID;

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyLockReadyCheck" /> class. 
        /// コンストラクタ
        /// </summary>
        /// <param name="keyLockUCID">通信するデバイスの情報</param>
        public KeyLockReadyCheck(string keyLockUCID)
        {
            this._keyLockUCID = keyLockUCID;
        }

        /// <summary>
        /// 処理を実行できる状態になっているかを判定する
        /// </summary>
        /// <param name="deviceControl">通信するデバイスの情報</param>
        /// <returns>The result of ready check.</returns>
        public bool IsReady(IDeviceControl deviceControl)
        {
            // A status that is missing or not a bool counts as unlocked, so the device is reported
            // ready.
            IUCKeyValueBool lockStatus = deviceControl.GetStatusKeyValue(this._keyLockUCID) as IUCKeyValueBool;
            if (lockStatus == null)
            {
                return true;
            }

            // Ready only while the lock flag is false.
            return !lockStatus.Value;
        }
    }

    /// <summary>
    /// Null Object Pattern
    /// RunReady処理レディチェッククラス
    /// </summary>
    public class NullDeviceReadyCheck : IDeviceReadyCheck
    {
        /// <summary>
        /// 処理を実行できる状態になっているかを判定する
        /// </summary>
        /// <param name="deviceControl">通信するデバイスの情報</param>
        /// <returns>The result of ready check.</returns>
        public bool IsReady(IDeviceControl deviceControl)
        {
            // Used when no key-lock ID is configured, so the device is always reported ready.
            return true;
        }
    }
}
