/*
 * Sends ASCII command packets to a device and turns its replies into typed values, and also reads,
 * writes and manages files on that device. Get and Monit build a request through GetValue, which
 * adds a mode byte, the code, an optional branch tag and a carriage return, sends it via PutGet
 * and parses the reply by its last character. Set and Exec go through SetValue, which encodes the
 * value as text and expects a fixed 4-byte reply. The file methods hold the device lock for the
 * whole open, read or write and close sequence, using a CRemoteFileNET built on the same device.
 * All requests share the device and the branch number given at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.NCBMNET {
    public class CCRCommNET : ICRComm {
        /// <summary>
        /// Shared by every request and file operation; its Lock and Unlock calls keep one exchange
        /// or file sequence from interleaving with another.
        /// </summary>
        private ICDeviceNET _device;
        /// <summary>
        /// A value of 0 means no branch tag is added to commands or file names; any other value is
        /// masked to 0..31 wherever it is used.
        /// </summary>
        private Int16 _branchNo;

        /// <summary>
        /// Returns the branch number as stored, without the 0x1F mask applied when packets are
        /// built.
        /// </summary>
        public Int16 BranchConnection {
            get { return _branchNo; }
        }

        /// <summary>
        /// Branch number 0, so commands and file names go out without a branch tag.
        /// </summary>
        public CCRCommNET(ICDeviceNET deviceNET) {
            this._device = deviceNET;
            this._branchNo = 0;
        }

        public CCRCommNET(ICDeviceNET deviceNET, Int16 branchNo) {
            this._device = deviceNET;
            this._branchNo = branchNo;
        }

        /// <summary>
        /// Inserts "#n" just before the first '(' in the packet, or appends it at the end if there
        /// is no '('. For example, with branch 12, "GABC(1)" becomes "GABC#12(1)", and branch 40 is
        /// masked to 8, giving "#8". The list is rebuilt, so the caller's reference is replaced
        /// through ref.
        /// </summary>
        private void AddBranchNo(ref List<byte> txBuf) {
            if (this._branchNo == 0) return;

            byte[] branchNo;
            Int16 val = (Int16)(this._branchNo & 0x1F); //0x1F(31)までの数値を設定
            // The mask keeps val at or below 31, so at most two digits follow the '#'.
            int cnt = (val < 10) ? 2 : 3; //1ケタの時は2byte,2ケタの時は3byte
            List<byte> header = new List<byte>(); //branchNoの手前にあるものを保持
            List<byte> footer = new List<byte>(); //branchNoの後にあるものを保持

            for (int i = 0, Cnt = txBuf.Count; i < Cnt; ++i) {
                if (txBuf[i] == '(') {
                    footer = txBuf.GetRange(i, Cnt - i);
                    break;
                } else {
                    header.Add(txBuf[i]);
                }
            }
            
            branchNo = new byte[cnt];
            branchNo[0] = (byte)'#';
            // Fills the digits from right to left, one per pass; for val 12 this gives index 2 =
            // '2' and index 1 = '1'.
            for (int i = cnt - 1; i > 0; --i) {
                branchNo[i] = (byte)(val % 10 + '0');
                val /= 10;
            }

            txBuf = new List<byte>();
            txBuf.AddRange(header);
            txBuf.AddRange(branchNo);
            txBuf.AddRange(footer);
        }

        /// <summary>
        /// Only the low nibble of the status byte is checked. For example, 0x32 becomes 0x02 and
        /// maps to CBM_E_INVALIDVALUE, 4 or 8 map to CBM_E_INVALIDFUNC, and any other nonzero value
        /// maps to CBM_E_NOTACCEPTED.
        /// </summary>
        private CRError GetBSERR(byte er) {
            CRError err = CRError.OK;

            //上位4bitは0にする
            er &= 0x0F;

            if (er == 0) {
                err = CRError.OK;
            } else if (er == (byte)0x02) {
                err = CRError.CBM_E_INVALIDVALUE;
            } else if ((er == (byte)0x04) || (er == (byte)0x08)) {
                err = CRError.CBM_E_INVALIDFUNC;
            } else {
                err = CRError.CBM_E_NOTACCEPTED;
            }

            if (err != CRError.OK) {
                NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("Failed CCRCommNET.GetBSERR() <er:{0}>", er));
            }

            return err;
        }

        /// <summary>
        /// The reply is laid out with a status byte at index 2 and the payload from index 3. The
        /// last payload character picks how it is decoded: 'H' means hex integer, '"' means quoted
        /// string, 'L' means hex IEEE float bits, and anything else is parsed as decimal or
        /// returned as text. On any failure, value stays default(T).
        /// </summary>
        protected virtual CRError GetValue<T>(CommandMode mode, string code, out T value) {
            value = default(T);

            List<byte> txBufList = new List<byte>();
            txBufList.Add((byte)mode);
            txBufList.AddRange(System.Text.Encoding.ASCII.GetBytes(code));
            // The branch tag has to go in before the carriage return is appended, so the tag lands
            // inside the code and the CR stays last.
            this.AddBranchNo(ref txBufList);
            byte[] tmp = System.Text.Encoding.ASCII.GetBytes("\r");
            txBufList.AddRange(tmp);

            UInt32 txLen = (UInt32)txBufList.Count;
            if (txLen > _device.MaxPacketSize) {
                NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("Failed CCRCommNET.GetValue() <Code:{0}> <Mode:{1}> <txLen > _device.MaxPacketSize>", code, mode));
                return CRError.E_UNEXPECTED;
            }

            UInt32 rxLen = 256;
            Byte[] rxBuf = new Byte[rxLen];
            UInt32 actual = 0;
            //受信バッファオーバーフロー防止のため終端に\0入れるのに領域を確保
            CRError er = this.PutGet(txBufList.ToArray(), txLen, ref rxBuf, rxLen - 1, out actual);
            rxLen = actual;

            if (er == CRError.OK) {
                // Fewer than 4 bytes cannot hold the status byte plus at least one payload byte.
                if (rxLen < 4) {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("Failed CCRCommNET.GetValue() <Code:{0}> <Mode:{1}> <Result:{2}> <rxLen < 4>", code, mode, er));
                    return CRError.E_UNEXPECTED;
                }

                er = GetBSERR(rxBuf[2]);
                if (er != CRError.OK) {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("Failed CCRCommNET.GetValue() <Code:{0}> <Mode:{1}> <Result:{2}> <GetBSERR>", code, mode, er));
                    return er;
                }
            }

            // This point is reached with an error only when PutGet itself failed, because status
            // errors already returned above.
            if (er != CRError.OK) {
                NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("Failed CCRCommNET.GetValue() <Code:{0}> <Mode:{1}> <Result:{2}> <PutGet>", code, mode, er));
                return er;
            }

            //先に受信パケットを終端にする
            //最後が0x0Dの場合は削除する(0x0Dは上位レイヤ送られないので消しておく)
            if (rxBuf[rxLen - 1] == (byte)'\r') {
                --rxLen;
            }
            rxBuf[rxLen] = 0;
            

            float tmpFloat;
            byte cmdType = rxBuf[rxLen - 1];
            switch (cmdType) {
                case (byte)'H':
                    try {
                        // Overwriting the 'H' with 0 makes ToLong stop before it, so only the hex
                        // digits from index 3 are parsed. For example, "1A" yields 26.
                        rxBuf[rxLen - 1] = 0; //末尾の'H'を消しておく
                        long tmpLong = 0;
                        if (!this.ToLong(rxBuf, 3, out tmpLong)) {
                            NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("Failed CCRCommNET.GetValue() <Code:{0}> <Mode:{1}> <Result:{2}> <ToLong>", code, mode, er));
                            return CRError.E_UNEXPECTED;
                        }
                        value = (T)Convert.ChangeType(tmpLong, typeof(T));
                    } catch (Exception ex) {
                        er = CRError.E_UNEXPECTED;
                        NCBMLogger.Logger.LogException(ELogLevel.Error, string.Format("Failed CCRCommNET.GetValue() <Code:{0}> <Mode:{1}> <Result:{2}> <{3}>", code, mode, er, cmdType), ex);
                    }
                    break;
                case (byte)34: { //(byte)'\"':
                    try {
                        String strYen = Encoding.ASCII.GetString(rxBuf, 3, 1);
                        // The string form needs an opening quote at index 3 as well as the closing
                        // one at the end.
                        if (strYen != "\"") {
                            er = CRError.E_UNEXPECTED;
                            NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("Failed CCRCommNET.GetValue() <Code:{0}> <Mode:{1}> <Result:{2}> <check yen>", code, mode, er));
                            return er;
                        }

                        if (!typeof(T).Equals(typeof(String))) {
                            er = CRError.E_UNEXPECTED;
                            NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("Failed CCRCommNET.GetValue() <Code:{0}> <Mode:{1}> <Result:{2}> <T is Not string>", code, mode, er));
                            return er;
                        }

                        rxBuf[rxLen - 1] = 0; //末尾に入っている'\"'を削除
                        // The text runs from index 4 up to, but not including, the closing quote.
                        // For a 7-byte reply whose last two bytes hold "AB" between quotes, that
                        // means indexes 4 and 5, a length of 7 - 5 = 2.
                        String buf = Encoding.ASCII.GetString(rxBuf, 4, (int)rxLen - 1 - 4);
                        value = (T)Convert.ChangeType(buf, typeof(T));
                    } catch (Exception ex) {
                        er = CRError.E_UNEXPECTED;
                        NCBMLogger.Logger.LogException(ELogLevel.Error, string.Format("Failed CCRCommNET.GetValue() <Code:{0}> <Mode:{1}> <Result:{2}> <{3}>", code, mode, er, cmdType), ex);
                    }
                    break; 
                    }
                case (byte)'L':
                    try {
                        //受け取った文字列を浮動小数点数(float)に変換する
                        rxBuf[rxLen - 1] = 0; //末尾の'L'を消しておく
                        tmpFloat = 0;
                        // Parses the hex digits as raw float bits. For example, "3F800000" gives
                        // 1.0f, which mirrors how SetValue encodes floats.
                        if (!this.ToSingle(rxBuf, 3, out tmpFloat)) {
                            NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("Failed CCRCommNET.GetValue() <Code:{0}> <Mode:{1}> <Result:{2}> <ToSingle>", code, mode, er));
                            return CRError.E_UNEXPECTED;
                        }
                        value = (T)Convert.ChangeType(tmpFloat, typeof(T));
                    } catch (Exception ex) {
                        NCBMLogger.Logger.LogException(ELogLevel.Error, string.Format("Failed CCRCommNET.GetValue() <Code:{0}> <Mode:{1}> <Result:{2}> <{3}>", code, mode, er, cmdType), ex);
                        er = CRError.E_UNEXPECTED;
                    }
                    break;
                default:
                    try {
                        // Takes everything after the status byte. Numeric T values pass through
                        // double, so an integer reply such as "42" reaches int via 42.0.
                        string tmpstring = System.Text.Encoding.ASCII.GetString(rxBuf, 3, (int)rxLen - 3);
                        if (! typeof(T).Equals(typeof(String))) {
                            //整数・小数の場合は文字列を数値に変換する
                            double tmpDouble = double.Parse(tmpstring);
                            value = (T)Convert.ChangeType(tmpDouble, typeof(T));
                        } else {
                            value = (T)Convert.ChangeType(tmpstring, typeof(T));
                        }
                    } catch (Exception ex) {
                        er = CRError.E_UNEXPECTED;
                        NCBMLogger.Logger.LogException(ELogLevel.Error, string.Format("Failed CCRCommNET.GetValue() <Code:{0}> <Mode:{1}> <Result:{2}> <{3}>", code, mode, er, rxBuf[rxLen - 1]), ex);
                    }
                    break;
            }
            return er;
        }

        /// <summary>
        /// Builds a 64-bit value from hex digits and reinterprets the bytes at its address as a
        /// float, which on a little-endian machine are its low 32 bits. The table gives '0'..'9'
        /// and 'A'..'F'; subtracting '7' (0x37) maps 'A' (0x41) to 10. Lowercase and other
        /// characters return false. Parsing stops at the first 0 byte.
        /// </summary>
        private unsafe bool ToSingle(byte[] bytes, int startIndex, out float val) {
            //ASCIIコードによる定数値設定
            byte[] FomulaEtcTable = Encoding.ASCII.GetBytes("09AF7");
            byte toNumberBegin = FomulaEtcTable[0];
            byte toNumberEnd = FomulaEtcTable[1];
            byte toCharBegin = FomulaEtcTable[2];
            byte toCharEnd = FomulaEtcTable[3];
            byte diff = FomulaEtcTable[4];

            //dataが0x00の場合は終了とする.
            val = 0;
            long x = 0;
            long* px = (long*)&x;
            for (int i = startIndex; bytes[i] != 0; ++i) {
                byte c = bytes[i];
                if (toNumberBegin <= c && c <= toNumberEnd) {
                    c -= toNumberBegin;
                } else if (toCharBegin <= c && c <= toCharEnd) {
                    c -= diff;
                } else {
                    return false; //LにならないのでErrorとする。
                }
                *px <<= 4;
                *px += (long)c;
                val = *(float*)px;
            }
            return true;
        }

        /// <summary>
        /// Uses the same hex digit rules as ToSingle but keeps the 64-bit integer. For example,
        /// "FF" gives 255. A digit outside '0'..'9' or 'A'..'F' returns false, and an empty digit
        /// run leaves val at 0 and returns true.
        /// </summary>
        private unsafe bool ToLong(byte[] bytes, int startIndex, out long val) {
            //ASCIIコードによる定数値設定
            byte[] FomulaEtcTable = Encoding.ASCII.GetBytes("09AF7");
            byte toNumberBegin = FomulaEtcTable[0];
            byte toNumberEnd = FomulaEtcTable[1];
            byte toCharBegin = FomulaEtcTable[2];
            byte toCharEnd = FomulaEtcTable[3];
            byte diff = FomulaEtcTable[4];

            //dataが0x00の場合は終了とする.
            val = 0;

            long x = 0;
            long* px = (long*)&x;
            for (int i = startIndex; bytes[i] != 0; ++i) {
                byte c = bytes[i];
                if (toNumberBegin <= c && c <= toNumberEnd) {
                    c -= toNumberBegin;
                } else if (toCharBegin <= c && c <= toCharEnd) {
                    c -= diff;
                } else {
                    return false;
                }
                *px <<= 4;
                *px += (long)c;
                val = x;
            }
            return true;
        }

        /// <summary>
        /// Builds the text "K", then "LET#n" when a branch is set, then the code, then "=value"
        /// with a type-specific suffix. The branch here is placed right after the 'K', not before a
        /// '(' as in GetValue. With T = DBNull, as Exec uses, no "=..." part is sent and value is
        /// never read.
        /// </summary>
        protected virtual CRError SetValue<T>(string code, T value) {
            CRError er = CRError.OK;

            List<char> txBufList = new List<char>();

            txBufList.Add('K');
            if (this._branchNo != 0) {
                txBufList.AddRange(string.Format("LET#{0}", (this._branchNo & 0x1F).ToString()));
            }
            txBufList.AddRange(code);
            
            var type = typeof(T);
            // The check uses typeof(T) and never looks at value, so the null passed by Exec is
            // never converted.
            if (!type.Equals(typeof(System.DBNull))) {
                if (type.Equals(typeof(float))) {
                    float x = (float)Convert.ChangeType(value, typeof(float));
                    var bytes = BitConverter.GetBytes(x);
                    // BitConverter gives the bytes lowest first, for example "00-00-80-3F" for
                    // 1.0f on a little-endian machine. Joining the pieces in reverse gives
                    // "3F800000", so the text sent is "=03F800000L".
                    string s = BitConverter.ToString(bytes);
                    string[] comma = s.Split('-');
                    string s2 = string.Empty;
                    for (int i = comma.Length - 1; i >= 0; --i) {
                        s2 += comma[i];
                    }
                    string x2 = string.Format("=0{0}L", s2);
                    txBufList.AddRange(x2);
                } else if (type.Equals(typeof(int)) || type.Equals(typeof(short))) {
                    int x = (int)Convert.ChangeType(value, typeof(int));
                    // Convert.ToString(x, 16) writes lowercase hex and two's complement for
                    // negative values. For example, 26 gives "=01aH" and -1 gives "=0ffffffffH".
                    String strX = string.Format("=0{0}H", Convert.ToString(x, 16));
                    txBufList.AddRange(strX);
                } else if (type.Equals(typeof(uint)) || type.Equals(typeof(ushort)) || type.Equals(typeof(byte))) {
                    uint x = (uint)Convert.ChangeType(value, typeof(uint));
                    String strX = string.Format("=0{0}H", Convert.ToString(x, 16));
                    txBufList.AddRange(strX);
                } else if (type.Equals(typeof(string))) {
                    string x = (string)Convert.ChangeType(value, typeof(string));
                    string x2 = string.Format("=\"{0}\"", x);
                    txBufList.AddRange(x2);
                } else {
                    // Types not listed here, such as long or double, are rejected before anything
                    // is sent.
                    return CRError.E_INVALIDARG;
                }
            }

            txBufList.Add('\r');

            var txBuf = Encoding.ASCII.GetBytes(txBufList.ToArray());
            UInt32 txLen = (UInt32)txBuf.Length;
            if (txLen > _device.MaxPacketSize) {
                return CRError.E_INVALIDARG;
            }

            // A set reply must be exactly 4 bytes, with its status at index 2. A shorter reply is
            // reported as E_UNEXPECTED.
            UInt32 rxLen = 4;
            Byte[] rxBuf = new Byte[rxLen];
            UInt32 actual = 0;

            er = this.PutGet(txBuf, txLen, ref rxBuf, rxLen, out actual);
            if (er == CRError.OK) {
                if (rxLen != actual) {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("Failed CCRCommNET.SetValue() <Code:{0}> <Result:{1}> <rxLen != actual>", code, er));
                    er = CRError.E_UNEXPECTED;
                } else {
                    er = GetBSERR(rxBuf[2]);
                    if (er != CRError.OK) {
                        NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("Failed CCRCommNET.SetValue() <Code:{0}> <Result:{1}> <GetBSERR>", code, er));
                    }
                }
            } else {
                NCBMLogger.Logger.LogMessage(ELogLevel.Error, string.Format("Failed CCRCommNET.SetValue() <Code:{0}> <Result:{1}>", code, er));
            }

            return er;
        }

        /// <summary>
        /// Every command exchange passes through here, so the device lock is held only for the
        /// single send-and-receive. A missing device returns E_ABORT with actual set to 0.
        /// </summary>
        protected virtual CRError PutGet(byte[] txBuf, UInt32 txLen, ref byte[] rxBuf, UInt32 rxLen, out UInt32 actual) {
            actual = 0;

            if (this._device == null) return CRError.E_ABORT;

            CRError er;
            _device.Lock();
            er = _device.PutGet(txBuf, txLen, ref rxBuf, rxLen, out actual);
            _device.Unlock();

            return er;
        }

        // @brief GET直接関数
        // @param code コード文字列
        // @param value 取得値返却用ポインタ
        public CRError Get<T>(string code, out T value) {
            value = default(T);

            CRError er = this.GetValue<T>(CommandMode.G, code, out value);
            return er;
        }

        //GC通信専用
        public CRError Monit<T>(string code, out T value) {
            value = default(T);

            CRError er = this.GetValue<T>(CommandMode.M, code, out value);
            return er;
        }

        public  CRError Set<T>(string code, T value) {
            CRError er = this.SetValue<T>(code, value);
            return er;
        }

        public CRError Exec(string code) {
            // The DBNull type argument makes SetValue send only the code with no assigned value.
            return this.SetValue<DBNull>(code, null);
        }

        /// <summary>
        /// Uses the last character before the first '(', '#' or '\0' to decide the type. For
        /// example, "A$(1)" gives String, "CNT%" gives Integer, and "X" or an empty code gives
        /// Normal.
        /// </summary>
        public CommandValueType GetVarType(string code) {
            CommandValueType type = CommandValueType.Normal;
            char char1 = '\0';
            //'(' '#' の直前の1文字が$ならString、%ならIntegerとする。
            foreach (char x in code) {
                if (x == '(' || x == '\0' || x == '#') {
                    break;
                }
                char1 = x;
            }
            if (char1 == '$') {
                type = CommandValueType.String;
            } else if (char1 == '%') {
                type = CommandValueType.Integer;
            }
            return type;
        }

        /// <summary>
        /// The device lock covers creating, opening, reading and closing, so no command exchange
        /// can run in between. An error from Close is reported only when the read itself succeeded.
        /// </summary>
        public CRError Read(string filename, ref byte[] buffer, UInt32 maxReadSize, out UInt32 actual) {
            actual = 0;
            if (this._device == null) return CRError.E_ABORT;

            CRError er = CRError.OK;
            _device.Lock();

            IRemoteFileNET remoteFile = null;
            er = CreateRemoteFile(out remoteFile, 0);

            if (er == CRError.OK) {
                string exactFileName = string.Empty;
                CreateExactFileName(filename, out exactFileName);

                er = remoteFile.Open(exactFileName, FileAccessMode.R, 0);

                if (er == CRError.OK) {
                    er = remoteFile.Read(ref buffer, maxReadSize, out actual);
                    CRError ret = remoteFile.Close();

                    if (er == CRError.OK) {
                        er = ret;
                    }

                }
            }

            _device.Unlock();

            return er;
        }

        /// <summary>
        /// A packet size of 0 is passed by every caller here. If Initialize fails, the result is
        /// E_UNEXPECTED and iremoteFile stays null.
        /// </summary>
        private CRError CreateRemoteFile(out IRemoteFileNET iremoteFile, UInt32 maxPacketSize) {
            iremoteFile = null;

            CRemoteFileNET remoteFile = new CRemoteFileNET(this._device);

            if (! remoteFile.Initialize(maxPacketSize)) {
                return CRError.E_UNEXPECTED;
            }

            iremoteFile = remoteFile;

            return CRError.OK;
        }

        private void CreateExactFileName(string filename, out string convertedFilename) {
            convertedFilename = filename;

            if (this._branchNo == 0) {
                return;
            }

            // The doubled brace in the format string writes a single '{'. For example, branch 3
            // and "data.bin" give "{#3/data.bin".
            convertedFilename = string.Format("{{#{0}/{1}", (this._branchNo & 0x1F).ToString(), filename);
        }

        /// <summary>
        /// Follows the same lock, open, write and close sequence as Read, with the file opened in W
        /// mode. The close result replaces the status only when the write succeeded.
        /// </summary>
        public CRError Write(string filename, byte[] buffer, UInt32 writeSize, out UInt32 written) {
            written = 0;

            CRError er = CRError.OK;
            _device.Lock();

            IRemoteFileNET remoteFile = null;
            er = CreateRemoteFile(out remoteFile, 0);

            if (er == CRError.OK) {
                string exactFileName = string.Empty;
                CreateExactFileName(filename, out exactFileName);

                er = remoteFile.Open(exactFileName, FileAccessMode.W, 0);

                if (er == CRError.OK) {
                    er = remoteFile.Write(ref buffer, writeSize, out written);
                    CRError ret = remoteFile.Close();

                    if (er == CRError.OK) {
                        er = ret;
                    }
                }
            }
            
            _device.Unlock();

            return er;
        }

        /// <summary>
        /// The first 4 bytes are read as a header, and bytes 2..3 give the full header length as a
        /// UInt16. The remaining header bytes are read and discarded, then the rest of the file
        /// goes into buffer. For example, a length of 16 skips 12 more bytes. actual reflects only
        /// the final read.
        /// </summary>
        public CRError Read_SkipHeader(string filename, ref byte[] buffer, UInt32 maxReadSize, out UInt32 actual) {
            actual = 0;

            CRError er = CRError.OK;
            _device.Lock();

            IRemoteFileNET remoteFile = null;
            er = CreateRemoteFile(out remoteFile, 0);

            if (er == CRError.OK) {
                string exactFileName = string.Empty;
                CreateExactFileName(filename, out exactFileName);

                er = remoteFile.Open(exactFileName, FileAccessMode.R, 0);

                if (er == CRError.OK) {
                    byte[] tmpBuffer = new byte[4];
                    er = remoteFile.Read(ref tmpBuffer, (UInt32)tmpBuffer.Length, out actual);
                 
                    if ((er == CRError.OK) && (actual == tmpBuffer.Length)) {
                        UInt16 removeByte = BitConverter.ToUInt16(tmpBuffer, 2); 
                        
                        tmpBuffer = new byte[removeByte - 4];
                        er = remoteFile.Read(ref tmpBuffer, (UInt32)removeByte - 4, out actual);
                        
                        if ((er == CRError.OK) || (actual == removeByte - 4)) {
                            er = remoteFile.Read(ref buffer, maxReadSize, out actual);
                        }
                    }

                    CRError ret = remoteFile.Close();

                    if (er == CRError.OK) {
                        er = ret;
                    }
                } else {
                    remoteFile.Close();
                }
            }

            _device.Unlock();

            return er;
        }

        /// <summary>
        /// Bytes 0..1 of the first 4 give the total file size, those 4 bytes included, as a UInt16.
        /// The header is copied into data and the remainder is read in after it. For example, a
        /// size of 100 reads 96 more bytes into offset 4. If the size is 4 or less, data stays null
        /// even when the status is OK.
        /// </summary>
        public CRError Read(string filename, out byte[] data) {
            data = null;

            CRError er = CRError.OK;
            _device.Lock();

            IRemoteFileNET remoteFile = null;
            er = CreateRemoteFile(out remoteFile, 0);

            if (er == CRError.OK) {
                string exactFileName = string.Empty;
                CreateExactFileName(filename, out exactFileName);

                er = remoteFile.Open(exactFileName, FileAccessMode.R, 0);

                if (er == CRError.OK) {
                    UInt32 actual = 0;
                    byte[] tmpBuf = new byte[4];
                    er = remoteFile.Read(ref tmpBuf, (UInt32)tmpBuf.Length, out actual);

                    if ((er == CRError.OK) && (actual == tmpBuf.Length)) {
                        UInt16 filesize = BitConverter.ToUInt16(tmpBuf, 0);
                        if (filesize > 4) {
                            data = new byte[filesize];
                            Buffer.BlockCopy(tmpBuf, 0, data, 0, tmpBuf.Length); //先に4bytとってるので

                            tmpBuf = new byte[filesize - 4];
                            er = remoteFile.Read(ref tmpBuf, (UInt32)filesize - 4, out actual);
                            if (er == CRError.OK) {
                                // Only actual bytes are copied, so if the read returns fewer
                                // bytes, the rest of data stays zero.
                                Buffer.BlockCopy(tmpBuf, 0, data, 4, (int)actual);
                            }
                        }
                    }

                    CRError ret = remoteFile.Close();

                    if (er == CRError.OK) {
                        er = ret;
                    }
                } else {
                    remoteFile.Close();
                }
            }

            _device.Unlock();

            return er;
        }

        /// <summary>
        /// The name goes to the remote file object as given, with no branch prefix added by
        /// CreateExactFileName.
        /// </summary>
        public CRError Delete(string filename) {
            CRError er = CRError.OK;
            _device.Lock();

            IRemoteFileNET remoteFile = null;
            er = CreateRemoteFile(out remoteFile, 0);

            if (er == CRError.OK) {
                er = remoteFile.Delete(filename);
            }

            _device.Unlock();

            return er;
        }

        /// <summary>
        /// Both names are passed unchanged, without the branch prefix that the read and write
        /// methods add.
        /// </summary>
        public CRError Rename(string srcFileName, string destFileName) {
            CRError er = CRError.OK;
            _device.Lock();

            IRemoteFileNET remoteFile = null;
            er = CreateRemoteFile(out remoteFile, 0);

            if (er == CRError.OK) {
                er = remoteFile.Rename(srcFileName, destFileName);
            }

            _device.Unlock();

            return er;
        }

        /// <summary>
        /// The path is passed unchanged, and the device stays locked while the remote file object
        /// is created and the directory is made.
        /// </summary>
        public CRError Mkdir(string pathName) {
            CRError er = CRError.OK;
            _device.Lock();

            IRemoteFileNET remoteFile = null;
            er = CreateRemoteFile(out remoteFile, 0);

            if (er == CRError.OK) {
                er = remoteFile.Mkdir(pathName);
            }

            _device.Unlock();

            return er;
        }
    }
}
