/*
 * Decodes a packed status log, held in a fixed 8200-byte array, into one 20-value sample per call.
 * The number of valid bytes is given to Update, and GetDataPoint is then called repeatedly. Each
 * call reads one record and moves the read position that Size counts down from. A record is 40
 * bytes, or 80 bytes once Level is set to zero or more. Each record starts with a 16-bit flag word
 * whose top two bits mark a run start, a run stop or a plain sample. A start or stop record takes
 * two calls, one returning the event and one the data, so reading continues until false comes back
 * with no event.
 */
using System;

using Calvetix.BELRARO.CBM20A.CommonData;


namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	public class LBufSt
	{
		/// <summary>
		/// Positions in the array returned by GetDataPoint; RESERVE (8) is never written and stays
		/// 0.
		/// </summary>
		public const int INDEX_STLOG_APRESS	= 0;
		public const int INDEX_STLOG_BPRESS	= 1;
		public const int INDEX_STLOG_CPRESS	= 2;
		public const int INDEX_STLOG_OVENT	= 3;
		public const int INDEX_STLOG_ROOMT	= 4;
		public const int INDEX_STLOG_SILT	= 5;
		public const int INDEX_STLOG_ACELLT	= 6;
		public const int INDEX_STLOG_BCELLT	= 7;
		public const int INDEX_STLOG_RESERVE	= 8;
		public const int INDEX_STLOG_DPRESS	= 9;
		public const int INDEX_STLOG_CHANGERT	= 10;
		public const int INDEX_STLOG_MSILT	= 11;
		public const int INDEX_STLOG_RSILT	= 12;
		public const int INDEX_STLOG_PDEGA	= 13;
		public const int INDEX_STLOG_PDEGB	= 14;
		public const int INDEX_STLOG_PDEGC	= 15;
		public const int INDEX_STLOG_PDEGD	= 16;

		/// <summary>
		/// Filled only from 80-byte records; with 40-byte records these three stay 0.
		/// </summary>
		public const int INDEX_STLOG_BOVENT	= 17;
		public const int INDEX_STLOG_COVENT	= 18;
		public const int INDEX_STLOG_DOVENT	= 19;

		public const int MAX_STATUSLOG	= 20;

		private const int CBMFILESIZE_LBUFST = 8200;

		/// <summary>
		/// Bytes per record: 40 while Level is below zero, 80 when it is zero or more.
		/// </summary>
		private const int STLOG_DATASIZE	= 40;
		private const int STLOG_DATASIZE_LV0	= 80;

		/// <summary>
		/// Byte offsets of each 16-bit field within a record; offset 18 is not read.
		/// </summary>
		private const int IDX_FLAG	= 0;
		private const int IDX_APRESS	= 2;
		private const int IDX_BPRESS	= 4;
		private const int IDX_CPRESS	= 6;
		private const int IDX_OVENT	= 8;
		private const int IDX_ROOMT	= 10;
		private const int IDX_SILT	= 12;
		private const int IDX_ACELLT	= 14;
		private const int IDX_BCELLT	= 16;
		private const int IDX_DPRESS	= 20;
		private const int IDX_CHANGERT	= 22;
		private const int IDX_MSILT	= 24;
		private const int IDX_RSILT	= 26;
		private const int IDX_PDEGA	= 28;
		private const int IDX_PDEGB	= 30;
		private const int IDX_PDEGC	= 32;
		private const int IDX_PDEGD	= 34;
		private const int IDX_BOVENT	= 36;
		private const int IDX_COVENT	= 38;
		private const int IDX_DOVENT	= 40;

		/// <summary>
		/// Both top bits set marks a start, only the high bit marks a stop, and either other
		/// pattern is a plain sample.
		/// </summary>
		private const ushort DMASK		= (ushort) 0xC000;
		private const ushort FLAG_START	= (ushort) 0xC000;
		private const ushort FLAG_STOP	= (ushort) 0x8000;

		/// <summary>
		/// DFLAG_RUN is the only bit this class sets or clears in the returned flag.
		/// </summary>
		public const byte DFLAG_OVERFLOW	= (byte) 0x01;
		public const byte DFLAG_UNDERFLOW	= (byte) 0x02;
		public const byte DFLAG_AUTOZERO	= (byte) 0x04;
		public const byte DFLAG_COLLECT		= (byte) 0x08;
		public const byte DFLAG_CHANGE		= (byte) 0x40;
		public const byte DFLAG_RUN			= (byte) 0x80;


		private byte[]						_baData;
		private int 						_size;
		/// <summary>
		/// Step of _curPos and size of every record, re-chosen by Reset from _lbuflvl.
		/// </summary>
		private int 						_stLogDataSize;
		private int							_lbuflvl;
		private EnumPressureUnitType		_pressureUnit;


		/// <summary>
		/// _curEvent holds a Stop to report on the call after the stop record's values; _curValue
		/// holds a start record's values until the call after the Start event.
		/// </summary>
		private EnumCbmDataEvent			_curEvent;
		private int							_curPos;
		private int							_curRT;
		private double[]					_curValue;
		/// <summary>
		/// Persists across records, so samples after a start carry DFLAG_RUN until a stop record
		/// clears it.
		/// </summary>
		private byte						_curFlag;
		private int							_period;


		private float _convFact;
		private float _gainFact;


		/// <summary>
		/// Level -1 selects 40-byte records and pressures default to MPa; Reset leaves Size at 0,
		/// so nothing is read before Update.
		/// </summary>
		public LBufSt()
		{
			this._baData = new byte[CBMFILESIZE_LBUFST];
			this._lbuflvl = -1;
			this._pressureUnit = EnumPressureUnitType.Unit_MPa;

			Reset();
		}


		/// <summary>
		/// Drops any pending event or held sample and re-chooses the record size; the array's bytes
		/// are kept, but Size reads 0 until Update.
		/// </summary>
		public void Reset()
		{
			_stLogDataSize = (_lbuflvl >= 0) ? STLOG_DATASIZE_LV0 : STLOG_DATASIZE;

			_curEvent	= EnumCbmDataEvent.None;
			_size		= 0;
			_curPos		= 0;
			_curRT		= 0;
			_curValue	= null;
			_curFlag	= 0;
			_period		= 0;
		}


		/// <summary>
		/// Marks the first size bytes as valid and rewinds to the array's start; a pending event or
		/// held start sample is not cleared here.
		/// </summary>
		public void Update(int size)
		{
			_size = size;
			_curPos = 0;
		}


		/// <summary>
		/// For start, sample, stop the calls give: false with Start, true with the start values,
		/// true, true with the stop values and RUN cleared, false with Stop, then false with None
		/// once the data is used up.
		/// </summary>
		public bool GetDataPoint(out double[] data, out byte flag, out EnumCbmDataEvent dataEvent)
		{
			data = null;
			flag = 0;
			dataEvent = EnumCbmDataEvent.None;

			// The start record read on the previous call comes out now, with the flag as it
			// stands, RUN included.
			if (_curValue != null)
			{
				data = _curValue;
				flag = _curFlag;
				_curValue = null;
				return true;
			}

			// Set by a stop record whose values were already returned. The event is reported here
			// without data, and the position stays at the record after the stop record.
			if (_curEvent != EnumCbmDataEvent.None)
			{
				dataEvent = _curEvent;
				_curEvent = EnumCbmDataEvent.None;

				return false;
			}

			if (_curPos >= _size)
			{
				return false;
			}


			bool bRet = false;
			// The flag word, like every field below, is read in the host's byte order.
			ushort flagData = BitConverter.ToUInt16(_baData, _curPos);
			int dummy = flagData & DMASK;

			if (dummy == FLAG_STOP)
			{
				_curFlag &= unchecked((byte)~DFLAG_RUN);
				_curEvent = EnumCbmDataEvent.Stop;
			}
			else if (dummy == FLAG_START)
			{
				_curFlag |= DFLAG_RUN;
				// Keeps the low 14 bits: a flag word 0xC00A gives 10, so FirstRT becomes 1000.
				_curRT = ((flagData & ~DMASK) * 100);
				dataEvent = EnumCbmDataEvent.Start;
				bRet = true;
			}


			data = new double[20];

			// Pressures are stored as tenths of MPa and converted to PressureUnit; a raw 125 is
			// 12.5 MPa before conversion.
			data[INDEX_STLOG_APRESS]	= UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_APRESS) / 10.0, EnumPressureUnitType.Unit_MPa, _pressureUnit);
			data[INDEX_STLOG_BPRESS]	= UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_BPRESS) / 10.0, EnumPressureUnitType.Unit_MPa, _pressureUnit);
			data[INDEX_STLOG_CPRESS]	= UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_CPRESS) / 10.0, EnumPressureUnitType.Unit_MPa, _pressureUnit);
			data[INDEX_STLOG_DPRESS]	= UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_DPRESS) / 10.0, EnumPressureUnitType.Unit_MPa, _pressureUnit);
			// Temperatures are stored in hundredths: a raw 2534 gives 25.34.
			data[INDEX_STLOG_OVENT]		= BitConverter.ToUInt16(_baData, _curPos + IDX_OVENT) / 100.0;
			data[INDEX_STLOG_ROOMT]		= BitConverter.ToUInt16(_baData, _curPos + IDX_ROOMT) / 100.0;
			data[INDEX_STLOG_SILT]		= BitConverter.ToUInt16(_baData, _curPos + IDX_SILT) / 100.0;
			data[INDEX_STLOG_ACELLT]	= BitConverter.ToUInt16(_baData, _curPos + IDX_ACELLT) / 100.0;
			// Readings over 500 are reported as 0; a raw 60000 gives 600.0 and so 0.
			if (data[INDEX_STLOG_ACELLT] > 500.0)
			{
				data[INDEX_STLOG_ACELLT] = 0.0;
			}
			data[INDEX_STLOG_BCELLT]	= BitConverter.ToUInt16(_baData, _curPos + IDX_BCELLT) / 100.0;
			if (data[INDEX_STLOG_BCELLT] > 500.0)
			{
				data[INDEX_STLOG_BCELLT] = 0.0;
			}

			data[INDEX_STLOG_CHANGERT]	= BitConverter.ToUInt16(_baData, _curPos + IDX_CHANGERT) / 100.0;
			data[INDEX_STLOG_MSILT]		= BitConverter.ToUInt16(_baData, _curPos + IDX_MSILT) / 100.0;
			data[INDEX_STLOG_RSILT]		= BitConverter.ToUInt16(_baData, _curPos + IDX_RSILT) / 100.0;
			// Degasser pressures are always given in bar, whatever PressureUnit is set to.
			data[INDEX_STLOG_PDEGA]		= UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_PDEGA) / 10.0, EnumPressureUnitType.Unit_MPa, EnumPressureUnitType.Unit_bar);
			data[INDEX_STLOG_PDEGB]		= UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_PDEGB) / 10.0, EnumPressureUnitType.Unit_MPa, EnumPressureUnitType.Unit_bar);
			data[INDEX_STLOG_PDEGC]		= UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_PDEGC) / 10.0, EnumPressureUnitType.Unit_MPa, EnumPressureUnitType.Unit_bar);
			data[INDEX_STLOG_PDEGD]		= UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_PDEGD) / 10.0, EnumPressureUnitType.Unit_MPa, EnumPressureUnitType.Unit_bar);

			if(_stLogDataSize >= STLOG_DATASIZE_LV0)
			{
				data[INDEX_STLOG_BOVENT]	= BitConverter.ToUInt16(_baData, _curPos + IDX_BOVENT) / 100.0;
				data[INDEX_STLOG_COVENT]	= BitConverter.ToUInt16(_baData, _curPos + IDX_COVENT) / 100.0;
				data[INDEX_STLOG_DOVENT]	= BitConverter.ToUInt16(_baData, _curPos + IDX_DOVENT) / 100.0;
			}

			// Moves by a whole record, for start and stop records too.
			_curPos += _stLogDataSize;

			// Holds a start record's values back so this call reports only the Start event.
			if (bRet)
			{
				_curValue = data;
				data = null;
				return false;
			}

			flag = _curFlag;

			return true;
		}


		public byte[] Buffer
		{
			get { return _baData; }
		}


		/// <summary>
		/// Bytes left between the read position and the end given to Update.
		/// </summary>
		public int Size
		{
			get { return (_size - _curPos); }
		}


		/// <summary>
		/// Set by the latest start record to its low 14 flag bits times 100; 0 after Reset.
		/// </summary>
		public int FirstRT
		{
			get { return _curRT; }
		}

		/// <summary>
		/// Stored only; decoding does not read it, and Reset sets it to 0.
		/// </summary>
		public int SamplingPeriod
		{
			get { return _period; }
			set { _period = value; }
		}


		/// <summary>
		/// Write-only; any value of zero or more selects 80-byte records, and the Reset it runs
		/// sets Size to 0 until the next Update.
		/// </summary>
		public int Level
		{
			set
			{
				_lbuflvl = value;
				this.Reset();
			}
		}

		/// <summary>
		/// Applies to the four main pressures from the next decoded record on; degasser pressures
		/// stay in bar.
		/// </summary>
		public EnumPressureUnitType PressureUnit
		{
			get { return _pressureUnit; }
			set { _pressureUnit = value; }
		}
	}
}
