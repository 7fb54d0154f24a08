using System;

using System.Runtime.InteropServices;

namespace Calvetix.GCDriver.HS10CtrlNET
{
	/// <summary>
	/// コントロールからのイベントのEventArgs
	/// </summary>
	internal class HS10CtrlOnEventArgs : EventArgs
	{
		/// <summary>
		/// 種別
		/// </summary>
		public UInt16 Kind { get; set; }

		/// <summary>
		/// 追加情報
		/// </summary>
		public UInt32 SubInfo { get; set; }

		/// <summary>
		/// Plain carrier for the kind and extra value passed through unchanged from the control.
		/// </summary>
		public HS10CtrlOnEventArgs(UInt16 kind, UInt32 subInfo)
		{
			this.Kind = kind;
			this.SubInfo = subInfo;
		}
	}


	/// <summary>
	/// コントロールからのイベントを受けて、C#クライアントへデリゲートを通じて発行する
	/// </summary>
	[ComVisible(true)]                                     // 必要ではないが、区別のためにComVisible(true)を指定しておく
	internal class HS10CtrlEventSink : IHS10CtrlEventWrap
	{
		/// <summary>
		/// HS10操作に関するイベント・ハンドラ
		/// </summary>
		public delegate void HS10CtrlOnEventHandler(object sender, HS10CtrlOnEventArgs e);

		/// <summary>
		/// HS10操作に関する操作完了イベント
		/// </summary>
		public event HS10CtrlOnEventHandler OnHS10CtrlEvent;


		/// <summary>
		/// ｺﾝﾄﾛｰﾙからのイベントを受けて、完了イベントを発行する
		/// </summary>
		/// <param name="eventKind"></param>
		/// <param name="subInfo"></param>
		public void OnEvent(UInt16 eventKind, UInt32 subInfo)
		{
			// The handler field is read twice, so a handler removed on another thread between the
			// check and the call can leave it null at the call; with no subscriber the event is
			// dropped.
			if (this.OnHS10CtrlEvent != null)
			{
				this.OnHS10CtrlEvent(this, new HS10CtrlOnEventArgs(eventKind, subInfo));

			}
		}

	}


}
