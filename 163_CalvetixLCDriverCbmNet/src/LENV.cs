using System;
using System.Text;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// CBM - Environment setting Class
	/// </summary>
	public class LENV
	{
		/// <summary>
		/// Fixed record length; the constructor and FromByteArray always allocate exactly this many
		/// bytes, so every accessor index below must stay under 90.
		/// </summary>
		const int CBMFILESIZE_LENV = 90;
		/// <summary>
		/// ChkStr occupies bytes 57 to 60, ending just before IDX_SPMXFL at 61.
		/// </summary>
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
		public LENV()
		{
			_baData = new byte[CBMFILESIZE_LENV];
		}

		/// <summary>
		/// Takes ownership of the array without copying, so callers pass a private array of the
		/// full record length.
		/// </summary>
		private LENV(byte[] data)
		{
			_baData = data;
		}
	
		/// <summary>
		/// Creates a new instance of LENV class from the specified array.
		/// </summary>
		/// <param name="buffer">An array used to create an instance of LENV class.</param>
		/// <returns>A new instance of LENV class.</returns>
		public static LENV FromByteArray(byte[] buffer)
		{
			// A buffer shorter than the record leaves the remaining bytes zero, and a longer one
			// is cut to the first 90 bytes. A null buffer throws on the Length read.
			byte[] baData = new byte[CBMFILESIZE_LENV];
			int length = buffer.Length;
			if (length > CBMFILESIZE_LENV)
			{
				// Error
				// Briefly leave a copy.
				length = CBMFILESIZE_LENV;
			}
			Array.Copy(buffer, baData, length);

			return new LENV(baData);
		}

		/// <summary>
		/// Converts an instance of LENV class to an array.
		/// </summary>
		/// <returns>An array.</returns>
		public byte[] ToByteArray()
		{
			// Returns a copy so callers cannot change this record through the result; Buffer
			// returns the live array instead.
			return (byte[])_baData.Clone();	// keep immutability
		}

		/// <summary>
		/// Creates a copy of this LENV instance.
		/// </summary>
		/// <returns>A new instance of LENV class.</returns>
		public LENV Clone()
		{
			return new LENV((byte[])_baData.Clone());
		}

		#region Single operation
		/// <summary>
		/// Gets the sampling rate set for the specified channel.
		/// </summary>
		/// <param name="chNo">THe channel number to retrieved a sampling rate.</param>
		/// <returns>The seampling rate of the speceifed channel, or 0 if the sampling rate is not set.</returns>
		public ushort GetSmpRate(int chNo)
		{
			// IDX_FRAC is 10, so this bound allows channels 0 to 10. It reuses the offset constant
			// as the highest channel number.
			if (chNo < 0 || IDX_FRAC < chNo)
			{
				// Error
				// This method assumes sampling rates of the maximum of 11 channels are always set.
				return 0;
			}
			int pos;
			// Channels are split across two blocks. For example, channel 3 reads bytes 48 to 49,
			// and channel 8 reads 71 + 2 = 73 to 74.
			if (chNo < 7)
			{
				pos = IDX_SMPRATE + chNo * 2;
			}
			else
			{
				pos = IDX_SMPRATE2 + (chNo - 7) * 2;
			}
			// Read with the machine byte order of BitConverter, which is little-endian on usual
			// .NET Framework hosts.
			return BitConverter.ToUInt16(_baData, pos);
		}

		/// <summary>
		/// Sets a sampling rate to the specified channel.
		/// </summary>
		/// <param name="chNo">The channel number to be set a smpling rate.</param>
		/// <param name="rate">The sampling rate.</param>
		public void SetSmpRate(int chNo, ushort rate)
		{
			// Out-of-range channels are ignored silently and nothing is written.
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
			// Writes only two bytes, so a neighbouring channel is never overwritten.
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
				// Exposes the live array, so writes through it change this instance directly.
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
				// Non-ASCII characters become '?'. A null value throws before the field is
				// cleared.
				byte[] baBuf = Encoding.ASCII.GetBytes(value);
				int length = baBuf.Length;
				if (length > CHKSTRSIZE)
				{
					// Error
					length = CHKSTRSIZE;
				}
				// Clears the whole field first, so a shorter string leaves zero padding rather
				// than old characters.
				Array.Clear(_baData, IDX_CHKSTR, CHKSTRSIZE);
				Array.Copy(baBuf, 0, _baData, IDX_CHKSTR, length); 
			}
			get 
			{
				// Always returns four characters, including any trailing NUL padding, so callers
				// comparing the result must allow for it.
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
				// Four-byte IEEE single in machine byte order.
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
		#endregion
	}
}
