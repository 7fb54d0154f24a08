/*
 * Holds a fixed pair of device permissions: whether method editing is allowed, and when manual
 * control is allowed. One constructor takes the mode directly. The other folds two manual-control
 * flags into a mode through GetManualControlMode. Both values are set only at construction and can
 * only be read afterwards.
 */
namespace Calvetix.LCDriver.DataHelper
{
    #region DeviceAccessRights

    /// <summary>
    /// 機器状態を格納するクラスです。
    /// </summary>
    public class DeviceAccessRights
    {
        private bool _isMethodEditingAllowed;
        private ManualControlMode _manualControlMode;

        /// <summary>
        /// 指定値からメソッド編集可・不可と、手動制御可・不可の情報をセットして機器状態を生成します。
        /// </summary>
        /// <param name="isMethodEditingAllowed">メソッド編集可・不可</param>
        /// <param name="manualControlMode">手動制御可・不可</param>
        public DeviceAccessRights(bool isMethodEditingAllowed, ManualControlMode manualControlMode)
        {
            this._isMethodEditingAllowed = isMethodEditingAllowed;
            this._manualControlMode = manualControlMode;
        }

        /// <summary>
        /// 指定値からメソッド編集可・不可と、手動制御可・不可の情報をセットして機器状態を生成します。
        /// </summary>
        /// <param name="isMethodEditingAllowed">メソッド編集可・不可</param>
        /// <param name="manualControlIdle">手動制御可・不可</param>
        /// <param name="manualControl">手動制御可・不可</param>
        public DeviceAccessRights(bool isMethodEditingAllowed, bool manualControlIdle, bool manualControl)
        {
            this._isMethodEditingAllowed = isMethodEditingAllowed;
            // The two flags collapse into one mode here, so the separate flag values cannot be
            // read back later.
            this._manualControlMode = GetManualControlMode(manualControlIdle, manualControl);
        }

        private ManualControlMode GetManualControlMode(bool manualControlIdle, bool manualControl)
        {
            // The anytime flag outranks the idle flag. For example, idle true with anytime true
            // gives Anytime, idle true with anytime false gives IdleOnly, and both false gives
            // Never.
            if (manualControl)
            {
                return DataHelper.ManualControlMode.Anytime;
            }

            if (manualControlIdle)
            {
                return DataHelper.ManualControlMode.IdleOnly;
            }

            return DataHelper.ManualControlMode.Never;
        }

        /// <summary>
        /// 接続機器がメソッド編集可能かを表す値を返します。
        /// </summary>
        /// <returns>メソッド編集可・不可</returns>
        public bool IsMethodEditingAllowed
        {
            get { return this._isMethodEditingAllowed; }
        }


        /// <summary>
        /// 接続機器が手動制御可能かを表す値を返します。
        /// </summary>
        /// <returns>手動制御可・不可</returns>
        public ManualControlMode ManualControlMode
        {
            get { return this._manualControlMode; }
        }
    }

    #endregion
}
