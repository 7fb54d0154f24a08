using System;
using System.Collections.Generic;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// CBM - Data file Class to hold Event information
	/// </summary>
	public class LEVT
	{
		/// <summary>
		/// Header size: version (2 bytes), eight status bytes for pumps A to D and ovens A to D,
		/// and the event count (2 bytes). Events follow at offset 12.
		/// </summary>
		private const int MIN_FILESIZE = 12;

		ushort _version;
		byte _pumpA_Status;
		byte _pumpB_Status;
		byte _pumpC_Status;
		byte _pumpD_Status;
		byte _ovenA_Status;
		byte _ovenB_Status;
		byte _ovenC_Status;
		byte _ovenD_Status;
		List<LCEvent> _eventList;

		/// <summary>
		/// Gets status of PumpA device.
		/// </summary>
		public byte PumpA_Status
		{
			get { return _pumpA_Status; }
		}

		/// <summary>
		/// Gets status of PumpB device.
		/// </summary>
		public byte PumpB_Status
		{
			get { return _pumpB_Status; }
		}

		/// <summary>
		/// Gets status of PumpC device.
		/// </summary>
		public byte PumpC_Status
		{
			get { return _pumpC_Status; }
		}

		/// <summary>
		/// Gets status of PumpD device.
		/// </summary>
		public byte PumpD_Status
		{
			get { return _pumpD_Status; }
		}

		/// <summary>
		/// Gets status of OvenA device.
		/// </summary>
		public byte OvenA_Status
		{
			get { return _ovenA_Status; }
		}

		/// <summary>
		/// Gets status of OvenB device.
		/// </summary>
		public byte OvenB_Status
		{
			get { return _ovenB_Status; }
		}

		/// <summary>
		/// Gets status of OvenC device.
		/// </summary>
		public byte OvenC_Status
		{
			get { return _ovenC_Status; }
		}

		/// <summary>
		/// Gets status of OvenD device.
		/// </summary>
		public byte OvenD_Status
		{
			get { return _ovenD_Status; }
		}

		/// <summary>
		/// Gets the number of the events.
		/// </summary>
		public int N1
		{
			get { return _eventList.Count; }
		}

		/// <summary>
		/// Gets events in an array.
		/// </summary>
		public LCEvent[] Events
		{
			// Returns a new array each time, so callers cannot change the list.
			get { return _eventList.ToArray(); }
		}

		/// <summary>
		/// Creates a new instance of LEVT class.
		/// </summary>
		public LEVT()
		{
			_eventList = new List<LCEvent>();
		}

		/// <summary>
		/// Creates a LEVT instance from arrary data.
		/// </summary>
		/// <param name="buffer">array data</param>
		/// <returns>an instance of LEVT class.</returns>
		public static LEVT FromByteArray(byte[] buffer)
		{
			LEVT instance = new LEVT();

			int buflen = 0;
			int n1 = 0;
			// A null or short buffer returns an empty instance with zero statuses and no events
			// rather than throwing.
			if (buffer != null)
			{
				buflen = buffer.Length;
			}
			if (buflen >= MIN_FILESIZE)
			{
				instance._version = BitConverter.ToUInt16(buffer, 0);
				instance._pumpA_Status = buffer[2];
				instance._pumpB_Status = buffer[3];
				instance._pumpC_Status = buffer[4];
				instance._pumpD_Status = buffer[5];
				instance._ovenA_Status = buffer[6];
				instance._ovenB_Status = buffer[7];
				instance._ovenC_Status = buffer[8];
				instance._ovenD_Status = buffer[9];
				// The count comes from the data and may claim more events than the buffer holds.
				// The loop below stops at the last complete six-byte event.
				n1 = BitConverter.ToUInt16(buffer, 10);
			}

			if (n1 > 0)
			{
				int i = MIN_FILESIZE;
				for (int idxN1 = 0; idxN1 < n1; idxN1++)
				{
					// For example, with buflen 20 and n1 3, only the event at 12 to 17 is read.
					// The next one would need bytes up to 23.
					if (i + LCEvent.LCEVENTSIZE > buflen)
					{
						break;
					}
					LCEvent instEvt = LCEvent.FromByteArray(buffer, i);
					instance._eventList.Add(instEvt);
					i += LCEvent.LCEVENTSIZE;
				}
			}

			return instance;
		}
	}	// end of class LEVT

	/// <summary>
	/// LC feature event informationa.
	/// </summary>
	public class LCEvent
	{
		internal const int LCEVENTSIZE = 6;

		#region Constants
		public const byte UNIT_PUMPA	= 0x00;
		public const byte UNIT_PUMPB	= 0x01;
		public const byte UNIT_PUMPC	= 0x02;
		public const byte UNIT_PUMPD	= 0x03;
		public const byte UNIT_DETA		= 0x04;
		public const byte UNIT_DETB		= 0x05;
		public const byte UNIT_OVENA	= 0x06;
		public const byte UNIT_SIL		= 0x07;
		public const byte UNIT_OVENB	= 0x0d;
		public const byte UNIT_OVENC	= 0x0e;
		public const byte UNIT_OVEND	= 0x0f;
		public const byte CODE_PUMP_ON			= 1;
		public const byte CODE_PUMP_PURGE		= 2;
		public const byte CODE_PUMP_ONIN		= 3;
		public const byte CODE_PUMP_OFF			= 11;
		public const byte CODE_PUMP_OFFIN		= 13;
		public const byte CODE_DET_ZERO			= 21;
		public const byte CODE_DET_RIDBALANCE	= 22;
		public const byte CODE_DET_RIDRFLOWON	= 23;
		public const byte CODE_DET_RIDRFLOWOFF	= 24;
		public const byte CODE_OVEN_ON			= 31;
		public const byte CODE_OVEN_DOOROPEN	= 32;
		public const byte CODE_OVEN_ONIN		= 33;
		public const byte CODE_OVEN_OFF			= 41;
		public const byte CODE_OVEN_DOORCLOSE	= 42;
		public const byte CODE_OVEN_OFFIN		= 43;
		public const byte CODE_SIL_RINSE		= 51;
		public const byte CODE_SIL_PURGE		= 52;
		public const byte CODE_SIL_DOOROPEN		= 53;
		public const byte CODE_SIL_FRONTPANELOPEN = 54;
		public const byte CODE_SIL_CTRLDOOROPEN	= 55;
		public const byte CODE_SIL_PURGEOFF		= 62;
		public const byte CODE_SIL_DOORCLOSE	= 63;
		public const byte CODE_SIL_PANELFCLOSE	= 64;
		public const byte CODE_SIL_CTRLDOORCLOSE = 65;
		#endregion

		#region Properties
		byte _unit;
		/// <summary>
		/// Gets a unit of the event.
		/// </summary>
		public byte Unit
		{
			get { return _unit; }
		}
		byte _code;
		/// <summary>
		/// Gets a code indicating the event occurring.
		/// </summary>
		public byte Code
		{
			get { return _code; }
		}
		DateTime _date;
		/// <summary>
		/// Gets an occurrence time of the event.
		/// </summary>
		public DateTime Date
		{
			get { return _date; }
		}
		#endregion

		/// <summary>
		/// Initializes a new instance of LCEvent class.
		/// </summary>
		public LCEvent()
		{
		}

		/// <summary>
		/// Initializes a new instance of LCEvent class.
		/// </summary>
		/// <param name="unit">unit ID</param>
		/// <param name="code">event code</param>
		/// <param name="date">timestamp</param>
		public LCEvent(byte unit, byte code, DateTime date)
		{
			this._unit = unit;
			this._code = code;
			this._date = date;
		}

		/// <summary>
		/// Create an instance from specified byte array data.
		/// </summary>
		/// <param name="buffer">data</param>
		/// <param name="index">index of the data</param>
		/// <returns>an instance of LCEvent.</returns>
		public static LCEvent FromByteArray(byte[] buffer, int index)
		{
			if (buffer == null)
			{
				return null;
			}
			int bufLen = buffer.Length;
			// Needs six bytes from index onward. Returns null rather than throwing when they are
			// not all there.
			if (bufLen - index < LCEVENTSIZE)
			{
				return null;
			}
			// unit-id, code
			LCEvent instance = new LCEvent()
			{	// unit-id
				_unit=buffer[index],
				// event code
				_code=buffer[index+1]
			};

			// time
			ushort wTemp = BitConverter.ToUInt16(buffer, index + 2);
			// date
			ushort wDate = BitConverter.ToUInt16(buffer, index + 4);
			// Packed like a FAT date and time: 5 bits hour, 6 bits minute, and seconds stored
			// halved. For example, 0x6A2F gives 13:17:30.
			int hh = (wTemp >> 11) & 0x1F;
			int mm = (wTemp >> 5) & 0x3F;
			int ss = (wTemp & 0x1F) * 2;
			// 7 bits of years from 1980, 4 bits month, 5 bits day. For example, 0x5A21 gives
			// 2025-01-01.
			int iYear = ((wDate >> 9) & 0x7F)+ 1980;
			int iMonth = (wDate >> 5) & 0x000F;
			int iDay = (wDate & 0x001F);
			// A zero or out-of-range month, day, hour, minute or second makes the DateTime constructor
			// throw, so such an event keeps its unit and code with DateTime.MinValue as its date.
			try
			{
				instance._date = new DateTime(iYear, iMonth, iDay, hh, mm, ss);
			}
			catch (ArgumentOutOfRangeException)
			{
				instance._date = DateTime.MinValue;
			}

			return instance;
		}
	}	// end of class LCEvent
}
