using System;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// CBM - Data file Class to hold error information for LC-2030
	/// </summary>
	public class LERR_LC2030 : ICbmErrorInfo
	{
		/// <summary>
		/// 53 bytes, with the same offsets as LERR up to byte 10, plus attribute at 37 and status
		/// at 39.
		/// </summary>
		private const int CBMFILESIZE_LERR = 53;

		private const int IDX_CODE = 0;
		private const int IDX_TIME = 2;
		private const int IDX_DATE = 4;
		private const int IDX_CH = 6;
		private const int IDX_ID = 7;
		private const int IDX_DEVICE = 8;
		private const int IDX_PFILE = 9;
		private const int IDX_PLINE = 10;
		private const int IDX_SIL = 11;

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
		/// Sets or gets the attribute.
		/// </summary>
		public ushort Attr
		{
			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_ATTR, 2); 
			}
			get 
			{
				// Reads bytes 37 to 38, which IsWarning relies on.
				return BitConverter.ToUInt16(_baData, IDX_ATTR);	
			}
		}

		/// <summary>
		/// Sets or gets the error status.
		/// </summary>
		public ushort Errst
		{
			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_ERRST, 2); 
			}
			get 
			{
				return BitConverter.ToUInt16(_baData, IDX_ERRST);	
			}
		} 
		#endregion

		/// <summary>
		/// Creates a new instance of LERR class.
		/// </summary>
		public LERR_LC2030()
		{
			_baData = new byte[CBMFILESIZE_LERR];
		}

		/// <summary>
		/// Judges whether this instance shows a warning level error.
		/// </summary>
		/// <returns>TRUE if this instance shows a warning level error, FALSE otherwise.</returns>
		public bool IsWarning()
		{
			// As in LER2, only an attribute of 0 is treated as a warning.
			if(Attr == 0 /* IGNORE */)
			{
				return true;
			}
			return false;
		}
	}
}
