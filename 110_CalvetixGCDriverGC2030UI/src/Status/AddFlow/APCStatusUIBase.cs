/*
 * Status tile base for additional-flow APC modules that builds the command ID strings for a
 * module's pressure or flow set value and on/off button. Each ID fills a format constant with the
 * module's port value written as a decimal number. The control mode chooses between the pressure
 * and flow templates.
 */
#region using 宣言
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030Config;

using Calvetix.GCDriver.GC2030UI.Status.Common;

using Calvetix.TalleDex.GC2Def;
#endregion

namespace Calvetix.GCDriver.GC2030UI.Status.AddFlow
{
    public class APCStatusUIBase : StatusTileBase
    {
        #region 定数
        /// <summary>
        /// The {0} in each template takes the port number, so each ID is specific to one port and
        /// one kind of command.
        /// </summary>
        private const string ID_PRESS_ONOFF_ADDFLOW = "PressureOfOff_AddFlow{0}";
        private const string ID_FLOW_ONOFF_ADDFLOW = "FlowOnOff_AddFlow{0}";
        private const string ID_PRESS_SET_ADDFLOW = "SetPressure_AddFlow{0}";
        private const string ID_FLOW_SET_ADDFLOW = "SetFlow_AddFlow{0}";
        #endregion
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing &&
                (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.SuspendLayout();
			// 
			// AddFlowStatusUIBase
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "AddFlowStatusUIBase";
			this.ResumeLayout(false);

        }
        #endregion
        #region Consructor
        public APCStatusUIBase()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The status data goes to the base tile first, and the two controls changed below are
        /// members of that base.
        /// </summary>
        public APCStatusUIBase(GCZStatusData refStatusData)
            : base(refStatusData)
        {
            InitializeComponent();
            // 以下の２つはセットアップ画面とかぶるため表示しない
            _indicateLineNoUI.Visible = false;
            _deviceInfoControl.NameVisible = false;
        }
        #endregion

        #region Helper Mrthod
        /// <summary>
        /// Only Press selects the pressure template, and every other mode falls through to flow.
        /// For example, Press on a port whose value is 2 gives "SetPressure_AddFlow2".
        /// </summary>
        protected string GetCmdId(APCModuleConfig moduleConfig, AuxAPCControlMode ctrlMode)
        {
            string cmdId = string.Empty;
            if (ctrlMode == AuxAPCControlMode.Press)
            {
                cmdId = string.Format(ID_PRESS_SET_ADDFLOW, moduleConfig.Port.GetEnumValue().ToString("D"));
            }
            else
            {
                cmdId = string.Format(ID_FLOW_SET_ADDFLOW, moduleConfig.Port.GetEnumValue().ToString("D"));
            }
            return cmdId;
        }

        /// <summary>
        /// This uses the same mode split as GetCmdId, but for the on/off buttons: a non-Press mode
        /// on port 2 gives "FlowOnOff_AddFlow2".
        /// </summary>
        protected string GetButtonCmdId(APCModuleConfig moduleConfig, AuxAPCControlMode ctrlMode)
        {
            string cmdId = string.Empty;
            if (ctrlMode == AuxAPCControlMode.Press)
            {
                cmdId = string.Format(ID_PRESS_ONOFF_ADDFLOW, moduleConfig.Port.GetEnumValue().ToString("D"));
            }
            else
            {
                cmdId = string.Format(ID_FLOW_ONOFF_ADDFLOW, moduleConfig.Port.GetEnumValue().ToString("D"));
            }
            return cmdId;
        }
        #endregion
    }
}
