/*
 * Gives file-style open, read, write, seek and close on a file reached through a CBMDevice. It
 * builds short command frames in a 1024-byte transmit buffer and decodes the reply in a matching
 * receive buffer. Every frame begins with 'I' and an operation letter, and all but Open carry the
 * one-byte handle that Open stored in _fh. Open must therefore succeed before the other calls do
 * more than return the not-open status. Each public method returns 0 on success, or a nonzero
 * Int32 status from the device call or from GetFDERR's decoding of the reply header. Every call
 * reuses both buffers, so calls on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    public class CBMFile
    {
        /// <summary>
        /// Size of both buffers. With the 4-byte reply header, a read chunk carries at most 1020
        /// data bytes; with the 3-byte write header, a write chunk carries at most 1021.
        /// </summary>
        private const int BUFSIZE = 1024;

        private CBMDevice _device;

        /// <summary>
        /// Handle from Open, kept as a one-byte value; 0xFFFF means no file is open and is what
        /// Opened tests.
        /// </summary>
        private UInt16 _fh;

        private byte[] _txBuf;
        private byte[] _rxBuf;

        public CBMFile(CBMDevice device)
        {
            _device = device;
            _txBuf = new byte[BUFSIZE];
            _rxBuf = new byte[BUFSIZE];
            _fh = 0xFFFF;
        }

        /// <summary>
        /// Decodes the reply header. The low nibble of byte 2 picks a status class, and byte 3
        /// picks a detailed status only when that class is 0. Byte 2 = 0x12 gives the class-2
        /// status whatever byte 3 holds, while byte 2 = 0x10 with byte 3 = 0 gives 0.
        /// </summary>
        private Int32 GetFDERR(byte[] rxBuf)
        {
            Int32 ret;

            byte code = (byte)(rxBuf[2] & 0x0F);
            if (code == 0x00)
            {
                ret = 0;
            }
            else if (code == 0x02)
            {
                ret = unchecked((Int32)0x80070057);
            }
            else if (code == 0x04 || code == 0x08)
            {
                ret = unchecked((Int32)0x8004072C);
            }
            else
            {
                ret = unchecked((Int32)0x8004072B);
            }

            // Byte 3 values not listed below all map to the same status as 0x22 and 0x3E.
            if (ret == 0 && rxBuf[3] != 0x00)
            {
                if (rxBuf[3] == 0x41)
                {
                    ret = unchecked((Int32)0x80040741);
                }
                else if (rxBuf[3] == 0x43)
                {
                    ret = unchecked((Int32)0x80040743);
                }
                else if (rxBuf[3] == 0x07)
                {
                    ret = unchecked((Int32)0x80040707);
                }
                else if (rxBuf[3] == 0x08)
                {
                    ret = unchecked((Int32)0x80040708);
                }
                else if (rxBuf[3] == 0x09)
                {
                    ret = unchecked((Int32)0x80040709);
                }
                else if (rxBuf[3] == 0x0A)
                {
                    ret = unchecked((Int32)0x8004070A);
                }
                else if (rxBuf[3] == 0x0B)
                {
                    ret = unchecked((Int32)0x8004070B);
                }
                else if (rxBuf[3] == 0x4C)
                {
                    ret = unchecked((Int32)0x8004074C);
                }
                else if (rxBuf[3] == 0x0D)
                {
                    ret = unchecked((Int32)0x8004070D);
                }
                else if (rxBuf[3] == 0x0E)
                {
                    ret = unchecked((Int32)0x80040702);
                }
                else if (rxBuf[3] == 0x0F)
                {
                    ret = unchecked((Int32)0x8004070F);
                }
                else if (rxBuf[3] == 0x50)
                {
                    ret = unchecked((Int32)0x80040750);
                }
                else if (rxBuf[3] == 0x11)
                {
                    ret = unchecked((Int32)0x80040711);
                }
                else if (rxBuf[3] == 0x12)
                {
                    ret = unchecked((Int32)0x80040712);
                }
                else if (rxBuf[3] == 0x13)
                {
                    ret = unchecked((Int32)0x80040713);
                }
                else if (rxBuf[3] == 0x22)
                {
                    ret = unchecked((Int32)0x8000FFFF);
                }
                else if (rxBuf[3] == 0x2A)
                {
                    ret = unchecked((Int32)0x8004072A);
                }
                else if (rxBuf[3] == 0x2B)
                {
                    ret = unchecked((Int32)0x8004072B);
                }
                else if (rxBuf[3] == 0x2C)
                {
                    ret = unchecked((Int32)0x8004072C);
                }
                else if (rxBuf[3] == 0x2D)
                {
                    ret = unchecked((Int32)0x8004072D);
                }
                else if (rxBuf[3] == 0x34)
                {
                    ret = unchecked((Int32)0x80070057);
                }
                else if (rxBuf[3] == 0x3A)
                {
                    ret = unchecked((Int32)0x8004073A);
                }
                else if (rxBuf[3] == 0x3E)
                {
                    ret = unchecked((Int32)0x8000FFFF);
                }
                else
                {
                    ret = unchecked((Int32)0x8000FFFF);
                }
            }

            return ret;
        }

        /// <summary>
        /// For replies of a fixed size. A device failure is passed through, a reply of any other
        /// length becomes the generic failure status, and only a full-length reply is decoded by
        /// GetFDERR. Close, Write and Seek use it with 4, 4 and 8 bytes.
        /// </summary>
        private Int32 PutGet(byte[] txBuf, int txLen, byte[] rxBuf, int rxLen)
        {
            Int32 ret;

            int actual;
            ret = _device.PutGet(txBuf, txLen, rxBuf, rxLen, out actual);
            if (ret == 0)
            {
                if (actual != rxLen)
                {
                    ret = unchecked((Int32)0x8000FFFF);
                }
                else
                {
                    ret = GetFDERR(rxBuf);
                }
            }
            return ret;
        }

        /// <summary>
        /// Raw exchange with no length or header check, for Open and Read, whose reply length
        /// varies; those callers check the length and call GetFDERR themselves.
        /// </summary>
        private Int32 PutGet(byte[] txBuf, int txLen, byte[] rxBuf, int rxLen, out int actual)
        {
            return _device.PutGet(txBuf, txLen, rxBuf, rxLen, out actual);
        }

        /// <summary>
        /// The frame is 'I', 'O', the mode character, a space, the ASCII file name and a carriage
        /// return, so a 5-byte name such as A.TXT gives 10 bytes. Encoding.ASCII sends characters
        /// outside ASCII as '?'. Open does not check Opened, so opening again replaces the stored
        /// handle.
        /// </summary>
        public Int32 Open(string filename, char mode = 'R')
        {
            _txBuf[0] = (byte)'I';
            _txBuf[1] = (byte)'O';
            _txBuf[2] = (byte)mode;
            _txBuf[3] = (byte)' ';
            int len = Encoding.ASCII.GetByteCount(filename);
            Array.Copy(Encoding.ASCII.GetBytes(filename), 0, _txBuf, 4, len);
            _txBuf[4 + len] = (byte)'\r';

            Int32 ret;
            int rxLen;

            ret = PutGet(_txBuf, len + 5, _rxBuf, 5, out rxLen);
            if (ret == 0)
            {
                // A 4-byte reply carries no handle, so it is accepted only as an error reply.
                if (rxLen != 4 && rxLen != 5)
                {
                    ret = unchecked((Int32)0x8000FFFF);
                }
                else
                {
                    ret = GetFDERR(_rxBuf);
                    if (ret == 0 && rxLen == 4)
                    {
                        ret = unchecked((Int32)0x8000FFFF);
                    }
                    if (ret == 0)
                    {
                        // Only byte 4 is kept, so a handle is in 0 to 255 and cannot equal the
                        // 0xFFFF not-open value.
                        _fh = (UInt16)_rxBuf[4];
                    }
                }
            }

            return ret;
        }

        public Int32 Close()
        {
            Int32 ret;

            if (!Opened)
            {
                return unchecked((Int32)0x8000FFFF);   // not open
            }
            _txBuf[0] = (byte)'I';
            _txBuf[1] = (byte)'C';
            _txBuf[2] = (byte)_fh;
            // The handle is cleared before the exchange, so a failed close still leaves the object
            // closed and cannot be retried with that handle.
            _fh = 0xFFFF;       // 閉じたことにしておく

            ret = PutGet(_txBuf, 3, _rxBuf, 4);

            return ret;
        }

        /// <summary>
        /// Discards the byte count, so the caller cannot tell a short read at end of file from a
        /// full one.
        /// </summary>
        public Int32 Read(byte[] buff, int size)
        {
            int actual;

            return Read(buff, size, out actual);
        }

        public Int32 Read(byte[] buff, int size, out int actual)
        {
            actual = 0;

            Int32 ret = 0;
            int readLen;
            int buffIdx = 0;

            if (!Opened)
            {
                return unchecked((Int32)0x8000FFFF);
            }
            while (size > 0)
            {
                // Requests at most 1020 bytes per command. A size of 2500 asks for 1020, 1020 and
                // 460, stopping earlier if the file ends.
                readLen = size > BUFSIZE - 4 ? BUFSIZE - 4 : size;
                size -= readLen;

                _txBuf[0] = (byte)'I';
                _txBuf[1] = (byte)'R';
                _txBuf[2] = (byte)_fh;
                // The requested length is sent little-endian in bytes 3 and 4.
                _txBuf[3] = (byte)(readLen & 0xFF);
                _txBuf[4] = (byte)(readLen >> 8);

                int tempActual;
                ret = PutGet(_txBuf, 5, _rxBuf, BUFSIZE, out tempActual);
                if (ret == 0)
                {
                    // Fewer than 4 bytes cannot hold the header that GetFDERR reads.
                    if (tempActual < 4)
                    {
                        ret = unchecked((Int32)0x8000FFFF);
                    }
                    else
                    {
                        ret = GetFDERR(_rxBuf);
                    }
                }
                if (ret != 0)
                {
                    break;
                }
                // データ部をコピーする
                tempActual -= 4;
                // Reply data follows the 4-byte header; buff must have room for size bytes from
                // its start.
                Array.Copy(_rxBuf, 4, buff, buffIdx, tempActual);
                buffIdx += tempActual;

                // 読み出しデータ部の長さが希望より少ないならファイル終端
                if (tempActual < readLen)
                {
                    break;
                }
            }

            // Set even after a failure, so actual counts the bytes copied by the chunks that
            // succeeded before it.
            actual = buffIdx;

            return ret;
        }

        /// <summary>
        /// Reads the rest of the file into a new array sized to fit. Full 1020-byte blocks are
        /// copied into the list as they arrive, and the final short block is left in _rxBuf and
        /// copied last. For 2100 bytes, replies of 1020, 1020 and 60 give two list entries plus 60
        /// bytes from _rxBuf. On any error, or when no data is read, buff stays null even if some
        /// blocks arrived.
        /// </summary>
        public Int32 Read(out byte[] buff)
        {
            buff = null;

            Int32 ret;
            int totalSize = 0; // 読んだ合計のサイズ
            int listBlkSize = BUFSIZE - 4;
            int tempActual; // あるREADコマンドでの実際に読んだサイズ
            List<byte[]> list = null; // 読んだデータを1024よりも大きい場合の格納用

            if (!Opened)
            {
                return unchecked((Int32)0x8000FFFF);
            }

            while (true)
            {
                _txBuf[0] = (byte)'I';
                _txBuf[1] = (byte)'R';
                _txBuf[2] = (byte)_fh;
                _txBuf[3] = (byte)(listBlkSize & 0xFF);
                _txBuf[4] = (byte)(listBlkSize >> 8);

                ret = PutGet(_txBuf, 5, _rxBuf, BUFSIZE, out tempActual);
                if (ret == 0)
                {
                    if (tempActual < 4)
                    {
                        ret = unchecked((Int32)0x8000FFFF);
                    }
                    else
                    {
                        ret = GetFDERR(_rxBuf);
                    }
                }
                if (ret != 0)
                {
                    break;
                }
                tempActual -= 4;
                totalSize += tempActual;

                // 実際に読んだサイズが希望サイズ以下ならそこでファイルの読み込みは終了
                if (tempActual < listBlkSize)
                {
                    break;
                }
                else
                {
                    // リスト格納用のバイト列を作る
                    byte[] tempBuff;
                    tempBuff = new byte[listBlkSize];
                    Array.Copy(_rxBuf, 4, tempBuff, 0, listBlkSize);
                    if (list == null) list = new List<byte[]>();
                    list.Add(tempBuff);
                }
            } // end of while

            if (ret == 0 && totalSize != 0)
            {
                buff = new byte[totalSize];
                // Below one block means the first reply was already the short one, so list was
                // never created and all the data is still in _rxBuf.
                if (totalSize < listBlkSize)
                {
                    Array.Copy(_rxBuf, 4, buff, 0, totalSize);
                }
                else
                {
                    int lastCopyIdx = 0;
                    foreach (byte[] item in list)
                    {
                        Array.Copy(item, 0, buff, lastCopyIdx, listBlkSize);
                        lastCopyIdx += listBlkSize;
                    }
                    // Zero when the file length is an exact multiple of 1020. For 1020 bytes, the
                    // second read returns only a header and all the data is in the list.
                    if (tempActual > 0)
                    {
                        Array.Copy(_rxBuf, 4, buff, lastCopyIdx, tempActual);
                    }
                }
            }

            return ret;
        }

        public Int32 Write(byte[] buff, int index, int size)
        {
            int actual;

            return Write(buff, index, size, out actual);
        }

        /// <summary>
        /// Sends up to 1021 bytes per command, starting at buff[index]; a size of 2500 goes as
        /// 1021, 1021 and 458. On failure, actual holds the bytes of the chunks already
        /// acknowledged, not counting the failed one.
        /// </summary>
        public Int32 Write(byte[] buff, int index, int size, out int actual)
        {
            actual = 0;

            Int32 ret = 0;
            int writeLen;
            int i = 0;

            if (!Opened)
            {
                return unchecked((Int32)0x8000FFFF);    // not opened
            }
            while (size > 0)
            {
                writeLen = size > BUFSIZE - 3 ? BUFSIZE - 3 : size;
                size -= writeLen;

                _txBuf[0] = (byte)'I';
                _txBuf[1] = (byte)'W';
                _txBuf[2] = (byte)_fh;
                Array.Copy(buff, index + i, _txBuf, 3, writeLen);
                if ((ret = PutGet(_txBuf, writeLen + 3, _rxBuf, 4)) != 0)
                {
                    break;
                }
                i += writeLen;
            }

            actual = i;

            return ret;
        }

        /// <summary>
        /// Sends the mode byte and fPt in the machine's byte order via BitConverter. On success it
        /// reads the resulting position from reply bytes 4 to 7; on failure pRet stays 0.
        /// </summary>
        public Int32 Seek(int mode, UInt32 fPt, out UInt32 pRet)
        {
            pRet = 0;

            if (!Opened)
            {
                return unchecked((Int32)0x8000FFFF);    // not open
            }
            _txBuf[0] = (byte)'I';
            _txBuf[1] = (byte)'S';
            _txBuf[2] = (byte)_fh;
            _txBuf[3] = (byte)mode;
            Array.Copy(BitConverter.GetBytes(fPt), 0, _txBuf, 4, 4);
            Int32 ret;
            if ((ret = PutGet(_txBuf, 8, _rxBuf, 8)) == 0)
            {
                pRet = BitConverter.ToUInt32(_rxBuf, 4);
            }

            return ret;
        }

        public bool Opened
        {
            get
            {
                return !(0xFFFF == _fh);
            }
        }
    }
}
