/*
 * Shows the current rinse setting as read-only text bound to the method data, and edits it through
 * a pop-up. BindingData points the binding source at a MethodUIData instance. The drop-down button
 * then builds a fresh RinseModePopUpUI, loads it with that data's dip-time limits and current
 * values, and shows it. When the pop-up closes, the chosen mode and dip time are written back to
 * the data and the pop-up is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;

using Calvetix.LCDriver.LC2030.Autosampler;
using Calvetix.LCDriver.LC2030.Autosampler.Properties;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
	/// <summary>Class to construct the RinseSettings</summary>
	public class RinseSettingsUI : System.Windows.Forms.UserControl
	{
		//Declare components and variables
		private System.ComponentModel.IContainer components;
		private MethodUIData _data;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseMode;
		private ErrorProvider _errorProvider;
		private Infragistics.Win.Misc.UltraPopupControlContainer _ultraPopupControlContainer;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRinseMode;
		private System.Windows.Forms.BindingSource _bindingSource;
		private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBox;
		private Infragistics.Win.Misc.UltraPanel _ultraPanelGeneral;

		#region Internal Property
		/// <summary>Method for binding data</summary>
		internal MethodUIData BindingData
		{
			set
			{
				// Null and design-time values are ignored, so the previous data stays bound.
				if (this.DesignMode || value == null)
				{
					return;
				}

				this._data = value;
				// Replaces the design-time type with the instance, so the text box binding reads
				// that instance's RinseModeText.
				this._bindingSource.DataSource = this._data;
			}
		}
		#endregion

		#region Constructor
		/// <summary>Constructor</summary>
		public RinseSettingsUI()
		{
			InitializeComponent();
		}
		#endregion

		#region Private Method
		/// <summary>Open a PopUp Window</summary>
		/// <param name="sender">Event Source</param>
		/// <param name="e">Event Information</param>
		private void _ultraTextRinseMode_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			// Read-only data opens no pop-up; BindingData must already have set _data before a
			// click.
			if (this._data.IsReadOnly)
			{
				return;
			}

			RinseModePopUpUI popUp = new RinseModePopUpUI(); ;
			AppStyleProcedure.SetStyle(popUp);
			// The limits go in before UpdateUI, because loading the dip time triggers validation
			// against them.
			popUp.SetMinMaxValue((int)this._data.DipTimeMin, (int)this._data.DipTimeMax);
			// CurrentDipTime is parsed to an int, so "5" becomes 5.
			popUp.UpdateUI(this._data.RinseMode, Convert.ToInt32(this._data.CurrentDipTime));
			this._ultraPopupControlContainer.PopupControl = popUp;
			this._ultraPopupControlContainer.Show();
		}

		/// <summary>Close PopUp Window</summary>
		/// <param name="sender">Event Source</param>
		/// <param name="e">Event Information</param>
		private void _ultraPopupControlContainer_Closed(object sender, EventArgs e)
		{
			// Yields null if no pop-up of this type is set, and in that case nothing is written
			// back.
			RinseModePopUpUI popUp = this._ultraPopupControlContainer.PopupControl as RinseModePopUpUI;
			if (popUp == null)
			{
				return;
			}

			//Get input values
			MethodData.EnumRinseMode rinseMode = MethodData.EnumRinseMode.NoRinsing;
			int dipTime = 0;
			popUp.GetData(out rinseMode, out dipTime);

			//Reflect input values to model data
			this._data.RinseMode = rinseMode;
			// Stored back as text, so 5 becomes "5".
			this._data.CurrentDipTime = dipTime.ToString();
			// Each click creates a new pop-up, so the closed one is disposed after its values are
			// read.
			this._ultraPopupControlContainer.PopupControl.Dispose();
		}

		/// <summary>Give the focus to the popup window when it opens</summary>
		/// <param name="sender">Event Source</param>
		/// <param name="e">Event Information</param>
		private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
		{
			UltraPopupControlContainer ultraPopUp = sender as UltraPopupControlContainer;
			// Focus moves only when the pop-up does not already hold it.
			if (ultraPopUp != null && ultraPopUp.PopupControl.ContainsFocus == false)
			{
				ultraPopUp.PopupControl.Focus();
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				// Also disposes the binding source, error provider and pop-up container that were
				// created with this container.
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RinseSettingsUI));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this._ultraPanelGeneral = new Infragistics.Win.Misc.UltraPanel();
			this._ultraTextRinseMode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._ultraLabelRinseMode = new Infragistics.Win.Misc.UltraLabel();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
			this._ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
			this._ultraPanelGeneral.ClientArea.SuspendLayout();
			this._ultraPanelGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraTextRinseMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).BeginInit();
			this._ultraGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// _ultraPanelGeneral
			// 
			this._ultraPanelGeneral.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			// 
			// _ultraPanelGeneral.ClientArea
			// 
			this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraTextRinseMode);
			this._ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelRinseMode);
			this._ultraPanelGeneral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
			this._ultraPanelGeneral.Name = "_ultraPanelGeneral";
			// 
			// _ultraTextRinseMode
			// 
			this._ultraTextRinseMode.ButtonsRight.Add(dropDownEditorButton1);
			this._ultraTextRinseMode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "RinseModeText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._ultraTextRinseMode, "_ultraTextRinseMode");
			this._ultraTextRinseMode.Name = "_ultraTextRinseMode";
			this._ultraTextRinseMode.ReadOnly = true;
			this._ultraTextRinseMode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextRinseMode_EditorButtonClick);
			// 
			// _bindingSource
			// 
			this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.Autosampler.MethodUIData);
			// 
			// _ultraLabelRinseMode
			// 
			appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance1, "appearance1");
			this._ultraLabelRinseMode.Appearance = appearance1;
			resources.ApplyResources(this._ultraLabelRinseMode, "_ultraLabelRinseMode");
			this._ultraLabelRinseMode.Name = "_ultraLabelRinseMode";
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			this._errorProvider.DataSource = this._bindingSource;
			// 
			// _ultraPopupControlContainer
			// 
			this._ultraPopupControlContainer.Opened += new System.EventHandler(this._ultraPopupControlContainer_Opened);
			this._ultraPopupControlContainer.Closed += new System.EventHandler(this._ultraPopupControlContainer_Closed);
			// 
			// _ultraGroupBox
			// 
			appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this._ultraGroupBox.Appearance = appearance2;
			this._ultraGroupBox.Controls.Add(this._ultraPanelGeneral);
			this._ultraGroupBox.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
			resources.ApplyResources(this._ultraGroupBox, "_ultraGroupBox");
			this._ultraGroupBox.Name = "_ultraGroupBox";
			// 
			// RinseSettingsUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._ultraGroupBox);
			this.Name = "RinseSettingsUI";
			this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
			this._ultraPanelGeneral.ClientArea.PerformLayout();
			this._ultraPanelGeneral.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ultraTextRinseMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).EndInit();
			this._ultraGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
