/*
 * Builds the large-size status view for added heaters, with one indicator control per heater
 * placed down the inherited status panel. InitializeComponent sizes the inherited panels to 360
 * pixels wide, sets the large heater icon, and places the status panel at y 45, directly below the
 * 45-pixel device strip. The constructor then binds each heater's temperature set point, reading,
 * ready flag and command ID to a fresh control, passes it to SetupParamUI and adds it.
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
	/// Large 장치 추가 히터 상태 UI
	/// </summary>
	public class L_HeaterNormalStatusUI : AddHeaterStatusUIBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		///****************************************************************************/
		/// <summary>
		/// Large 장치 추가 히터 상태 UI 생성자
		/// </summary>
		/// <param name="refStatusData">상태 정보</param>
		/// <param name="heaterList">히터 상태정보 리스트</param>
		///****************************************************************************/
		public L_HeaterNormalStatusUI( GCZStatusData refStatusData, List<AddHeaterStatusData> heaterList )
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
			// Heaters appear in list order. An empty list adds nothing, and a null list throws at
			// the loop.
			IndicateControlParameterUI statusUI;
			foreach( AddHeaterStatusData data in heaterList )
			{
				//ステータス表示部作成
				statusUI = new IndicateControlParameterUI();

				// The three temperature IDs tie the control to this heater's set point, reading
				// and ready flag, while the command ID comes from the base class helper using the
				// heater's configuration.
				statusUI.ID_Settings = data.HeaterStatus.TempSet.GetID();
				statusUI.ID_Monitor = data.HeaterStatus.Temp.GetID();
				statusUI.ID_Ready = data.HeaterStatus.TempReady.GetID();
				statusUI.ID_CMD_Set = GetCmdId( data.ConfigData );

				statusUI.Location = new Point( 0, top );
				// The height is forced to 45 pixels and the current width is kept. If SetUIMode
				// leaves that height unchanged, rows land at y 0, 45 and 90, and five rows use 225
				// of the panel's 235 pixels.
				statusUI.Size = new System.Drawing.Size( statusUI.Size.Width, 45 );
				// This view uses Large size mode, to match the large icon and the device info
				// control's Large status size.
				statusUI.SetUIMode(
					GCUCDriverUI.EUIContentsMode.Normal,
					GCUCDriverUI.EUISizeMode.Large);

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
			// The container is disposed only on an explicit dispose and only when it exists, while
			// base.Dispose always runs so the inherited panels are released.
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
			// _devicePanel
			// 
			this._devicePanel.Size = new System.Drawing.Size(360, 45);
			// 
			// _deviceInfoControl
			// 
			this._deviceInfoControl.DeviceIcon = global::Calvetix.GCDriver.GC2030UI.Properties.Resources.AddHeaterIcon_L;
			this._deviceInfoControl.Size = new System.Drawing.Size(127, 45);
			this._deviceInfoControl.StatusUISize = GCUCDriverUI.EUISizeMode.Large;
			// 
			// _statusPanel
			// 
			this._statusPanel.Location = new System.Drawing.Point(0, 45);
			this._statusPanel.Size = new System.Drawing.Size(360, 235);
			// 
			// L_HeaterNormalStatusUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "L_HeaterNormalStatusUI";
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
