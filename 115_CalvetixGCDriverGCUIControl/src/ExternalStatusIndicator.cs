/*
 * Draws a one-line status bar for a device. It holds a status text whose colour and font size
 * follow the data, plus a run time and unit on the right while the device is running. Update fills
 * the labels from an IExtensionStatusSummary and refits the text. SetSize and SetWidthRate switch
 * the bar between Large and Small, multiply the base width by the rate and lay out the right-hand
 * labels. Font sizes are multiplied by _pointToPixel so that text keeps its 96-DPI pixel size at
 * other DPI settings; the DLL ID is only stored and returned by GetDllID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCUCDriverUI;

using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;

namespace Calvetix.GCDriver.GCUIControl
{
	/// <summary>
	/// ExternalStatusIndicator の概要の説明です。
	/// </summary>
	public class ExternalStatusIndicator : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		#region インスタンス変数
        /// <summary>
        /// Multiplies the base width; 1.0 keeps 606 pixels for Large or 445 for Small.
        /// </summary>
        private double _widthRate = 1.0f;
        private readonly int LARGE_WIDTH = 606;
        private readonly int SMALL_WIDTH = 445;
        private readonly int LARGE_HEIGHT = 38;
        private readonly int SMALL_HEIGHT = 28;
        private EUISizeMode _size = EUISizeMode.Small;

        /// <summary>
        /// 96 divided by the screen's horizontal DPI: 1 at 96 DPI and 0.8 at 120 DPI. Every point
        /// size set in code is multiplied by it.
        /// </summary>
        private float _pointToPixel;
        private EDllID _dllID;
		#endregion


		#region public メソッド
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ExternalStatusIndicator(): this(EDllID.Other)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dllID">装置DLLID</param>
		public ExternalStatusIndicator(EDllID dllID) 
		{
			this._dllID = dllID;
			InitializeComponent();
			using (Graphics g = this.CreateGraphics()) {
				// A zero or negative DpiX falls back to 1 instead of dividing by it.
				this._pointToPixel = (0 < g.DpiX ? 96 / g.DpiX : 1);
			}
		}

		/// <summary>
		/// デバイスIDを伝える
		/// </summary>
		/// <returns></returns>
		public EDllID GetDllID()
		{
			return this._dllID;
		}

		/// <summary>
		/// 基本幅に対する倍率設定
		/// </summary>
		/// <param name="widthRate">倍率</param>
		public void SetWidthRate(double widthRate)
		{
			this._widthRate = widthRate;
			// Reapplies the current size so the new width and layout show at once. Example: Small
			// at 1.5 gives Convert.ToInt32(667.5) = 668, because halves round to even.
			this.SetSize( this._size );
		}

		/// <summary>
		/// 表示データを更新する
		/// </summary>
		/// <param name="indicateData">更新データ</param>
		public void Update(IExtensionStatusSummary indicateData)
		{
			// Example: prefix "GC1" with status "Ready" gives "GC1: Ready", while an empty or null
			// prefix gives just "Ready".
			string prefix = indicateData.GetDeviceIdentificationDisplayString();
			System.Text.StringBuilder sbStatus = new System.Text.StringBuilder();
			if (!string.IsNullOrEmpty(prefix)) {
				sbStatus.Append(prefix);
				sbStatus.Append(": ");
			}
			sbStatus.Append(indicateData.GetStatusString());
			var status = sbStatus.ToString();
            this._ultraLabelSystemStatus.Text = status;

            StatusColorFactory factory = new StatusColorFactory();
            this.BackColor = factory.Create(indicateData.GetStatusDisplayType());

            IExtensionStatusSummaryDet detail = indicateData as IExtensionStatusSummaryDet;
            // The run time shows only when the data implements IExtensionStatusSummaryDet and
            // reports running. Otherwise both labels are hidden and keep their old text.
            bool runtimeValid = (detail != null && detail.IsRunning());
            this._ultraLabelAnalysisTime.Visible = runtimeValid;
            this._ultraLabelUnit.Visible = runtimeValid;
		    if (runtimeValid)
		    {
                this._ultraLabelAnalysisTime.Text = detail.GetFormattedRunTime();
                this._ultraLabelUnit.Text = detail.GetRuntimeUnit();
            }

			// Refits the status font to the new text within the current bar size.
			this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints = this.GetStatusTextFontSize(this._size, status);
		}

        /// <summary>
        /// サイズの変更
        /// </summary>
        /// <param name="size">Large, Small</param>
        public void SetSize(EUISizeMode size)
        {
            this.Height = size == EUISizeMode.Large ? this.LARGE_HEIGHT : this.SMALL_HEIGHT;
            // Width must be set before GetStatusTextFontSize runs, because that method measures
            // against it.
            this.Width = size == EUISizeMode.Large ? Convert.ToInt32(this.LARGE_WIDTH * this._widthRate) : Convert.ToInt32(this.SMALL_WIDTH * this._widthRate);

            this._size = size;
            this._ultraLabelSystemStatus.Appearance.FontData.SizeInPoints = this.GetStatusTextFontSize(this._size, this._ultraLabelSystemStatus.Text);

            int space = 0;
            // Large uses each label's MaximumSize and Small uses its MinimumSize: 75x38 or 55x28
            // for the time, 35x37 or 25x27 for the unit.
            this._ultraLabelAnalysisTime.Size = size == EUISizeMode.Large ? this._ultraLabelAnalysisTime.MaximumSize : this._ultraLabelAnalysisTime.MinimumSize;
            this._ultraLabelUnit.Size = size == EUISizeMode.Large ? this._ultraLabelUnit.MaximumSize : this._ultraLabelUnit.MinimumSize;
            
            if (size == EUISizeMode.Small)
            {
                space = 0;
                this._ultraLabelAnalysisTime.Appearance.FontData.SizeInPoints = 9 * this._pointToPixel;
                this._ultraLabelUnit.Appearance.FontData.SizeInPoints = 8.25f * this._pointToPixel;
            }
            if (size == EUISizeMode.Large)
            {
                space = 3;
                this._ultraLabelAnalysisTime.Appearance.FontData.SizeInPoints = 12.25f * this._pointToPixel;
				this._ultraLabelUnit.Appearance.FontData.SizeInPoints = 10.25f * this._pointToPixel;
			}

            // Right-aligns the unit and places the time just before it, with a 3-pixel gap only in
            // Large. Small at rate 1: the time starts at 445 - (55 + 25 + 0) = 365 and the unit at
            // 445 - 25 = 420.
            int ananlysisTimeLeft = this.Width - (this._ultraLabelAnalysisTime.Width + this._ultraLabelUnit.Width + space);
            int unitLeft = this.Width - this._ultraLabelUnit.Width;
            this._ultraLabelAnalysisTime.Location = new Point(ananlysisTimeLeft, 1);
            this._ultraLabelUnit.Location = new Point(unitLeft, 1);

            // Centres the status label vertically in the new height.
            this._ultraLabelSystemStatus.Top = (this.Height - this._ultraLabelSystemStatus.Height) / 2;
        }
		#endregion

        /// <summary>
        /// Starts from 19 points (Large) or 14 (Small), times _pointToPixel, and measures the text
        /// in the label's font. If the text is wider than the width minus this control's right
        /// margin, or taller than the height, the size is scaled by the smaller of the two ratios.
        /// Example at 96 DPI, Small, no margin: 500x25 text in a 445x28 bar gives rateW 0.89 and
        /// rateH 1.12, so 14 x 0.89 ≈ 12.5 points.
        /// </summary>
        private float GetStatusTextFontSize(EUISizeMode sizeMode, string statusText)
		{
			float defaultPoint = sizeMode == EUISizeMode.Large ? 19 * this._pointToPixel : 14 * this._pointToPixel;
			using (Graphics g = this._ultraLabelSystemStatus.CreateGraphics())
			{
				using (Font font = new Font(this._ultraLabelSystemStatus.Appearance.FontData.Name, defaultPoint))
				{
					SizeF sizeF = g.MeasureString(statusText, font);
					if ((this.Width - this.Margin.Right) < sizeF.Width || this.Height < sizeF.Height)
					{
						float rateW = Convert.ToSingle(this.Width - this.Margin.Right) / Convert.ToSingle(sizeF.Width);
						float rateH = Convert.ToSingle(this.Height) / Convert.ToSingle(sizeF.Height);
						float rate = rateW <= rateH ? rateW : rateH;

						return defaultPoint * rate;
					}

					return defaultPoint;
				}
			}
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// 設計者 サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraLabelSystemStatus = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelAnalysisTime = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // _ultraLabelSystemStatus
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.FontData.Name = "Segoe UI";
            appearance1.FontData.SizeInPoints = 15F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
            appearance1.TextVAlignAsString = "Middle";
            this._ultraLabelSystemStatus.Appearance = appearance1;
            this._ultraLabelSystemStatus.AutoSize = true;
            this._ultraLabelSystemStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ultraLabelSystemStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelSystemStatus.Location = new System.Drawing.Point(0, 0);
            this._ultraLabelSystemStatus.Margin = new System.Windows.Forms.Padding(0);
            this._ultraLabelSystemStatus.MaximumSize = new System.Drawing.Size(612, 38);
            this._ultraLabelSystemStatus.MinimumSize = new System.Drawing.Size(445, 28);
            this._ultraLabelSystemStatus.Name = "_ultraLabelSystemStatus";
            this._ultraLabelSystemStatus.Size = new System.Drawing.Size(445, 28);
            this._ultraLabelSystemStatus.TabIndex = 3;
            this._ultraLabelSystemStatus.Text = "---";
            // 
            // _ultraLabelUnit
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.Name = "Segoe UI";
            appearance2.FontData.SizeInPoints = 9F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            this._ultraLabelUnit.Appearance = appearance2;
            this._ultraLabelUnit.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._ultraLabelUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelUnit.Location = new System.Drawing.Point(418, 0);
            this._ultraLabelUnit.Margin = new System.Windows.Forms.Padding(0);
            this._ultraLabelUnit.MaximumSize = new System.Drawing.Size(35, 37);
            this._ultraLabelUnit.MinimumSize = new System.Drawing.Size(25, 27);
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            this._ultraLabelUnit.Size = new System.Drawing.Size(25, 27);
            this._ultraLabelUnit.TabIndex = 9;
            this._ultraLabelUnit.Text = "min";
            this._ultraLabelUnit.Visible = false;
            // 
            // _ultraLabelAnalysisTime
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.FontData.Name = "Segoe UI";
            appearance3.FontData.SizeInPoints = 10.5F;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.None;
            appearance3.TextVAlignAsString = "Middle";
            this._ultraLabelAnalysisTime.Appearance = appearance3;
            this._ultraLabelAnalysisTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ultraLabelAnalysisTime.Location = new System.Drawing.Point(363, 0);
            this._ultraLabelAnalysisTime.Margin = new System.Windows.Forms.Padding(0);
            this._ultraLabelAnalysisTime.MaximumSize = new System.Drawing.Size(75, 38);
            this._ultraLabelAnalysisTime.MinimumSize = new System.Drawing.Size(55, 28);
            this._ultraLabelAnalysisTime.Name = "_ultraLabelAnalysisTime";
            this._ultraLabelAnalysisTime.Size = new System.Drawing.Size(55, 28);
            this._ultraLabelAnalysisTime.TabIndex = 10;
            this._ultraLabelAnalysisTime.Text = "9999.99";
            this._ultraLabelAnalysisTime.Visible = false;
            // 
            // ExternalStatusIndicator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(169)))), ((int)(((byte)(173)))));
            this.Controls.Add(this._ultraLabelUnit);
            this.Controls.Add(this._ultraLabelAnalysisTime);
            this.Controls.Add(this._ultraLabelSystemStatus);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ExternalStatusIndicator";
            this.Size = new System.Drawing.Size(445, 28);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        /// <summary>
        /// Shows the device prefix and status text and fills the bar.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSystemStatus;
        /// <summary>
        /// Shows the unit of the run time; hidden unless the device is running.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
        /// <summary>
        /// Shows the formatted run time, right-aligned just left of the unit label.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAnalysisTime;
	}
}
