/*
 * Holds one set of data IDs keyed by a monitor ID, and copies them onto indicator controls whose
 * own monitor ID matches. The four-argument constructor leaves both on/off IDs empty, so the
 * button overload of Setup skips them. IsThis lets a caller pick the service for a monitor ID
 * before calling Setup. Setup rechecks the match itself, so passing it a control for another
 * monitor does nothing.
 */
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030UI.Status.UIControl
{
    /// <summary>
    /// GC2030 R8用 インジケートUIコントロール定義設定サービスです。
    /// </summary>
    internal class IndicateControlSetupService
    {
        #region フィールド
        /// <summary>
        /// Match key for IsThis and Setup; the other IDs are copied only when they are non-empty.
        /// </summary>
        private string _monitorID = string.Empty;
        private string _setPointID = string.Empty;
        private string _setCommandID = string.Empty;
        private string _readyID = string.Empty;
        /// <summary>
        /// Used only by the IndicateControlParameterWithBtn overload of Setup, for the control's
        /// button.
        /// </summary>
        private string _onOffCommandID = string.Empty;
        private string _onOffStatusID = string.Empty;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// GC2030 R8用 インジケートUIコントロール定義設定サービスのコンストラクタです。
        /// </summary>
        /// <param name="monitorID">モニタID</param>
        /// <param name="setPointID">設定値ID</param>
        /// <param name="setCommandID">設定コマンドID</param>
        /// <param name="readyID">レディID</param>
        public IndicateControlSetupService(string monitorID, string setPointID, string setCommandID, string readyID)
            : this(monitorID, setPointID, setCommandID, readyID, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// GC2030 R8用 インジケートUIコントロール定義設定サービスのコンストラクタです。
        /// </summary>
        /// <param name="monitorID">モニタID</param>
        /// <param name="setPointID">設定値ID</param>
        /// <param name="setCommandID">設定コマンドID</param>
        /// <param name="readyID">レディID</param>
        /// <param name="onOffCommandID">ON/OFFコマンドID</param>
        /// <param name="onOffStatusID">ON/OFF状態ID</param>
        public IndicateControlSetupService(string monitorID, string setPointID, string setCommandID, string readyID, string onOffCommandID, string onOffStatusID)
        {
            // Values are stored as given, including null, and both Setup overloads treat null the
            // same as empty.
            _monitorID = monitorID;
            _setPointID = setPointID;
            _setCommandID = setCommandID;
            _readyID = readyID;
            _onOffCommandID = onOffCommandID;
            _onOffStatusID = onOffStatusID;
        }
        #endregion

        #region パブリック メソッド
        /// <summary>
        /// 指定されたモニタＩＤが登録済みのＩＤかを返します。
        /// </summary>
        /// <param name="monitorID">モニタＩＤ</param>
        /// <returns>対象のモニタＩＤ定義の場合にtrue、そうでない場合にfalse</returns>
        public bool IsThis(string monitorID)
        {
            // Ordinal string equality, so a null argument matches only a service created with a
            // null monitor ID.
            return _monitorID == monitorID;
        }

        /// <summary>
        /// 指定されたコントロールへ定義情報をセットアップします。
        /// </summary>
        /// <param name="target">セットアップするコントロール</param>
        public void Setup(Calvetix.GCDriver.GCUIControl.IndicateControlParameterUI target)
        {
            // A control for a different monitor is left entirely unchanged.
            if (target.ID_Monitor != _monitorID)
            {
                return;
            }

            // A null or empty ID leaves the control's existing value in place: a service built
            // with an empty readyID sets ID_Settings and ID_CMD_Set but keeps the control's
            // current ID_Ready.
            if (!string.IsNullOrEmpty(_setPointID))
            {
                target.ID_Settings = _setPointID;
            }
            if (!string.IsNullOrEmpty(_setCommandID))
            {
                target.ID_CMD_Set = _setCommandID;
            }
            if (!string.IsNullOrEmpty(_readyID))
            {
                target.ID_Ready = _readyID;
            }
        }

        /// <summary>
        /// 指定されたコントロールへ定義情報をセットアップします。
        /// </summary>
        /// <param name="target">セットアップするコントロール</param>
        public void Setup(IndicateControlParameterWithBtn target)
        {
            // Same match rule as the other overload.
            if (target.ID_Monitor != _monitorID)
            {
                return;
            }

            if (!string.IsNullOrEmpty(_setPointID))
            {
                target.ID_Settings = _setPointID;
            }
            if (!string.IsNullOrEmpty(_setCommandID))
            {
                target.ID_CMD_Set = _setCommandID;
            }
            if (!string.IsNullOrEmpty(_readyID))
            {
                target.ID_Ready = _readyID;
            }
            // Besides the three shared IDs, this overload also fills the button's command and
            // monitor IDs, with the same skip-when-empty rule.
            if (!string.IsNullOrEmpty(_onOffCommandID))
            {
                target.Btn_ID_CMD_Set = _onOffCommandID;
            }
            if (!string.IsNullOrEmpty(_onOffStatusID))
            {
                target.Btn_ID_Monitor = _onOffStatusID;
            }
        }
        #endregion
    }
}
