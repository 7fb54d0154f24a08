/*
 * Passes events that come in through IHS20CtrlEventWrap.OnEvent on to C# subscribers of
 * OnHS20CtrlEvent, wrapping the event kind and sub-information unchanged in an
 * HS20CtrlOnEventArgs.
 */
using System;
using System.Runtime.InteropServices;

namespace Calvetix.GCDriver.HS20CtrlNET
{
	/// <summary>
	/// コントロールからのイベントのEventArgs
	/// </summary>
	internal class HS20CtrlOnEventArgs : EventArgs
	{
		public UInt16 Kind { get; private set; }

		public UInt32 SubInfo { get; private set; }

		public HS20CtrlOnEventArgs(UInt16 kind, UInt32 subInfo)
		{
			this.Kind = kind;
			this.SubInfo = subInfo;
		}
	}

	/// <summary>
	/// コントロールからのイベントを受けて、C#クライアントへデリゲートを通じて発行する
	/// </summary>
	[ComVisible(true)]
	internal class HS20CtrlEventSink : IHS20CtrlEventWrap
	{
		public event EventHandler<HS20CtrlOnEventArgs> OnHS20CtrlEvent;

		public void OnEvent(UInt16 eventKind, UInt32 subInfo)
		{
			// With no subscriber the event is dropped.
			var handler = this.OnHS20CtrlEvent;
			if (handler != null)
			{
				handler(this, new HS20CtrlOnEventArgs(eventKind, subInfo));
			}
		}
	}
}
