using System;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// CBM - Data file Class to hold error information
	/// </summary>
	public class LERR : ICbmErrorInfo
	{
		/// <summary>
		/// Short layout with no attribute or status fields. The fixed zeros from Attr and Errst
		/// stand in for them through ICbmErrorInfo.
		/// </summary>
		private const int CBMFILESIZE_LERR = 33;

		private const int IDX_CODE = 0;
		private const int IDX_TIME = 2;
		private const int IDX_DATE = 4;
		private const int IDX_CH = 6;
		/// <summary>
		/// ID is one byte here, unlike the two-byte ID at 17 in LER2.
		/// </summary>
		private const int IDX_ID = 7;
		private const int IDX_DEVICE = 8;
		private const int IDX_PFILE = 9;
		private const int IDX_PLINE = 10;
		private const int IDX_SIL = 11;

		private const int IDX_FRC = 22;

		byte[] _baData;

		#region Properties
		/// <summary>
		/// Gets the inner array of this instance.
		/// </summary>
		public byte[] Buffer
		{
			get
			{
				return _baData;
			}
		}

		/// <summary>
		/// Sets or gets the code.
		/// </summary>
		public ushort Code
		{
			// Two-byte fields are stored in the machine byte order of BitConverter.
			set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_CODE, 2); }
			get { return BitConverter.ToUInt16(_baData, IDX_CODE); }
		}

		/// <summary>
		/// Sets or gets the time.
		/// </summary>
		public ushort Time
		{
			set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_TIME, 2); }
			get { return BitConverter.ToUInt16(_baData, IDX_TIME); }
		}

		/// <summary>
		/// Sets or gets the date.
		/// </summary>
		public ushort Date
		{
			set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_DATE, 2); }
			get { return BitConverter.ToUInt16(_baData, IDX_DATE); }
		}

		/// <summary>
		/// Sets or gets the channel.
		/// </summary>
		public byte CH
		{
			set
			{
				_baData[IDX_CH] = value;
			}
			get
			{
				return _baData[IDX_CH];
			}
		}

		/// <summary>
		/// Sets or gets the ID.
		/// </summary>
		public byte ID
		{
			set
			{
				_baData[IDX_ID] = value;
			}
			get
			{
				return _baData[IDX_ID];
			}
		}

		/// <summary>
		/// Sets or gets the port.
		/// </summary>
		public byte Port
		{
			set
			{
				_baData[IDX_DEVICE] = value;
			}
			get
			{
				return _baData[IDX_DEVICE];
			}
		}

		/// <summary>
		/// Sets or gets the PFILE.
		/// </summary>
		public byte PFILE
		{
			set
			{
				_baData[IDX_PFILE] = value;
			}
			get
			{
				return _baData[IDX_PFILE];
			}
		}

		/// <summary>
		/// Sets or gets the PLINE.
		/// </summary>
		public byte PLINE
		{
			set
			{
				_baData[IDX_PLINE] = value;
			}
			get
			{
				return _baData[IDX_PLINE];
			}
		}

		/// <summary>
		/// Gets the attribute (always returns 0x00).
		/// </summary>
		public ushort Attr
		{
			get
			{
				// For CBM-20A etc.
				return 0x0000;
			}
		}

		/// <summary>
		/// Gets the error status (always returns 0x0000).
		/// </summary>
		public ushort Errst
		{
			get
			{
				// For CBM-20A etc.
				return 0x0000;
			}
		} 
		#endregion

		/// <summary>
		/// Creates a new instance of LERR class.
		/// </summary>
		public LERR()
		{
			// All bytes start at zero until set or filled through Buffer.
			_baData = new byte[CBMFILESIZE_LERR];
		}

		/// <summary>
		/// Judges whether this instance shows a warning level error.
		/// </summary>
		/// <returns>TRUE if this instance shows a warning level error, FALSE otherwise.</returns>
		public bool IsWarning()
		{
			// Warning status comes from the code's error type, because this layout has no
			// attribute field.
			if(CbmError.GetErrorType(Code) == 0x00)
			{
				return true;
			}
			return false;
		}
	}
}
