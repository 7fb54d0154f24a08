/*
 * Pairs a detector APC port with a flow slot number for display. The caption is the port's display
 * string plus a colon, and setting the slot number raises SlotNoChanged. Only the two-argument
 * constructor sets the port.
 */
using System;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl
{
	/// <summary>
	/// 本検出器内流路制御対象スロット番号用コントロールデータ
	/// </summary>
	internal class GCZDetAPCFlowPropertyControlData : ISlotNoDisplayControlData
	{
		// APCスロット番号
		DetAPCNo _detAPCPort;
		// スロット番号
		FlowIFSlotNoExternal _slotNo;

		/// <summary>
		/// ガス名称
		/// </summary>
		public string Caption
		{
			get
			{
				return NameProvider.GetDisplayString( _detAPCPort ) + ":";
			}
		}

		/// <summary>
		/// スロット番号
		/// </summary>
		public FlowIFSlotNoExternal SlotNo
		{
			get
			{
				return _slotNo;
			}

			set
			{
				_slotNo = value;

				// Fires on every assignment, even when the value is unchanged; with no subscribers
				// the event is skipped.
				if ( SlotNoChanged != null )
				{
					SlotNoChanged( this, new EventArgs() );
				}
			}
		}

		public event EventHandler SlotNoChanged;

		public DetAPCNo DetAPCPort
		{
			get
			{
				return _detAPCPort;
			}
		}

		public GCZDetAPCFlowPropertyControlData()
		{
		}

		public GCZDetAPCFlowPropertyControlData(DetAPCNo detAPCPort,FlowIFSlotNoExternal slotNo)
		{
			_detAPCPort = detAPCPort;
			_slotNo = slotNo;
		}
	}

}
