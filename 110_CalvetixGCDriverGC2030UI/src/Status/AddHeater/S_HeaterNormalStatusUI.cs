/*
 * Builds the small-size status view for added heaters, with one indicator control per heater
 * stacked in the 116-pixel-tall inherited status panel below a 35-pixel device strip. The
 * constructor runs InitializeComponent first. It then binds each heater's temperature IDs and
 * command ID to a new control, applies Small size mode, hands the control to SetupParamUI and adds
 * it. Each row's height is whatever the control has after SetUIMode, since no size is forced here.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030UI.Status.AddHeater;


namespace Calvetix.GCDriver.GC2030UI.Status.AddHeater
{
	/// <summary>
	/// Small 장치 추가 히터 상태 UI
	/// </summary>
	public class S_HeaterNormalStatusUI : AddHeaterStatusUIBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="refStatusData">상태 클래스 참조</param>
		/// <param name="heaterList">히터 리스트</param>
		public S_HeaterNormalStatusUI( GCZStatusData refStatusData, List<AddHeaterStatusData> heaterList )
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
			// A fresh control is created on each pass. Heaters appear in list order, an empty list
			// adds no rows, and a null list throws at the loop.
			IndicateControlParameterUI statusUI;
			foreach( AddHeaterStatusData data in heaterList )
			{
				//ステータス表示部作成
				statusUI = new IndicateControlParameterUI();

				// The set point, reading and ready flag all come from the heater's temperature
				// data, and the command ID comes from the base class helper using the heater's
				// configuration.
				statusUI.ID_Settings = data.HeaterStatus.TempSet.GetID();
				statusUI.ID_Monitor = data.HeaterStatus.Temp.GetID();
				statusUI.ID_Ready = data.HeaterStatus.TempReady.GetID();
				statusUI.ID_CMD_Set = GetCmdId( data.ConfigData );

				// Rows stack without gaps. With controls 38 pixels tall, they sit at y 0, 38 and
				// 76, so three rows use 114 of the panel's 116 pixels.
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

		/// <summary>
		/// Disposes of resources used by this instance.
		/// </summary>
		/// <param name="disposing">
		/// true to release both managed and unmanaged resources; 
		/// false to release only unmanaged resources.
		/// </param>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only when disposing is true and it exists, and
			// base.Dispose always runs afterwards.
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
			this._deviceInfoControl.DeviceIcon = Calvetix.GCDriver.GC2030UI.Properties.Resources.AddHeaterIcon;
			this._contentsPanel.Size = new System.Drawing.Size(220, 151);
			this._statusPanel.Size = new System.Drawing.Size(220, 116);
			// 
			// S_HeaterNormalStatusUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "S_HeaterNormalStatusUI";
			this.Size = new System.Drawing.Size(220, 151);
			this._devicePanel.ClientArea.ResumeLayout(false);
			this._devicePanel.ResumeLayout(false);
			this._contentsPanel.ClientArea.ResumeLayout(false);
			this._contentsPanel.ResumeLayout(false);
			this._statusPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
