/*
 * Carries, from a driver's change request, the identifiers used for comparison and the array of
 * driver requests. The array passed to the constructor is stored as the same instance.
 * DriverRequestListReference writes the array currently held, possibly replaced by a handler, back
 * into a caller's variable.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// ドライバから登録IrreguralParameterへの変更を要求した際に発生するイベントで使用するイベント引数クラスです。
    /// </summary>
    public class DriverRequestEventArgs : EventArgs
    {
        #region プロパティ

        /// <summary>
        /// 各IRCDriverConfigParameterの比較用Identifierを取得または設定します。
        /// </summary>
        /// <remarks>
        /// プロパティの数が変わるような場合は、ドライバ側で対応オプションを
        /// 足すか対応プロパティ番号を付ける仕組みの対応が必要になります。
        /// </remarks>
        public String[] Identifiers { get; set; }

        /// <summary>
        /// ドライバより変更の申請があった
        /// IRCDriverConfigParameter.Identifier(string)と変更後のIRCDriverRequest（の配列）を取得または設定します。
        /// </summary>
        public IUCDriverRequest[] DriverRequestList { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="identifiers">比較用Identifierの配列。</param>
        /// <param name="driverRequestList">IRCDriverRequestのコレクション。</param>
        public DriverRequestEventArgs(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            this.Identifiers = identifiers;
            // The ref parameter is only read here, so the caller's variable is not changed;
            // element edits made by handlers are still visible to the caller.
            this.DriverRequestList = driverRequestList;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// IRCDriverRequestのコレクションへの参照を返却する。
        /// </summary>
        /// <param name="driverRequestList">IRCDriverRequestのコレクション。</param>
        internal void DriverRequestListReference(ref IUCDriverRequest[] driverRequestList)
        {
            // Assigns the current array reference, including one a handler swapped in, to the
            // caller's variable.
            driverRequestList = this.DriverRequestList;
        }

        #endregion
    }
}
