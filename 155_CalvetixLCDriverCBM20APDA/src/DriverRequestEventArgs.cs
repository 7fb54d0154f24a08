/*
 * Carries matching arrays of identifiers and driver requests through an event. A handler can
 * assign a new DriverRequestList, and the code that raised the event reads it back through
 * DriverRequestListReference.
 */
using System;

using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// DriverRequest用のイベントオブジェクトクラスです
    /// </summary>
    public class DriverRequestEventArgs : EventArgs
    {
        /// <summary>
        /// 識別子配列を取得または設定する
        /// </summary>
        public string[] Identifiers { get; set; }

        /// <summary>
        /// DriverRequestの配列を取得または設定する
        /// </summary>
        public IUCDriverRequest[] DriverRequestList { get; set; }

        /// <summary>
        /// コンストラクタです  
        /// </summary>
        /// <param name="identifiers">識別子配列</param>
        /// <param name="driverRequestList">DriverRequest配列</param>
        public DriverRequestEventArgs(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // Both arrays are stored by reference, not copied, so changes to their elements are
            // visible to the caller.
            this.Identifiers = identifiers;
            this.DriverRequestList = driverRequestList;
        }

        /// <summary>
        /// 戻り値を引数に入力する為の参照処理を定義します
        /// </summary>
        /// <param name="driverRequestList">DriverRequest配列の設定先</param>
        internal void DriverRequestListReference(ref IUCDriverRequest[] driverRequestList)
        {
            // Writes the current list, which may be one assigned by a handler or null, into the
            // caller's variable.
            driverRequestList = this.DriverRequestList;
        }
    }
}
