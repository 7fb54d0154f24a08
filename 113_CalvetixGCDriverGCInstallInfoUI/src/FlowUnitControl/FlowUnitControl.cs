/*
 * Pairs one flow port, either an APC flow port or a CAR port, with an external slot number, so a
 * slot-number display control can show a caption and react to slot changes. Both classes build
 * their caption from NameProvider's display string for the port and raise SlotNoChanged when
 * SlotNo is assigned.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl
{
	class GCZAuxAPCFlowPropertyControlData : ISlotNoDisplayControlData
	{
		private AddAPCFlowPortDef _apcPort;
		private FlowIFSlotNoExternal _slotNo;

		public string Caption
		{
			get
			{
				// A colon is appended here but not in the CAR caption, so a display string "X"
				// becomes "X:".
				return NameProvider.GetDisplayString(_apcPort) + ":";
			}
		}

        public FlowIFSlotNoExternal SlotNo
		{
			get { return _slotNo; }
			set
			{
				// The event fires on every assignment, even an unchanged value; the constructors
				// set the field directly, so construction raises nothing.
				_slotNo = value;
				if (SlotNoChanged != null)
				{
					SlotNoChanged(this, new EventArgs());
				}
			}
		}

		public event EventHandler SlotNoChanged;

		public AddAPCFlowPortDef APCPort { get { return _apcPort; } }

		/// <summary>
		/// Leaves both fields at their default values.
		/// </summary>
		public GCZAuxAPCFlowPropertyControlData()
		{
		}

		public GCZAuxAPCFlowPropertyControlData(AddAPCFlowPortDef apcPort, FlowIFSlotNoExternal slotNo)
		{
			_apcPort = apcPort;
			_slotNo = slotNo;
		}
	}

	class GCZCarFlowPropertyControlData : ISlotNoDisplayControlData
	{
		private CARPort _carPort;

		private FlowIFSlotNoExternal _slotNo;

		public string Caption
		{
			get
			{
				return NameProvider.GetDisplayString(_carPort);
			}
		}

        public FlowIFSlotNoExternal SlotNo
		{
			get { return _slotNo; }
			set
			{
				// Raises SlotNoChanged on every assignment, like the APC class.
				_slotNo = value; 
				if (SlotNoChanged != null)
				{
					SlotNoChanged(this, new EventArgs());
				}
			}
		}

        public event EventHandler SlotNoChanged;

		public CARPort CarPort { get { return _carPort; } }

		public GCZCarFlowPropertyControlData()
		{
		}

		public GCZCarFlowPropertyControlData(CARPort carPort, FlowIFSlotNoExternal slotNo)
		{
			_carPort = carPort;
			_slotNo = slotNo;
		}
	}
}
