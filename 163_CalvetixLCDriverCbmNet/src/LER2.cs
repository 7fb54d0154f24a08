using System;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// CBM - Data file Class to hold error information with source code
	/// </summary>
	/// <remarks>
	/// This class is used for LC-2030C.
	/// </remarks>
	public class LER2
	{
		/// <summary>
		/// Same 53-byte size as LERR_LC2030. Here, though, ID is a two-byte value at 17 and Port
		/// sits at byte 8, so the two layouts must not be mixed.
		/// </summary>
		private const int FILESIZE = 53;
		private const int IDX_CODE = 0;
		private const int IDX_TIME = 2;
		private const int IDX_DATE = 4;
		private const int IDX_CH = 6;

		private const int IDX_DEVICE = 8;
		private const int IDX_PFILE = 9;
		private const int IDX_PLINE = 10;
		private const int IDX_SIL = 11;
		private const int IDX_ID = 17;

		private const int IDX_FRC = 22;

		private const int IDX_ATTR = 37;
		private const int IDX_ERRST = 39;

		byte[] _baData;

		#region Properties
		/// <summary>
		/// Gets the inner array of this instance.
		/// </summary>
		public byte[] Buffer
		{
			get
			{
				// Live array with no copy; writes through it change this record.
				return _baData;
			}
		}

		/// <summary>
		/// Sets or gets the code.
		/// </summary>
		public ushort Code
		{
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
		/// Sets or gets the ID.
		/// </summary>
		public ushort ID
		{
			// Occupies bytes 17 to 18 in machine byte order.
			set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_ID, 2); }
			get { return BitConverter.ToUInt16(_baData, IDX_ID); }
		}

		/// <summary>
		/// Sets or gets the attribute.
		/// </summary>
		public ushort Attr
		{
			// Bytes 37 to 38, which IsWarning reads.
			set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_ATTR, 2); }
			get { return BitConverter.ToUInt16(_baData, IDX_ATTR); }
		}

		/// <summary>
		/// Sets or gets the error status.
		/// </summary>
		public ushort Errst
		{
			set { Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_ERRST, 2); }
			get { return BitConverter.ToUInt16(_baData, IDX_ERRST); }
		}
		#endregion

		/// <summary>
		/// Creates a new instance of LER2 class.
		/// </summary>
		public LER2()
		{
			// Every field reads zero until set, so a new record reports Attr 0 and counts as a
			// warning.
			_baData = new byte[FILESIZE];
		}

		/// <summary>
		/// Judges whether this instance shows a warning level error.
		/// </summary>
		/// <returns>TRUE if this instance shows a warning level error, FALSE otherwise.</returns>
		public bool IsWarning()
		{
			// Only an attribute of exactly 0 counts as a warning; any other value does not.
			if(Attr == 0)
			{
				return true;
			}
			return false;
		}
	}
}
