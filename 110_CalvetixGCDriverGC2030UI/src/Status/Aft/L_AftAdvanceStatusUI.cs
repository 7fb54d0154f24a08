/*
 * Large advanced status tile for one AFT unit, which links two parameter rows to live status data.
 * The differential-pressure row takes its monitor, setting and ready IDs from the AFT status. Its
 * set command and on/off button IDs are built from the AFT number. The back-flush start row gets
 * only a monitor ID. Each row goes to SetupParamUI once its IDs are set.
 */
using System.Windows.Forms;

using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;

using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030UI.Status.Common;
using Calvetix.GCDriver.GC2030UI.Properties;

using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCUCDriverUI;
using Calvetix.GCUCKeyValue;

namespace Calvetix.GCDriver.GC2030UI.Status.Aft
{
    public partial class L_AftAdvanceStatusUI : AftStatusUIBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="refStatusData"></param>
        /// <param name="aftRefData"></param>
        /// <param name="aftConfigModule"></param>
        /// <param name="deviceName"></param>
        public L_AftAdvanceStatusUI(GCZStatusData refStatusData, AFTStatus aftRefData, AFTModuleConfig aftConfigModule, string deviceName)
            : base(refStatusData, deviceName)
        {

            InitializeComponent();

            // 差圧制御
            this._indicateDivPressParamUI.ID_Monitor = aftRefData.Pressure.GetID();
            this._indicateDivPressParamUI.ID_Settings = aftRefData.PressureSet.GetID();
            this._indicateDivPressParamUI.ID_Ready = aftRefData.PressureReady.GetID();
            // The AFT number is cast to int and written as plain decimal into {0} of the command
            // template, so AFT number 1 fills it with "1".
            this._indicateDivPressParamUI.ID_CMD_Set = string.Format(GCZCommandProvider.ID_PRESS_SET_AFT, ((int)aftConfigModule.AFTNo.GetEnumValue()).ToString("D"));

            this._indicateDivPressParamUI.Btn_ID_Monitor = aftRefData.IsAPCOn.GetID();
            // The button is bound to the pressure-control on/off status and command for the same
            // AFT number.
            this._indicateDivPressParamUI.Btn_ID_CMD_Set = string.Format(GCZCommandProvider.ID_PRESS_ONOFF_AFT, ((int)aftConfigModule.AFTNo.GetEnumValue()).ToString("D"));

            // Called only after every ID on this row is assigned, so SetupParamUI gets the row
            // fully configured.
            this.SetupParamUI(refStatusData, this._indicateDivPressParamUI);

            // バックフラッシュ開始時間
            this._indicateBackFlashStartParamUI.ID_Monitor = aftRefData.BackFlushTime.GetID();
            // This row has no settings, ready or command ID, and the designer leaves it disabled,
            // so it shows only the monitored value.
            this.SetupParamUI(refStatusData, this._indicateBackFlashStartParamUI);
        }
    }
}
