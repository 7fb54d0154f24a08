using System;
using System.Text;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// CBM - Environment setting Class for LC-2030
	/// </summary>
	public class LENV_LC2030
	{
		/// <summary>
		/// The longer layout keeps the shared offsets of LENV up to byte 78 and adds fields from 79
		/// on. The last field, DelayVol2, ends at 144, below this size.
		/// </summary>
		const int CBMFILESIZE_LENV = 161;
		const int CHKSTRSIZE = 4;

		const int IDX_AINJ = 8;
		const int IDX_FRAC = 10;
		const int IDX_RELAY1 = 12;
		const int IDX_RELAY2 = 13;
		const int IDX_RELAY3 = 14;
		const int IDX_SPROT = 15;
		const int IDX_AUTOZA = 16;
		const int IDX_AUTOZB = 17;
		const int IDX_EXTS = 18;
		const int IDX_PRESS = 19;
		const int IDX_PDERR = 21;
		const int IDX_INJIN = 28;
		const int IDX_RELAY4 = 29;
		const int IDX_DATE = 32;
		const int IDX_FASTLC = 34;
		const int IDX_ADUSE = 41;
		const int IDX_SMPRATE = 42;
		const int IDX_BUFSTRF = 56;
		const int IDX_CHKSTR = 57;
		const int IDX_SPMXFL = 61;
		const int IDX_SPMXML = 62;
		const int IDX_SPMXSL = 66;
		const int IDX_ADUSE2 = 70;
		const int IDX_SMPRATE2 = 71;
		
		private byte[] _baData;
	
		/// <summary>
		/// Creates a new instance of LENV class.
		/// </summary>
		public LENV_LC2030()
		{
			_baData = new byte[CBMFILESIZE_LENV];
		}

		private LENV_LC2030(byte[] data)
		{
			_baData = data;
		}
	
		/// <summary>
		/// Creates a new instance of LENV class from the specified array.
		/// </summary>
		/// <param name="buffer">An array used to create an instance of LENV class.</param>
		/// <returns>A new instance of LENV class.</returns>
		public static LENV_LC2030 FromByteArray(byte[] buffer)
		{
			// Same truncate-or-zero-pad rule as LENV, with a limit of 161 bytes.
			byte[] baData = new byte[CBMFILESIZE_LENV];
			int length = buffer.Length;
			if (length > CBMFILESIZE_LENV)
			{
				// Error
				// Briefly leave a copy.
				length = CBMFILESIZE_LENV;
			}
			Array.Copy(buffer, baData, length);

			return new LENV_LC2030(baData);
		}

		/// <summary>
		/// Converts an instance of LENV class to an array.
		/// </summary>
		/// <returns>An array.</returns>
		public byte[] ToByteArray()
		{
			// Returns a copy; Buffer returns the live array instead.
			return (byte[])_baData.Clone();	// keep immutability
		}

		/// <summary>
		/// Creates a copy of this LENV instance.
		/// </summary>
		/// <returns>A new instance of LENV class.</returns>
		public LENV_LC2030 Clone()
		{
			return new LENV_LC2030((byte[])_baData.Clone());
		}

		#region Single operation
		/// <summary>
		/// Gets the sampling rate set for the specified channel.
		/// </summary>
		/// <param name="chNo">THe channel number to retrieved a sampling rate.</param>
		/// <returns>The seampling rate of the speceifed channel, or 0 if the sampling rate is not set.</returns>
		public ushort GetSmpRate(int chNo)
		{
			// Channels 0 to 10 are allowed. An invalid channel returns 0, which cannot be told
			// apart from a stored rate of 0.
			if (chNo < 0 || IDX_FRAC < chNo)
			{
				// Error
				// This method assumes sampling rates of the maximum of 11 channels are always set.
				return 0;
			}
			int pos;
			// Channels 0 to 6 map to bytes 42 to 55, and 7 to 10 map to bytes 71 to 78. For
			// example, channel 10 reads bytes 77 to 78, just before Fcv1Opt at 79.
			if (chNo < 7)
			{
				pos = IDX_SMPRATE + chNo * 2;
			}
			else
			{
				pos = IDX_SMPRATE2 + (chNo - 7) * 2;
			}
			return BitConverter.ToUInt16(_baData, pos);
		}

		/// <summary>
		/// Sets a sampling rate to the specified channel.
		/// </summary>
		/// <param name="chNo">The channel number to be set a smpling rate.</param>
		/// <param name="rate">The sampling rate.</param>
		public void SetSmpRate(int chNo, ushort rate)
		{
			// Out-of-range channels are ignored silently.
			if (chNo < 0 || IDX_FRAC < chNo)
			{
				// Error
				return;
			}
			int pos;
			if (chNo < 7)
			{
				pos = IDX_SMPRATE + chNo * 2;
			}
			else
			{
				pos = IDX_SMPRATE2 + (chNo - 7) * 2;
			}
			Array.Copy(BitConverter.GetBytes(rate), 0, _baData, pos, 2);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the inner byte array of this instance.
		/// </summary>
		public byte[] Buffer
		{
			get
			{
				return _baData;
			}
		}

		/// <summary>
		/// Sets or gets the ainj property.
		/// </summary>
		/// <remarks>
		/// The unit of the value is Bits.
		/// </remarks>
		public byte Ainj
		{
			set { _baData[IDX_AINJ] = value; }
			get { return _baData[IDX_AINJ]; }
		}

		/// <summary>
		/// Sets or gets the frac property.
		/// </summary>
		/// <remarks>
		/// The unit of the value is 0.5s.
		/// </remarks>
		public byte Frac
		{
			set { _baData[IDX_FRAC] = value; }
			get { return _baData[IDX_FRAC]; }
		}

		/// <summary>
		/// Sets or gets the relay1 property.
		/// </summary>
		public byte Relay1
		{
			set { _baData[IDX_RELAY1] = value; }
			get { return _baData[IDX_RELAY1]; }
		}

		/// <summary>
		/// Sets or gets the relay2 property.
		/// </summary>
		public byte Relay2
		{
			set { _baData[IDX_RELAY2] = value; }
			get { return _baData[IDX_RELAY2]; }
		}

		/// <summary>
		/// Sets or gets the relay3 property.
		/// </summary>
		public byte Relay3
		{
			set { _baData[IDX_RELAY3] = value; }
			get { return _baData[IDX_RELAY3]; }
		}

		/// <summary>
		/// Sets or gets the relay4 property.
		/// </summary>
		public byte Relay4
		{
			set { _baData[IDX_RELAY4] = value; }
			get { return _baData[IDX_RELAY4]; }
		}

		/// <summary>
		/// Sets or gets the sprot property.
		/// </summary>
		public byte Sprot
		{
			set { _baData[IDX_SPROT] = value; }
			get { return _baData[IDX_SPROT]; }
		}

		/// <summary>
		/// Sets or gets the autozA property.
		/// </summary>
		public byte AutozA
		{
			set { _baData[IDX_AUTOZA] = value; }
			get { return _baData[IDX_AUTOZA]; }
		}

		/// <summary>
		/// Sets or gets the autozB property.
		/// </summary>
		public byte AutozB
		{
			set { _baData[IDX_AUTOZB] = value; }
			get { return _baData[IDX_AUTOZB]; }
		}

		/// <summary>
		/// Sets or gets the exts property.
		/// </summary>
		public byte ExtS
		{
			set { _baData[IDX_EXTS] = value; }
			get { return _baData[IDX_EXTS]; }
		}

		/// <summary>
		/// Sets or gets the press property.
		/// </summary>
		public byte Press
		{
			set { _baData[IDX_PRESS] = value; }
			get { return _baData[IDX_PRESS]; }
		}

		/// <summary>
		/// Sets or gets the pderr property.
		/// </summary>
		public byte PdErr
		{
			set { _baData[IDX_PDERR] = value; }
			get { return _baData[IDX_PDERR]; }
		}

		/// <summary>
		/// Sets or gets the injin property.
		/// </summary>
		public byte InjIn
		{
			set { _baData[IDX_INJIN] = value; }
			get { return _baData[IDX_INJIN]; }
		}

		/// <summary>
		/// Sets or gets the date property.
		/// </summary>
		public byte Date
		{
			set { _baData[IDX_DATE] = value; }
			get { return _baData[IDX_DATE]; }
		}

		/// <summary>
		/// Sets or gets the fastlc property.
		/// </summary>
		public byte FastLC
		{
			set { _baData[IDX_FASTLC] = value; }
			get { return _baData[IDX_FASTLC]; }
		}

		/// <summary>
		/// Sets or gets the aduse property.
		/// </summary>
		public byte AdUse
		{
			set { _baData[IDX_ADUSE] = value; }
			get { return _baData[IDX_ADUSE]; }
		}

		/// <summary>
		/// Sets or gets the aduse2 property.
		/// </summary>
		public byte AdUse2
		{
			set { _baData[IDX_ADUSE2] = value; }
			get { return _baData[IDX_ADUSE2]; }
		}

		/// <summary>
		/// Sets or gets the bufstrf property.
		/// </summary>
		public byte BufStrF
		{
			set { _baData[IDX_BUFSTRF] = value; }
			get { return _baData[IDX_BUFSTRF]; }
		}

		/// <summary>
		/// Sets or gets the chkstr property.
		/// </summary>
		public string ChkStr
		{
			set 
			{
				// Non-ASCII characters become '?', and anything past four bytes is dropped.
				byte[] baBuf = Encoding.ASCII.GetBytes(value);
				int length = baBuf.Length;
				if (length > CHKSTRSIZE)
				{
					// Error
					length = CHKSTRSIZE;
				}
				// Clearing first keeps stale characters from surviving a shorter write.
				Array.Clear(_baData, IDX_CHKSTR, CHKSTRSIZE);
				Array.Copy(baBuf, 0, _baData, IDX_CHKSTR, length); 
			}
			get 
			{
				return Encoding.ASCII.GetString(_baData, IDX_CHKSTR, CHKSTRSIZE);
			}
		}

		/// <summary>
		/// Sets or gets the spmxfl propery.
		/// </summary>
		public byte SpMxfl
		{
			set { _baData[IDX_SPMXFL] = value; }
			get { return _baData[IDX_SPMXFL]; }
		}

		/// <summary>
		/// Sets or gets the spmxml property.
		/// </summary>
		public float SpMxml
		{
			set 
			{
				Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_SPMXML, 4);
			}
			get { return BitConverter.ToSingle(_baData, IDX_SPMXML); }
		}

		/// <summary>
		/// Sets or gets the spmxsl property.
		/// </summary>
		public float SpMxsl
		{
			set 
			{
				Array.Copy(BitConverter.GetBytes(value), 0, _baData, IDX_SPMXSL, 4);
			}
			get { return BitConverter.ToSingle(_baData, IDX_SPMXSL); }
		}

		/// <summary>
		/// Sets or gets the fcv1opt property.
		/// </summary>
		public byte Fcv1Opt
		{
			// Fields from here on use literal offsets with no named constants. Check for overlap
			// by hand when moving any of them.
			set { _baData[79] = value; }
			get { return _baData[79]; }
		}

		/// <summary>
		/// Sets or gets the fcv2opt property.
		/// </summary>
		public byte Fcv2Opt
		{
			set { _baData[80] = value; }
			get { return _baData[80]; }
		}

		/// <summary>
		/// Sets or gets the fcv3opt property.
		/// </summary>
		public byte Fcv3Opt
		{
			set { _baData[81] = value; }
			get { return _baData[81]; }
		}

		/// <summary>
		/// Sets or gets the silent property.
		/// </summary>
		public byte Silent
		{
			set { _baData[82] = value; }
			get { return _baData[82]; }
		}

		/// <summary>
		/// Sets or gets the zhomemod property.
		/// </summary>
		public byte ZHomeMod
		{
			set { _baData[83] = value; }
			get { return _baData[83]; }
		}

		/// <summary>
		/// Sets or gets the fastinj property.
		/// </summary>
		public byte FastInj
		{
			set { _baData[84] = value; }
			get { return _baData[84]; }
		}

		/// <summary>
		/// Sets or gets the pumpsync property.
		/// </summary>
		public byte PumpSync
		{
			set { _baData[85] = value; }
			get { return _baData[85]; }
		}

		/// <summary>
		/// Sets or gets the usesvial property.
		/// </summary>
		public byte UseSVial
		{
			set { _baData[86] = value; }
			get { return _baData[86]; }
		}

		/// <summary>
		/// Sets or gets the svialndstk property.
		/// </summary>
		public byte SVialNdstk
		{
			set { _baData[87] = value; }
			get { return _baData[87]; }
		}

		/// <summary>
		/// Sets or gets the rackorder property.
		/// </summary>
		public byte RackOrder
		{
			set { _baData[88] = value; }
			get { return _baData[88]; }
		}

		/// <summary>
		/// Sets or gets the mixvol1 property.
		/// </summary>
		public float MixVol1
		{
			set 
			{
				// MixVol1 spans bytes 89 to 92, and MixVol2 follows at 93 to 96.
				Array.Copy(BitConverter.GetBytes(value), 0, _baData, 89, 4);
			}
			get { return BitConverter.ToSingle(_baData, 89); }
		}

		/// <summary>
		/// Sets or gets the mixvol2 property.
		/// </summary>
		public float MixVol2
		{
			set 
			{
				Array.Copy(BitConverter.GetBytes(value), 0, _baData, 93, 4);
			}
			get { return BitConverter.ToSingle(_baData, 93); }
		}

		/// <summary>
		/// Sets or gets the maxinjvol property.
		/// </summary>
		public ushort MaxInjVol
		{
			set 
			{
				// MaxInjVol is a two-byte unsigned value at 99 to 100. Bytes 97 to 98 are not
				// touched by any accessor.
				Array.Copy(BitConverter.GetBytes(value), 0, _baData, 99, 2);
			}
			get { return BitConverter.ToUInt16(_baData, 99); }
		}

		/// <summary>
		/// Sets or gets the owtime property.
		/// </summary>
		public float OWTime
		{
			set 
			{
				// The floats follow one another every four bytes from 101 up to byte 120.
				Array.Copy(BitConverter.GetBytes(value), 0, _baData, 101, 4);
			}
			get { return BitConverter.ToSingle(_baData, 101); }
		}

		/// <summary>
		/// Sets or gets the rdyrng property.
		/// </summary>
		public float RdyRng
		{
			set 
			{
				Array.Copy(BitConverter.GetBytes(value), 0, _baData, 105, 4);
			}
			get { return BitConverter.ToSingle(_baData, 105); }
		}

		/// <summary>
		/// Sets or gets the ofan property.
		/// </summary>
		public float OFan
		{
			set 
			{
				Array.Copy(BitConverter.GetBytes(value), 0, _baData, 109, 4);
			}
			get { return BitConverter.ToSingle(_baData, 109); }
		}

		/// <summary>
		/// Sets or gets the lcdofftm property.
		/// </summary>
		public float LcdOffTm
		{
			set 
			{
				Array.Copy(BitConverter.GetBytes(value), 0, _baData, 113, 4);
			}
			get { return BitConverter.ToSingle(_baData, 113); }
		}

		/// <summary>
		/// Sets or gets the delayvol property.
		/// </summary>
		public float DelayVol
		{
			set 
			{
				Array.Copy(BitConverter.GetBytes(value), 0, _baData, 117, 4);
			}
			get { return BitConverter.ToSingle(_baData, 117); }
		}

		/// <summary>
		/// Sets or gets the delayvol2 property.
		/// </summary>
		public float DelayVol2
		{
			set 
			{
				// DelayVol2 sits at 141 to 144. Bytes 121 to 140 are not touched by any accessor.
				Array.Copy(BitConverter.GetBytes(value), 0, _baData, 141, 4);
			}
			get { return BitConverter.ToSingle(_baData, 141); }
		}
		#endregion
	}
}
