/*
 * Displays an Aft unit's pressure and back-flush time. The constructor binds each indicator to
 * status IDs from the Aft data and builds command IDs from the module's AFT number. Each indicator
 * is handed to the base class only after its IDs are set.
 */
using System.Linq.Expressions;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030Config;

namespace Calvetix.GCDriver.GC2030UI.Status.Aft
{
    /// <summary>
    /// GC2030 Aft機能のステータスを一行で表示するUIコントロールクラス
    /// </summary>
    public partial class S_AftSimpleStatusUI : AftStatusUIBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="refStatusData">UI表示に表示する状態値を含むステータスデータ</param>
        /// <param name="aftRefData">Aftのステータスデータ</param>
        /// <param name="aftConfigModule">Aftモジュールの構成情報</param>
        /// <param name="deviceName">UIに表示する装置名</param>
        public S_AftSimpleStatusUI(GCZStatusData refStatusData, AFTStatus aftRefData, AFTModuleConfig aftConfigModule, string deviceName)
            : base(refStatusData, deviceName)
        {
            // Creates both indicator fields, which are null before this call.
            InitializeComponent();

            this._indicateDivPressParamUI.ID_Monitor = aftRefData.Pressure.GetID();
            this._indicateDivPressParamUI.ID_Settings = aftRefData.PressureSet.GetID();
            this._indicateDivPressParamUI.ID_Ready = aftRefData.PressureReady.GetID();
            // The AFT number is formatted as decimal digits into the command template, so the
            // command ID depends on the module.
            this._indicateDivPressParamUI.ID_CMD_Set = string.Format(GCZCommandProvider.ID_PRESS_SET_AFT, aftConfigModule.AFTNo.GetEnumValue().ToString("D"));
            // The button shows the APC on/off state and sends the on/off command built from the
            // same AFT number.
            this._indicateDivPressParamUI.Btn_ID_Monitor = aftRefData.IsAPCOn.GetID();
            this._indicateDivPressParamUI.Btn_ID_CMD_Set = string.Format(GCZCommandProvider.ID_PRESS_ONOFF_AFT, aftConfigModule.AFTNo.GetEnumValue().ToString("D"));
            base.SetupParamUI(refStatusData, this._indicateDivPressParamUI);

            // Only a monitor ID is bound here, so this row's settings, ready and command IDs stay
            // null as the designer left them.
            this._indicateBackFlashStartParamUI.ID_Monitor = aftRefData.BackFlushTime.GetID();
            base.SetupParamUI(refStatusData, this._indicateBackFlashStartParamUI);
        }
    }
}
