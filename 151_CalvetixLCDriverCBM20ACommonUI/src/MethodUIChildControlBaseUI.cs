/*
 * A base panel for method-editing child controls that keeps a read-only flag, signals edits
 * through DirtyEvent and reports validation messages both on an ErrorProvider and through
 * AddErrorEvent. Child controls' change events can be wired to control_ValueChanged, and
 * ValidateNumeric or SetErrorProvider set a message that is also raised with SenderID equal to the
 * control's TabIndex plus a base index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;

namespace Calvetix.LCDriver.CBM20A.CommonUI {
	public class MethodUIChildControlBaseUI : UserControl {
		#region コンストラクタ
		public MethodUIChildControlBaseUI() {
			InitializeComponent();
		}
		#endregion
		#region 変数
		/// <summary>
		/// Set only by SetReadOnlyMode; protected so derived classes can consult it.
		/// </summary>
		protected bool _isReadOnly = false;
		private IContainer components;
		protected ErrorProvider _errorProvider;
		#endregion
		#region イベント
		public event DirtyEventHandler DirtyEvent;
		public event AddErrorInformationEventHandler AddErrorEvent;
		#endregion
		#region SetReadOnlyMode
		public virtual void SetReadOnlyMode(bool isReadOnly) {
			this._isReadOnly = isReadOnly;
		}
		#endregion
		#region FireDirtyEvent
		/// <summary>
		/// DirtyEventを発火させます。
		/// </summary>
		protected void FireDirtyEvent() {
			if (this.DirtyEvent != null) {
				this.DirtyEvent();
			}
		}
		#endregion
		#region control_ValueChanged
		/// <summary>
		/// 値が変更された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void control_ValueChanged(object sender, EventArgs e) {
			// イベントを発火
			this.FireDirtyEvent();
		}
		#endregion
		#region FireAddErrorEvent
		/// <summary>
		/// AddErrorEventを発火させます。
		/// </summary>
		protected void FireAddErrorEvent(object sender, AddErrorInformationEventArgs e) {
			if (this.AddErrorEvent != null) {
				this.AddErrorEvent(sender, e);
			}
		}
		#endregion
		#region ValidateNumeric
		/// <summary>
		/// Returns ValidateValue's result unchanged: true clears the editor's message, false shows
		/// editor.ErrorText, and either way SetErrorProvider also raises AddErrorEvent carrying
		/// that message.
		/// </summary>
		protected virtual bool ValidateNumeric(CalvetixNumericEditor editor, int min, int max, int baseIndex) {
			bool isError = editor.ValidateValue(min, max);
			if(isError) {
				SetErrorProvider(editor, string.Empty, baseIndex);
				isError = true;
			}
			else {
				SetErrorProvider(editor, editor.ErrorText, baseIndex);
				isError = false;
			}
			return isError;
		}
		#endregion
		#region SetErrorProvider
		/// <summary>
		/// エラープロバイダーにエラーのメッセージを設定します。
		/// </summary>
		/// <param name="control">対象コントロール</param>
		/// <param name="message">エラーメッセージ</param>
		/// <param name="baseIndex">基準インデックス</param>
		public virtual void SetErrorProvider(Control control, string message, int baseIndex) {
			// _errorProvider is created in InitializeComponent, which the constructor runs, so it
			// exists before this is called.
			this._errorProvider.SetError(control, message);
			this.FireAddErrorEvent(control, message, baseIndex);
		}
		protected void FireAddErrorEvent(Control control, string message, int baseIndex) {
			if (this.AddErrorEvent != null) {
				AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
				// Example: a control with TabIndex 3 and baseIndex 100 gets SenderID 103.
				e.SenderID = control.TabIndex + baseIndex;
				e.Message = message;
				// The sender passed is this panel, not the control; the control is identified only
				// by SenderID.
				this.AddErrorEvent(this, e);
			}
		}
		#endregion
		#region Dispose
		protected override void Dispose(bool disposing) {
			// components owns the ErrorProvider, so disposing it disposes the provider too.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region InitializeComponent
		private void InitializeComponent() {
			this.components = new Container();
			this._errorProvider = new ErrorProvider(this.components);
			((ISupportInitialize)(this._errorProvider)).BeginInit();
			this.SuspendLayout();
			this._errorProvider.ContainerControl = this;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.Name = "MethodUIChildControlBaseUI";
			((ISupportInitialize)(this._errorProvider)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
