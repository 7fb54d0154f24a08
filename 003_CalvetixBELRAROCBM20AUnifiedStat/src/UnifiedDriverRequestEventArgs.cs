/*
 * Event data for a driver request raised by a module: a device number, a set of identifier
 * strings, and an array of IUCDriverRequest items. The constructor takes the array by ref but only
 * stores the reference, so the raiser and every handler share one array object. A handler can
 * change its elements in place or assign a new array through the setter.
 * DriverRequestListReference lets code in this assembly copy whichever array the property holds at
 * that moment back into its own variable.
 */
using System;
using System.Windows.Forms;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CbmNet;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    #region "UnifiedDriverRequestEventArgsクラス"
    /// <summary>
    /// UnifiedDriverRequestイベント時の引数
    /// </summary>
    public class UnifiedDriverRequestEventArgs : System.EventArgs
    {
        #region プロパティ
        /// <summary>
        /// デバイス番号
        /// </summary>
        public int DeviceNumber
        {
            get;
            set;
        }

        /// <summary>
        /// リクエスト固有の正常終了値を格納するList
        /// </summary>
        public string[] Identifiers
        {
            // No check is made here, so this may be null or empty when the raiser passes it that
            // way.
            get;
            set;
        }

        /// <summary>
        /// 操作値を格納するList
        /// </summary>
        public IUCDriverRequest[] DriverRequestList
        {
            get;
            set;
        }
        #endregion
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="identifiers"></param>
        /// <param name="driverRequestList"></param>
        public UnifiedDriverRequestEventArgs(string[] identifiers, ref IUCDriverRequest[] driverRequestList, int deviceNumber)
        {
            this.DeviceNumber = deviceNumber;
            this.Identifiers = identifiers;
            // Only the reference is stored, so element changes made by handlers are visible to the
            // code that raised the event.
            this.DriverRequestList = driverRequestList;
        }
        #endregion
        #region メソッド部分アクセス用
        /// <summary>
        /// DriverRequestList参照取得用
        /// </summary>
        internal void DriverRequestListReference(ref IUCDriverRequest[] driverRequestList)
        {
            // If a handler replaced the array through the setter, this writes the new array into
            // the caller's variable; otherwise the caller gets back the same array it passed in.
            driverRequestList = this.DriverRequestList;
        }
        #endregion
    }
    #endregion
}
