/*
 * Drives a remote file through CBMDevice.PutGet with short command frames, each starting with the
 * LC_FILE byte, an operation byte and, once open, the one-byte handle returned by Open. The handle
 * lives in _fh and is INVALID_FH while no file is open, so Open must succeed before Close, Read,
 * Write or Seek do more than return ERR_CONNECTION. Reads and writes are split into chunks that
 * fit the 1024-byte buffers, and reply status bytes are turned into error codes by GetFDERR.
 * _txBuf and _rxBuf are reused by every command and are not locked here.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CbmNet
{
    public class CBMFile
	{
		/// <summary>
		/// Size of both buffers; read chunks are this minus the 4-byte reply header, write chunks
		/// this minus the 3-byte command header.
		/// </summary>
		private const int BUFSIZE = 1024;
		private const int HEADERLEN = 4;
		private const int READ_CMDLEN = 5;
		/// <summary>
		/// Handles from Open are a single byte, so 0xFFFF can never be a real handle and marks the
		/// closed state.
		/// </summary>
		private const ushort INVALID_FH = 0xFFFF;

		private const byte LC_FILE = 0x49;
		private const byte CBMFILE_FILEOPEN = 0x4F;
		private const byte CBMFILE_FILECLOSE = 0x43;
		private const byte CBMFILE_FILEREAD = 0x52;
		private const byte CBMFILE_FILEWRITE = 0x57;
		private const byte CBMFILE_FILESEEK = 0x53;
		private const byte CODE_SP = 0x20;
		private const byte CODE_CR = 0x0D;

		private const int ERR_NO_ERROR = 0;
		private const int ERR_CONNECTION = -2147418113;

		private CBMDevice _device;
        private UInt16 _fh = INVALID_FH;
		private byte[] _txBuf;
		private byte[] _rxBuf;

		public CBMFile( CBMDevice device )
		{
			_device = device;
			_txBuf = new byte[BUFSIZE];
			_rxBuf = new byte[BUFSIZE];
		}

		/// <summary>
		/// Reads a reply's status: the low nibble of byte 2 gives a class, and only when that class
		/// is 0 is detail byte 3 consulted. Nonzero classes map to three fixed codes (2; 4 or 8;
		/// anything else). For example byte 2 = 0x12 has low nibble 2, so byte 3 is ignored.
		/// </summary>
		private int GetFDERR( byte[] rxBuf )
		{
	       int retValue;

            byte retType = (byte)((byte)(rxBuf[2] & (byte)0x000F));
			if ( retType == 0x00 )
			{
				retValue = ERR_NO_ERROR;
			}
			else
			{
                if (retType == 0x02)
				{
					retValue = -2147024809;
				}
                else if (retType == 0x04
                    || retType == 0x08)
				{
					retValue  = -2147219668;
				}
				else
				{
					retValue = -2147219669;
				}
			}

            // A zero class with byte 3 equal to 0 is the only path to ERR_NO_ERROR; a nonzero byte
            // 3 missing from the table below becomes ERR_CONNECTION.
            if ( retValue == ERR_NO_ERROR
                && rxBuf[3] != 0x00 )
			{
                if (rxBuf[3] == 0x41)
				{
					retValue = -2147219647;
				}
                else if (rxBuf[3] == 0x43)
				{
					retValue = -2147219645;
				}
                else if (rxBuf[3] == 0x07)
				{
					retValue = -2147219705;
				}
                else if (rxBuf[3] == 0x08)
				{
					retValue = -2147219704;
				}
                else if (rxBuf[3] == 0x09)
				{
					retValue = -2147219703;
				}
                else if (rxBuf[3] == 0x0A)
				{
					retValue = -2147219702;
				}
                else if (rxBuf[3] == 0x0B)
				{
					retValue = -2147219701;
				}
                else if (rxBuf[3] == 0x4C)
				{
					retValue = -2147219636;
				}
                else if (rxBuf[3] == 0x0D)
				{
					retValue = -2147219699;
				}
                else if (rxBuf[3] == 0x0E)
                {
                    retValue = -2147219710;
                }
                else if (rxBuf[3] == 0x0F)
				{
					retValue = -2147219697;
				}
                else if (rxBuf[3] == 0x50)
				{
					retValue = -2147219632;
				}
                else if (rxBuf[3] == 0x11)
				{
					retValue = -2147219695;
				}
                else if (rxBuf[3] == 0x12)
				{
					retValue = -2147219694;
				}
                else if (rxBuf[3] == 0x13)
				{
					retValue = -2147219693;
				}
                else if (rxBuf[3] == 0x22)
				{
					retValue = ERR_CONNECTION;
				}
                else if (rxBuf[3] == 0x2A)
				{
					retValue = -2147219670;
				}
                else if (rxBuf[3] == 0x2B)
				{
					retValue = -2147219669;
				}
                else if (rxBuf[3] == 0x2C)
				{
					retValue = -2147219668;
				}
                else if (rxBuf[3] == 0x2D)
				{
					retValue = -2147219667;
				}
                else if (rxBuf[3] == 0x34)
				{
					retValue = -2147024809;
				}
                else if (rxBuf[3] == 0x3A)
				{
					retValue = -2147219654;
				}
				else
				{
					retValue = ERR_CONNECTION;
				}
			}
			return retValue;
		}

		/// <summary>
		/// Exchange for fixed-length replies: anything other than exactly rxLen bytes is a
		/// connection error, otherwise the status bytes decide the result. Close, Write and Seek
		/// use it.
		/// </summary>
		private int PutGet( byte[] txBuf, int txLen, byte[] rxBuf, int rxLen )
		{
			int retVal, dummyActual;

			retVal = _device.PutGet(txBuf, txLen, rxBuf, rxLen, out dummyActual );
			if (retVal == ERR_NO_ERROR)
			{
				if (dummyActual != rxLen)
				{
					retVal = ERR_CONNECTION;
				}
				else
				{
					retVal = this.GetFDERR(rxBuf);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Raw exchange that leaves length and status checks to the caller, for replies whose
		/// length varies.
		/// </summary>
		private int PutGet( byte[] txBuf, int txLen, byte[] rxBuf, int rxLen, out int actual )
		{
			return _device.PutGet( txBuf, txLen, rxBuf, rxLen, out actual );
		}

		public int Open( string filename, char mode = 'R' )
		{
            // Open frame: LC_FILE, open code, mode character, a space, the ASCII name and a
            // carriage return, so a 6-character name gives 11 bytes, matching nameLen + 5.
            _txBuf[0] = LC_FILE;
			_txBuf[1] = CBMFILE_FILEOPEN;
			_txBuf[2] = (byte)mode;
			_txBuf[3] = CODE_SP;
			int retVal, recvSize;
			// ASCII encoding turns each non-ASCII character into one replacement byte, so the
			// count matches the bytes copied.
			int nameLen = Encoding.ASCII.GetByteCount(filename);
			Array.Copy(Encoding.ASCII.GetBytes(filename),0,this._txBuf,4,nameLen);
			_txBuf[4 + nameLen] = CODE_CR;

			retVal = PutGet( _txBuf, nameLen+5, _rxBuf, 5, out recvSize );
			if (retVal == ERR_NO_ERROR)
			{
				// A 4-byte reply carries no handle, so it is accepted only as an error reply.
				if ( recvSize != 4 && recvSize != 5)
				{
					retVal = ERR_CONNECTION;
				}
				else
				{
					retVal = this.GetFDERR(_rxBuf);
					// A reply without the fifth byte carries no handle, so even a success status
					// there is a connection error.
					if ( retVal == ERR_NO_ERROR && recvSize == 4)
					{
						retVal = ERR_CONNECTION;
					}
					if ( retVal == ERR_NO_ERROR)
					{
						// The handle is byte 4 of the reply; storing it makes Opened true.
						_fh = _rxBuf[4];
					}
				}
			}
			return retVal;
		}

		public int Close()
		{
			int retVal;
			if ( !Opened )
			{
				return ERR_CONNECTION;
			}

            _txBuf[0] = LC_FILE;
			_txBuf[1] = CBMFILE_FILECLOSE;
			_txBuf[2] = (byte)_fh;

			// The handle is invalidated before the exchange, so the file counts as closed even if
			// the close command fails.
			this._fh = INVALID_FH;
			retVal = this.PutGet(_txBuf, 3, _rxBuf, 4);
			return retVal;
		}

		public int Read(byte[] buff, int size)
		{
			int dummyActual;
			return Read(buff, size, out dummyActual);
		}

		public int Read(byte[] buff, int size, out int actual)
		{
			actual = 0;
			int retVal = ERR_NO_ERROR;
			int off = 0;

			if (!Opened)
			{
				return ERR_CONNECTION;
			}

			while (size > 0)
			{
				// Each request asks for at most 1020 bytes, sent low byte first in bytes 3 and 4;
				// e.g. size 2100 gives requests of 1020, 1020 and 60.
				int len = size > (BUFSIZE - HEADERLEN) ? (BUFSIZE - HEADERLEN) : size;
				size -= len;

                _txBuf[0] = LC_FILE;
				_txBuf[1] = CBMFILE_FILEREAD;
				_txBuf[2] = (byte)_fh;
				_txBuf[3] = (byte)(len & 0xFF);
				_txBuf[4] = (byte)(len >> 8);

				int dummyActual;
				retVal = PutGet(_txBuf, READ_CMDLEN, _rxBuf, BUFSIZE, out dummyActual);
				if (retVal == ERR_NO_ERROR)
				{
					// A reply shorter than the 4-byte header has no status bytes to check.
					if (dummyActual < HEADERLEN)
					{
						retVal = ERR_CONNECTION;
					}
					else
					{
						retVal = GetFDERR(_rxBuf);
					}
				}
				if (retVal != ERR_NO_ERROR)
				{
					break;
				}

				dummyActual -= HEADERLEN;
				// The payload follows the 4-byte header; buff must have room for size bytes.
				Array.Copy( _rxBuf, HEADERLEN, buff, off, dummyActual);
				off += dummyActual;

				// A short chunk means the file has no more data, so reading stops and actual holds
				// what arrived.
				if (dummyActual < len)
				{
					break;
				}
			}
			actual = off;
			return retVal;
		}

		/// <summary>
		/// Reads until a chunk shorter than 1020 bytes arrives, keeping each full chunk in a list
		/// and assembling them with the final partial chunk. buff stays null on error or when
		/// nothing was read. Example: replies with 1020, 1020 and 300 payload bytes give len 2340,
		/// two listed chunks and the last 300 bytes copied from _rxBuf.
		/// </summary>
		public int Read( out byte[] buff )
		{
			buff = null;
			int retVal;
			int len = 0;
            const int chunkSize = BUFSIZE - HEADERLEN;
			
			int dummyActual;
            List<byte[]> chunkList = null;

			if (!Opened)
			{
				return ERR_CONNECTION;
			}
			while (true)
			{
                _txBuf[0] = LC_FILE;
                _txBuf[1] = CBMFILE_FILEREAD;
                _txBuf[2] = (byte)_fh;
                _txBuf[3] = (byte)(chunkSize & 0xFF);
                _txBuf[4] = (byte)(chunkSize >> 8);
                
				retVal = PutGet(_txBuf, READ_CMDLEN, _rxBuf, BUFSIZE, out dummyActual);
				if (retVal == ERR_NO_ERROR)
				{
					if (dummyActual < HEADERLEN)
					{
						retVal = ERR_CONNECTION;
					}
					else
					{
						retVal = GetFDERR(_rxBuf);
					}
				}
				if (retVal != ERR_NO_ERROR)
				{
					break;
				}

				dummyActual -= HEADERLEN;
				len += dummyActual;

				// The final short chunk is not stored in the list; it is still in _rxBuf and is
				// copied out after the loop.
				if (dummyActual < chunkSize)		
				{
					break;
				}

                byte[] chunkBytes = new byte[chunkSize];
                Array.Copy(this._rxBuf, HEADERLEN, chunkBytes, 0, chunkSize);
                if (chunkList == null)
                {
                    chunkList = new List<byte[]>();
                }
                chunkList.Add(chunkBytes);
			}
			if (retVal == ERR_NO_ERROR && len != 0)
			{
                buff = new Byte[len];

                // Below 1020 bytes in total the list was never created, and the whole content is
                // the single reply still in _rxBuf.
                if (len < chunkSize)
                {
                    Array.Copy(this._rxBuf, HEADERLEN, buff, 0, len);
                }
                else
                {
                    int off = 0;
                    foreach (byte[] c in chunkList)
                    {
                        Array.Copy(c, 0, buff, off, chunkSize);
                        off += chunkSize;
                    }

                    // When the size is an exact multiple of 1020 the final reply carries 0 bytes
                    // and only the listed chunks are copied.
                    if (dummyActual > 0)
                    {
                        Array.Copy(this._rxBuf, HEADERLEN, buff, off, dummyActual);
                    }
                }
			}
			return retVal;
		}

		public int Write( byte[] buff, int index, int size )
		{
			int dummyActual;
			return Write( buff, index, size, out dummyActual );
		}

		public int Write( byte[] buff, int index, int size, out int actual )
		{
            actual = 0;
            int retVal = ERR_NO_ERROR;
            if (!Opened)
            {
                return ERR_CONNECTION;
            }

            int off = 0;

            while (size > 0)
			{
				// Write chunks hold up to 1021 bytes after the 3-byte header; e.g. size 2500 gives
				// 1021, 1021 and 458.
				int len = size > (BUFSIZE - 3) ? (BUFSIZE - 3) : size;
				size -= len;

                _txBuf[0] = LC_FILE;
				_txBuf[1] = CBMFILE_FILEWRITE;
				_txBuf[2] = (byte)_fh;
				Array.Copy( buff, index + off, this._txBuf, 3, len );

				// Each chunk waits for a 4-byte status reply; on the first failure actual counts
				// only chunks already acknowledged.
				if ( (retVal = this.PutGet( _txBuf,3 + len, _rxBuf, 4 )) != ERR_NO_ERROR )
				{
					break;
				}

				off += len;
			}
			actual = off;
			return retVal;
		}

		public int Seek( int mode, uint fPt, out uint pRet )
		{
			pRet = 0;

			int retVal;
			if ( !Opened )
			{
				return ERR_CONNECTION;
			}

			_txBuf[0] = LC_FILE;
			_txBuf[1] = CBMFILE_FILESEEK;
			_txBuf[2] = (byte)_fh;
			// The 8-byte seek frame is header, handle, mode byte, then fPt in the machine's byte
			// order from BitConverter.
			_txBuf[3] = (byte)mode;
			Array.Copy( BitConverter.GetBytes(fPt), 0, this._txBuf, 4, 4 );

			retVal = this.PutGet(_txBuf,8, _rxBuf,8);
			if ( retVal == ERR_NO_ERROR )
			{
				// The resulting position is read from bytes 4 to 7 of the 8-byte reply.
				pRet = BitConverter.ToUInt32( _rxBuf, 4 );
			}
			return retVal;
		}

		public bool Opened
		{
			get
			{
                return INVALID_FH != this._fh;
			}
		}
	}
}
