/*
 * Base WinForms control that derived status controls use to report outward through three events:
 * activity log entries, request/response calls and driver requests. Derived classes call the
 * protected AddActivityLog, DoRequestResponse and DoDriverRequested helpers. Each helper raises
 * its event only when a handler is attached, so with no subscribers the calls do nothing. The ref
 * overload of DoDriverRequested wraps the request list in event args, raises the event, then
 * passes the caller's array by reference to the args so the result after the handlers run can
 * reach the caller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
	/// <summary>
	/// 切軸される液クロシリーズの「统合运转状况」のユーザーコントロールの基底クラスです。
	/// </summary>
	public class UnifiedStatusBaseUI : UserControl
	{
		public event EventHandler<AddActivityLogEventArgs> ActivityLogAdded;
		public event EventHandler<RequestResponseEventArgs> RequestResponseCalled;
		public event EventHandler<UnifiedDriverRequestEventArgs> DriverRequested;

		public UnifiedStatusBaseUI()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// 履歴を追加するためのイベントを呼び出します。
		/// このメソッドはコントロールを継承する場合にのみ実装し、コントロール使用者は使用できません
		/// </summary>
		protected virtual void AddActivityLog(string log, string enLog)
		{
			// With no handler attached, the entry is dropped and no event args are built.
			if (this.ActivityLogAdded != null)
			{
				this.ActivityLogAdded(this, new AddActivityLogEventArgs(log, enLog));
			}
		}

		/// <summary>
		/// 履歴を追加するためのイベントを呼び出します。
		/// このメソッドはコントロールを継承する場合にのみ実装し、コントロール使用者は使用できません
		/// </summary>
		protected virtual void AddActivityLog(AddActivityLogEventArgs e)
		{
			if (this.ActivityLogAdded != null)
			{
				this.ActivityLogAdded(this, e);
			}
		}

		/// <summary>
		/// ドライバーを呼び出すためのイベントを呼び出します
		/// このメソッドはコントロールを継承する場合にのみ実装し、コントロール使用者は使用できません
		/// </summary>
		protected virtual void DoDriverRequested(string[] identifiers, ref IUCDriverRequest[] driverRequestList, int deviceNumber)
		{
			if (this.DriverRequested != null)
			{
				// The args are built only when a handler exists; if none is attached,
				// driverRequestList returns to the caller exactly as passed in.
				UnifiedDriverRequestEventArgs e = new UnifiedDriverRequestEventArgs(identifiers, driverRequestList, deviceNumber);
				this.DriverRequested(this, e);
				// This runs only after every handler has returned, so the caller's array is handed
				// to the args after all handlers have acted on it.
				e.DriverRequestListReference(ref driverRequestList);
			}
		}
		/// <summary>
		/// ドライバーを呼び出すためのイベントを呼び出します
		/// このメソッドはコントロールを継承する場合にのみ実装し、コントロール使用者は使用できません
		/// </summary>
		protected virtual void DoDriverRequested(UnifiedDriverRequestEventArgs e)
		{
			// Unlike the ref overload, nothing is passed back here; the caller keeps e and can
			// read any result from it after this returns.
			if (this.DriverRequested != null)
			{
				this.DriverRequested(this, e);
			}
		}

		protected virtual void DoRequestResponse(bool isRequestResponse, string xmlData, IUCGenericIFCommonControl requestResponse, int deviceNumber)
		{
			if (this.RequestResponseCalled != null)
			{
				this.RequestResponseCalled(this, new RequestResponseEventArgs(isRequestResponse, xmlData, requestResponse, deviceNumber));
			}
		}
		protected virtual void DoRequestResponse(RequestResponseEventArgs e)
		{
			if (this.RequestResponseCalled != null)
			{
				this.RequestResponseCalled(this, e);
			}
		}

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
        /// このフォームで使用するすべてのリソースに、どのコードが使用されているかクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// components stays null unless designer code assigns it; base.Dispose still runs in
			// every case.
			if (disposing && (components != null))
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
            // UnifiedStatusBaseUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "UnifiedStatusBaseUI";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
