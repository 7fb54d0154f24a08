/*
 * Shows a fixed dialog with six text boxes that hold nicknames for valve positions 1 to 6. The
 * caller fills the boxes with SetData and reads them back with GetData, usually after ShowDialog
 * returns OK. SetData accepts only three valve types, and for two of them it disables positions 3
 * to 6. SetReadOnlyMode switches editing for all six boxes together. The Help button and the F1
 * key both open the same help topic.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Oven
{
	/// <summary>
	/// ColumnSettingsUI の概要の説明です。
	/// </summary>
	public class ColumnSettingsUI : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// MAX_VALVE_POSITION sets the size of the array that GetData builds. Each POSITION_
		/// constant is a zero-based index, so POSITION_1 is 0 and POSITION_6 is 5.
		/// </summary>
		private static readonly int MAX_VALVE_POSITION			= 6;
		internal static readonly int POSITION_1					= 0;
		internal static readonly int POSITION_2					= 1;
		internal static readonly int POSITION_3					= 2;
		internal static readonly int POSITION_4					= 3;
		internal static readonly int POSITION_5					= 4;
		internal static readonly int POSITION_6					= 5;
        
        public ColumnSettingsUI()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

        /// <summary>
        /// nickname must hold at least six entries, because indices 0 to 5 are read without a
        /// length check. A shorter array throws IndexOutOfRangeException, and a null array throws
        /// NullReferenceException.
        /// </summary>
        public void SetData(string[] nickname, EnumOvenValveType valveType)
        {
			if(valveType == EnumOvenValveType.FCV12AH || valveType == EnumOvenValveType.FCV32AH)
			{
				this._ultraTexPosition1.Text  = nickname[POSITION_1];
				this._ultraTexPosition2.Text  = nickname[POSITION_2];
				this._ultraTexPosition3.Text  = nickname[POSITION_3];
				this._ultraTexPosition4.Text  = nickname[POSITION_4];
				this._ultraTexPosition5.Text  = nickname[POSITION_5];
				this._ultraTexPosition6.Text  = nickname[POSITION_6];
				
				// ポジション3以降は固定
				this._ultraTexPosition3.Enabled = false;
				// The disabled boxes still show their text, and GetData still reads it, so
				// positions 3 to 6 come back exactly as SetData wrote them.
				this._ultraTexPosition4.Enabled = false;
				this._ultraTexPosition5.Enabled = false;
				this._ultraTexPosition6.Enabled = false;
			}
			else if(valveType == EnumOvenValveType.FCV14AH)
			{
				this._ultraTexPosition1.Text  = nickname[POSITION_1];
				this._ultraTexPosition2.Text  = nickname[POSITION_2];
				this._ultraTexPosition3.Text  = nickname[POSITION_3];
				this._ultraTexPosition4.Text  = nickname[POSITION_4];
				this._ultraTexPosition5.Text  = nickname[POSITION_5];
				this._ultraTexPosition6.Text  = nickname[POSITION_6];
			}
			else
			{
				// This is reached for any other valve type, before any box is written, so the
				// boxes keep their earlier text.
				throw ExceptionHelper.CreateArgumentException("invalid valve type", "valveType", true);
			}
		}

		public void GetData(out string[] nickname)
		{
			// A new six-element array is built on each call, and it is filled in position order
			// from the boxes.
			nickname = new string[MAX_VALVE_POSITION];

			// 取得
			nickname[POSITION_1] = this._ultraTexPosition1.Text;
			nickname[POSITION_2] = this._ultraTexPosition2.Text;
			nickname[POSITION_3] = this._ultraTexPosition3.Text;
			nickname[POSITION_4] = this._ultraTexPosition4.Text;
			nickname[POSITION_5] = this._ultraTexPosition5.Text;
			nickname[POSITION_6] = this._ultraTexPosition6.Text;
		}

        /// <summary>
        /// This sets only ReadOnly. It does not undo the Enabled = false that SetData applies, so
        /// fixed positions stay disabled either way.
        /// </summary>
        internal void SetReadOnlyMode(bool isReadOnly)
        {
			this._ultraTexPosition1.ReadOnly = isReadOnly;
			this._ultraTexPosition2.ReadOnly = isReadOnly;
			this._ultraTexPosition3.ReadOnly = isReadOnly;
			this._ultraTexPosition4.ReadOnly = isReadOnly;
			this._ultraTexPosition5.ReadOnly = isReadOnly;
			this._ultraTexPosition6.ReadOnly = isReadOnly;
		}

        //=========================================================================================
		// イベント ハンドラ 
		//

		private void _ultraButtonOK_Click(object sender, EventArgs e)
		{
			// DialogResult is set before Close so that ShowDialog returns OK. Cancel needs no
			// handler, because the form's CancelButton and the button's DialogResult already close
			// the form.
			this.DialogResult = DialogResult.OK;

			this.Close();
		}

        private void _ultraButtonHelp_Click(object sender, EventArgs e)
        {
            this.ShowHelp(this);
        }

        /// <summary>
        /// The result comes from UIHelpProcedure.ShowHelp, and the F1 handler copies it into
        /// Handled.
        /// </summary>
        private bool ShowHelp(Control parent)
        {
            UIHelpProcedure.EnumHelpID helpID = UIHelpProcedure.EnumHelpID.RC_Config_Modules_Oven_ColumnSettings;

            return UIHelpProcedure.ShowHelp(parent, helpID);
        }

        private void ColumnSettingsUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // [F1]キークリックでヘルプ画面表示
            Control ctrl = (sender as Control);
            // If help is not shown, Handled stays false and the request is not marked handled.
            hlpevent.Handled = this.ShowHelp(ctrl);
        }
        
        /// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// Each position box limits typing to 15 characters, and the resources file supplies the
        /// layout and label text.
        /// </summary>
        private void InitializeComponent()
		{
			Infragistics.Win.Misc.UltraLabel _ultraLabelNickName;
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnSettingsUI));
			Infragistics.Win.Misc.UltraLabel _ultraLabelPosition1;
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelPosition2;
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelPosition3;
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelPosition4;
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelPosition5;
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Misc.UltraLabel _ultraLabelPosition6;
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			this._ultraTexPosition1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTexPosition2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTexPosition3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTexPosition4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTexPosition5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraTexPosition6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this._ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
			this._ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
			this._ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
			_ultraLabelNickName = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelPosition1 = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelPosition2 = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelPosition3 = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelPosition4 = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelPosition5 = new Infragistics.Win.Misc.UltraLabel();
			_ultraLabelPosition6 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition6)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraLabelNickName
			// 
			resources.ApplyResources(appearance8, "appearance8");
			_ultraLabelNickName.Appearance = appearance8;
			resources.ApplyResources(_ultraLabelNickName, "_ultraLabelNickName");
			_ultraLabelNickName.Name = "_ultraLabelNickName";
			// 
			// _ultraLabelPosition1
			// 
			resources.ApplyResources(appearance9, "appearance9");
			_ultraLabelPosition1.Appearance = appearance9;
			resources.ApplyResources(_ultraLabelPosition1, "_ultraLabelPosition1");
			_ultraLabelPosition1.Name = "_ultraLabelPosition1";
			// 
			// _ultraLabelPosition2
			// 
			resources.ApplyResources(appearance10, "appearance10");
			_ultraLabelPosition2.Appearance = appearance10;
			resources.ApplyResources(_ultraLabelPosition2, "_ultraLabelPosition2");
			_ultraLabelPosition2.Name = "_ultraLabelPosition2";
			// 
			// _ultraLabelPosition3
			// 
			resources.ApplyResources(appearance11, "appearance11");
			_ultraLabelPosition3.Appearance = appearance11;
			resources.ApplyResources(_ultraLabelPosition3, "_ultraLabelPosition3");
			_ultraLabelPosition3.Name = "_ultraLabelPosition3";
			// 
			// _ultraLabelPosition4
			// 
			resources.ApplyResources(appearance12, "appearance12");
			_ultraLabelPosition4.Appearance = appearance12;
			resources.ApplyResources(_ultraLabelPosition4, "_ultraLabelPosition4");
			_ultraLabelPosition4.Name = "_ultraLabelPosition4";
			// 
			// _ultraLabelPosition5
			// 
			resources.ApplyResources(appearance13, "appearance13");
			_ultraLabelPosition5.Appearance = appearance13;
			resources.ApplyResources(_ultraLabelPosition5, "_ultraLabelPosition5");
			_ultraLabelPosition5.Name = "_ultraLabelPosition5";
			// 
			// _ultraLabelPosition6
			// 
			resources.ApplyResources(appearance14, "appearance14");
			_ultraLabelPosition6.Appearance = appearance14;
			resources.ApplyResources(_ultraLabelPosition6, "_ultraLabelPosition6");
			_ultraLabelPosition6.Name = "_ultraLabelPosition6";
			// 
			// _ultraTexPosition1
			// 
			resources.ApplyResources(this._ultraTexPosition1, "_ultraTexPosition1");
			this._ultraTexPosition1.MaxLength = 15;
			this._ultraTexPosition1.Name = "_ultraTexPosition1";
			// 
			// _ultraTexPosition2
			// 
			resources.ApplyResources(this._ultraTexPosition2, "_ultraTexPosition2");
			this._ultraTexPosition2.MaxLength = 15;
			this._ultraTexPosition2.Name = "_ultraTexPosition2";
			// 
			// _ultraTexPosition3
			// 
			resources.ApplyResources(this._ultraTexPosition3, "_ultraTexPosition3");
			this._ultraTexPosition3.MaxLength = 15;
			this._ultraTexPosition3.Name = "_ultraTexPosition3";
			// 
			// _ultraTexPosition4
			// 
			resources.ApplyResources(this._ultraTexPosition4, "_ultraTexPosition4");
			this._ultraTexPosition4.MaxLength = 15;
			this._ultraTexPosition4.Name = "_ultraTexPosition4";
			// 
			// _ultraTexPosition5
			// 
			resources.ApplyResources(this._ultraTexPosition5, "_ultraTexPosition5");
			this._ultraTexPosition5.MaxLength = 15;
			this._ultraTexPosition5.Name = "_ultraTexPosition5";
			// 
			// _ultraTexPosition6
			// 
			resources.ApplyResources(this._ultraTexPosition6, "_ultraTexPosition6");
			this._ultraTexPosition6.MaxLength = 15;
			this._ultraTexPosition6.Name = "_ultraTexPosition6";
			// 
			// _ultraButtonOK
			// 
			resources.ApplyResources(this._ultraButtonOK, "_ultraButtonOK");
			this._ultraButtonOK.Name = "_ultraButtonOK";
			this._ultraButtonOK.Click += new System.EventHandler(this._ultraButtonOK_Click);
			// 
			// _ultraButtonCancel
			// 
			this._ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this._ultraButtonCancel, "_ultraButtonCancel");
			this._ultraButtonCancel.Name = "_ultraButtonCancel";
			// 
			// _ultraButtonHelp
			// 
			resources.ApplyResources(this._ultraButtonHelp, "_ultraButtonHelp");
			this._ultraButtonHelp.Name = "_ultraButtonHelp";
			this._ultraButtonHelp.Click += new System.EventHandler(this._ultraButtonHelp_Click);
			// 
			// ColumnSettingsUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._ultraButtonCancel;
			this.Controls.Add(this._ultraButtonHelp);
			this.Controls.Add(this._ultraButtonCancel);
			this.Controls.Add(this._ultraButtonOK);
			this.Controls.Add(this._ultraTexPosition6);
			this.Controls.Add(_ultraLabelPosition6);
			this.Controls.Add(this._ultraTexPosition5);
			this.Controls.Add(_ultraLabelPosition5);
			this.Controls.Add(this._ultraTexPosition4);
			this.Controls.Add(_ultraLabelPosition4);
			this.Controls.Add(this._ultraTexPosition3);
			this.Controls.Add(_ultraLabelPosition3);
			this.Controls.Add(this._ultraTexPosition2);
			this.Controls.Add(_ultraLabelPosition2);
			this.Controls.Add(this._ultraTexPosition1);
			this.Controls.Add(_ultraLabelPosition1);
			this.Controls.Add(_ultraLabelNickName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColumnSettingsUI";
			this.ShowIcon = false;
            this.HelpRequested += new HelpEventHandler(ColumnSettingsUI_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition6)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
        }
        #endregion

        //=========================================================================================
		// メンバ定義
		//

		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition5;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition6;
		private Infragistics.Win.Misc.UltraButton _ultraButtonOK;
		private Infragistics.Win.Misc.UltraButton _ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton _ultraButtonHelp;
	}
}
