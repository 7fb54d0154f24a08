/*
 * Builds a small-size status view for a list of APC entries, with one indicator-and-button control
 * per entry stacked top to bottom inside the inherited status panel. The constructor first runs
 * InitializeComponent to size the inherited panels to 220 pixels wide and set the flow icon. It
 * then loops over the entries. For each one it picks pressure or flow data IDs according to the
 * entry's control mode, binds those IDs and the command IDs from the base class helpers onto a new
 * control, and passes the control to SetupParamUI before adding it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030UI.Status.AddFlow;
using Calvetix.GCGenericData;

using Calvetix.GCDriver.GC2030UI.Status.UIControl;


namespace Calvetix.GCDriver.GC2030UI.Status.AddFlow
{
    /// <summary>
    /// The base constructor receives the shared status data before InitializeComponent or any child
    /// control touches the inherited panels.
    /// </summary>
    public class S_APCNormalStatusUI : APCStatusUIBase
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Disposes of resources used by this instance.
		/// </summary>
		/// <param name="disposing">
		/// true to release both managed and unmanaged resources; 
		/// false to release only unmanaged resources.
		/// </param>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit dispose and only when it exists, while
			// base.Dispose runs in every case so the inherited panels are released as well.
			if (disposing && (components != null))
			{ components.Dispose(); }
			base.Dispose(disposing);
		}

		#region UserControl『Component Designer』에서 생성주임 코드

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this._devicePanel.ClientArea.SuspendLayout();
			this._devicePanel.SuspendLayout();
			this._contentsPanel.ClientArea.SuspendLayout();
			this._contentsPanel.SuspendLayout();
			this._statusPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _statusPanel
			// 
			this._devicePanel.Size = new System.Drawing.Size(220, 35);
			this._deviceInfoControl.DeviceIcon = Calvetix.GCDriver.GC2030UI.Properties.Resources.AddFlowIcon;
			this._contentsPanel.Size = new System.Drawing.Size(220, 151);
			this._statusPanel.Size = new System.Drawing.Size(220, 116);
			// 
			// S_APCNormalStatusUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "S_APCNormalStatusUI";
			this.Size = new System.Drawing.Size(220, 151);
			this._devicePanel.ClientArea.ResumeLayout(false);
			this._devicePanel.ResumeLayout(false);
			this._contentsPanel.ClientArea.ResumeLayout(false);
			this._contentsPanel.ResumeLayout(false);
			this._statusPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		///****************************************************************************/
		/// <summary>
		/// S Type AddFlow Status UI 생성주임
		/// </summary>
		/// <param name="refStatusData">상태 정보</param>
		/// <param name="apcList">APC 상태정보 리스트</param>
		///****************************************************************************/
        public S_APCNormalStatusUI( GCZStatusData refStatusData, List<APCStatusData> apcList )
            : base( refStatusData )
        {
            //--------------------------------------------------------------------------------------------------//
            //初期化
            //--------------------------------------------------------------------------------------------------//
            InitializeComponent();

            //--------------------------------------------------------------------------------------------------//
            //コンポネント
            //--------------------------------------------------------------------------------------------------//
            //ステータス表示部
            int top = 0;
            // These are declared once and reassigned on each pass, and every pass creates a fresh
            // control, so no control or ID is carried over between entries.
            IndicateControlParameterWithBtn statusUI;
            string setID;
            string monitorID;
            string readyID;
            string id_CmdSet;
            string id_BtnCmdSet;

            // Entries appear in list order. An empty list leaves the status panel with no rows,
            // and a null list throws when the loop starts.
            foreach( APCStatusData apc in apcList )
            {
				//ステータス表示部作成
				statusUI = new IndicateControlParameterWithBtn();

                //各IDを取得し設定
                setID = string.Empty;
                monitorID = string.Empty;
                readyID = string.Empty;
                // Command IDs come from base class helpers keyed on the entry's configuration and
                // control mode, so they follow the same mode choice as the data IDs below.
                id_CmdSet = GetCmdId( apc.ConfigData, apc.ControlMode );
                id_BtnCmdSet = GetButtonCmdId( apc.ConfigData, apc.ControlMode );
                // Press mode binds the pressure set point, reading and ready flag, and every other
                // mode falls through to the flow values.
                if( apc.ControlMode == Calvetix.TalleDex.GC2Def.AuxAPCControlMode.Press )
                {
                    // The pressure values are cast to DoubleData before their ID is read, so a
                    // value of any other type throws InvalidCastException here.
                    setID = ((DoubleData)apc.APCStatus.PressureSet).GetID();
                    monitorID = ((DoubleData)apc.APCStatus.Pressure).GetID();
                    readyID = apc.APCStatus.PressureReady.GetID();
                }
                else
                {
                    setID = apc.APCStatus.FlowSet.GetID();
                    monitorID = apc.APCStatus.Flow.GetID();
                    readyID = apc.APCStatus.FlowReady.GetID();
                }

                // All the IDs are set before SetupParamUI runs on this control.
                statusUI.ID_Settings = setID;
                statusUI.ID_Monitor = monitorID;
                statusUI.ID_Ready = readyID;
                statusUI.ID_CMD_Set = id_CmdSet;
                statusUI.Btn_ID_CMD_Set = id_BtnCmdSet;
                // The button's monitor ID is the APC on state whatever the control mode is.
                statusUI.Btn_ID_Monitor = apc.APCStatus.IsAPCOn.GetID();

                // Controls stack with no gap, because top grows by each control's height as it
                // stands after SetUIMode. With rows 38 pixels tall, the second row sits at y 38
                // and the third at y 76.
                statusUI.Location = new Point( 0, top );
                statusUI.SetUIMode(
                    GCUCDriverUI.EUIContentsMode.Normal,
                    GCUCDriverUI.EUISizeMode.Small );

                //設定画面設定
                SetupParamUI( refStatusData, statusUI );

				//ステータス表示部へ貼り付け
				_statusPanel.ClientArea.Controls.Add( statusUI );

				//ステータス表示部の高さ取得
				top += statusUI.Size.Height;
			}
		}
	}
}
