/*
 * Builds ASCII command frames, sends them through the CBMDevice given to the constructor, and
 * decodes the replies into HRESULT-style codes and typed values. A frame is a command letter, a
 * variable name or program keyword, an optional value, then CR. Every exchange goes through
 * PutGet; byte 2 of each reply is a status byte mapped by GetBSERR, and any payload starts at byte
 * 3. Floats travel as their raw IEEE 754 bits: a leading 0, eight uppercase hex digits, then 'L'.
 * 16-bit integers use four digits then 'H', and strings go in double quotes. The set methods
 * resend once after a 3-second pause when the status byte is 0x32; ParseText and MakeValueText
 * convert the 'L' text form without any device traffic.
 */
using System;
using System.Text;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    public class CBMCommand
    {
        /// <summary>通信バッファのサイズ</summary>
        private const int MAXBUFFLEN = 256;
        /// <summary>CR</summary>
        private const byte CR = 0x0D;

        /// <summary>引数不正・送信データ長超過</summary>
        private const int E_INVALIDARG = unchecked((int)0x80070057);
        /// <summary>通信エラー</summary>
        private const int E_COMM = unchecked((int)0x8000FFFF);
        /// <summary>ビジー</summary>
        private const int E_BUSY = unchecked((int)0x8004072C);
        /// <summary>その他のエラー</summary>
        private const int E_OTHER = unchecked((int)0x8004072B);

        /// <summary>
        /// CBMデバイスオブジェクト
        /// </summary>
        private CBMDevice _device;


        /// <summary>
        /// コンストラクタ
        /// 通信に使用するCBMデバイスオブジェクトを引数に設定します
        /// </summary>
        /// <param name="device">CBMデバイスオブジェクト</param>
        public CBMCommand(CBMDevice device)
        {
            this._device = device;
        }

        /// <summary>
        /// 16進文字列をintへ変換する
        /// </summary>
        /// <param name="buff">変換するバイト配列</param>
        /// <param name="index">変換開始インデックス</param>
        /// <param name="value">変換結果を格納するint</param>
        /// <returns></returns>
        private static bool AtoL(byte[] buff, int index, out int value)
        {
            value = 0;	    // デフォルトはゼロ

            byte b;
            int i = index;
            // Parsing starts at index and runs until a 0x00 byte, so callers first overwrite the
            // suffix letter or the byte after the payload with 0x00. A zero at index itself
            // returns true with value 0.
            while ((b = buff[i]) != 0x00)
            {
                if (b >= '0' && b <= '9')
                {
                    b -= (byte)'0';
                }
                else if (b >= 'A' && b <= 'F')
                {
                    // 'A' - 10 is 55, so 'C' (67) becomes 12. Lowercase letters fall through to
                    // the else branch and make the parse fail.
                    b -= (byte)'A' - 10;
                }
                else
                {
                    return false;
                }
                // Each digit shifts the total left four bits. For example, "3F80" gives 0x3, 0x3F,
                // 0x3F8, then 0x3F80 = 16256. In C#'s default unchecked context, a ninth
                // significant digit pushes the highest bits out.
                value = (value << 4) + b;
                i++;
            }
            return true;
        }

        /// <summary>
        /// CBMの応答エラーコードを.NETの形式に変換する
        /// </summary>
        /// <param name="er">CBMの応答エラーコード</param>
        /// <returns>.NETの形式に変換する結果</returns>
        private int GetBSERR(byte er)
        {
            // Only the low four bits of the status byte count, so 0x30 and 0x32 map like 0 and 2.
            // 0 means success, 2 means E_INVALIDARG, 4 or 8 means E_BUSY, and every other value
            // means E_OTHER.
            er &= 0x0F;
            int rt;
            if (er == 0)
            {
                rt = 0;
            }
            else if (er == 2)
            {
                rt = E_INVALIDARG;
            }
            else if (er == 4 || er == 8)
            {
                rt = E_BUSY;
            }
            else
            {
                rt = E_OTHER;
            }
            return rt;
        }

        /// <summary>
        /// デバイスへメッセージを送信し、返信を受け取る
        /// </summary>
        /// <param name="txBuf">送信データを格納しているバイト配列</param>
        /// <param name="txLen">送信データ長(バイト数)</param>
        /// <param name="rxBuf">受信データを格納するバイト配列</param>
        /// <param name="size">受信するバイト数</param>
        /// <param name="actual">受信したバイト数</param>
        /// <returns>S_OK(正常終了)またはエラーコード</returns>
        private int PutGet(byte[] txBuf, int txLen, byte[] rxBuf, int size, out int actual)
        {
            // CBMDevice.PutGet holds the device lock across the write and the read, so no other
            // frame can slip in between request and reply.
            return _device.PutGet(txBuf, txLen, rxBuf, size, out actual);
        }


        /// <summary>
        /// CBMのハンドルIDを取得する
        /// COMMAND-Dコマンドに対応している
        /// </summary>
        /// <param name="handleID">CBMのハンドルIDを格納する文字列</param>
        /// <returns></returns>
        public int GetHandleID(out string handleID)
        {
            handleID = null;

            int rt;
            int size;

            byte[] ByteTxBuf = new byte[64];
            byte[] ByteRxBuf = new byte[MAXBUFFLEN];
            ByteTxBuf[0] = (byte)'D';
            ByteTxBuf[1] = CR;
            // The reply is requested with at most MAXBUFFLEN - 1 bytes, so the terminator later
            // written at index size still fits in the 256-byte array when the reply is no longer
            // than requested.
            rt = PutGet(ByteTxBuf, 2, ByteRxBuf, MAXBUFFLEN - 1, out size);
            if (rt == 0)
            {
                // A reply shorter than four bytes counts as a communication error; otherwise the
                // status byte at index 2 decides the result.
                rt = (size < 4) ? E_COMM : GetBSERR(ByteRxBuf[2]);
            }

            if (rt != 0)
            {
                return rt;
            }

            // A trailing CR is dropped before the payload is measured. For example, an 8-byte
            // reply ending in CR leaves size 7 and a 4-character ID taken from index 3.
            if (ByteRxBuf[size - 1] == CR)
            {
                size--;
            }
            ByteRxBuf[size] = 0x00;
            handleID = Encoding.ASCII.GetString(ByteRxBuf, 3, size - 3);
            return 0;
        }


        /// <summary>
        /// CBM組み込みプログラムを実行する
        /// COMMAND-Kコマンドに対応している
        /// </summary>
        /// <param name="code">実行するプログラムへのパスのキーワード</param>
        /// <returns></returns>
        public int Exec(string code)
        {
            int rt;
            byte[] ByteTxBuf = new byte[MAXBUFFLEN];
            byte[] ByteRxBuf = new byte[4];
            ByteTxBuf[0] = (byte)'K';
            // The frame is 'K', the ASCII bytes of code and a CR, hence two extra bytes; a
            // three-character code gives txLen 5.
            int txLen = Encoding.ASCII.GetByteCount(code) + 2;
            // The frame must fit both the local 256-byte buffer and the packet size the device
            // reported at Open. An unopened or closed device reports 0, so every frame is then
            // rejected with E_INVALIDARG.
            if ((txLen > MAXBUFFLEN) || (txLen > _device.MaxPacketSize))
            {
                return E_INVALIDARG;
            }

            Array.Copy(Encoding.ASCII.GetBytes(code), 0, ByteTxBuf, 1, txLen - 2);
            ByteTxBuf[txLen - 1] = CR;

            int actual;
            rt = PutGet(ByteTxBuf, txLen, ByteRxBuf, 4, out actual);
            if (rt == 0)
            {
                // The reply buffer is exactly four bytes and must be filled completely; only the
                // status byte at index 2 is then examined.
                rt = (ByteRxBuf.Length != actual) ? E_COMM : GetBSERR(ByteRxBuf[2]);
            }
            return rt;
        }


        /// <summary>
        /// AD/CBMのODSフローの変数に値または文字列を設定する
        /// COMMAND-Kコマンドに対応している 
        /// </summary>
        /// <param name="code">設定する変数を指定する文字列</param>
        /// <param name="value">設定する値</param>
        /// <returns></returns>
        public int Set(string code, float value)
        {
            int rt;
            byte[] ByteTxBuf = new byte[MAXBUFFLEN];
            byte[] ByteRxBuf = new byte[4];

            ByteTxBuf[0] = (byte)'K';

            // The thirteen extra bytes are 'K', '=', the leading '0', eight hex digits, 'L' and
            // CR.
            int txLen = Encoding.ASCII.GetByteCount(code) + 13;
            if ((txLen > MAXBUFFLEN) || (txLen > _device.MaxPacketSize))
            {
                return E_INVALIDARG;
            }

            int actual;
            // The float's bit pattern is sent, not its decimal text. 1.0f has bits 0x3F800000, so
            // code "X" produces X=03F800000L followed by CR.
            UInt32 uvalue = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
            String str = code + "=0" + uvalue.ToString("X8") + "L\r";
            // The text lands at offset 1, behind the 'K', so txLen - 1 bytes are copied, which is
            // exactly the length of str.
            Array.Copy(Encoding.ASCII.GetBytes(str), 0, ByteTxBuf, 1, txLen - 1);

            // One retry means the first attempt plus at most one resend.
            int retry = 1;

            while (true)
            {
                rt = PutGet(ByteTxBuf, txLen, ByteRxBuf, 4, out actual);
                // A non-zero result from PutGet ends the loop without retrying.
                if (rt != 0)
                {
                    break;
                }

                rt = (4 != actual) ? E_COMM : GetBSERR(ByteRxBuf[2]);
                // Status 0x32, which GetBSERR maps to E_INVALIDARG, triggers one resend. This
                // check reads byte 2 even when the length check has already set E_COMM. Any other
                // status, or a second 0x32, ends the loop with the code just computed.
                if ((0x32 != ByteRxBuf[2]) || (retry <= 0))
                {
                    break;
                }

                // Blocks the calling thread for three seconds before the resend.
                System.Threading.Thread.Sleep(3000);

                retry--;
            }

            return rt;
        }


        /// <summary>
        /// AD/CBMのODSフローの変数に値または文字列を設定する
        /// COMMAND-Kコマンドに対応している
        /// </summary>
        /// <param name="code">設定する変数を指定する文字列</param>
        /// <param name="value">設定する値</param>
        /// <returns></returns>
        public int Set(string code, int value)
        {
            // The int is converted to float and sent in the 'L' form. Magnitudes above 2^24 can
            // lose precision: 16777217 is sent as 16777216.
            return Set(code, (float)value);
        }


        /// <summary>
        /// AD/CBMのODSフローの変数に値または文字列を設定する
        /// COMMAND-Kコマンドに対応している 
        /// </summary>
        /// <param name="code">設定する変数を指定する文字列</param>
        /// <param name="value">設定する値</param>
        /// <returns></returns>
        public int SetInt(string code, int value)
        {
            int rt;
            byte[] ByteTxBuf = new byte[MAXBUFFLEN];
            byte[] ByteRxBuf = new byte[4];

            ByteTxBuf[0] = (byte)'K';
            // The nine extra bytes are 'K', '=', the leading '0', four hex digits, 'H' and CR.
            int txLen = Encoding.ASCII.GetByteCount(code) + 9;
            if ((txLen > MAXBUFFLEN) || (txLen > _device.MaxPacketSize))
            {
                return E_INVALIDARG;
            }

            int actual;
            // Only the low 16 bits survive: 70000 becomes 4464 (hex 1170), and -1 is sent as FFFF.
            Int16 ivalue = (Int16)value;
            // For example, code "A" and value 10 give A=0000AH plus CR after the 'K'.
            String str = code + "=0" + ivalue.ToString("X4") + "H\r";
            Array.Copy(Encoding.ASCII.GetBytes(str), 0, ByteTxBuf, 1, txLen - 1);

            int retry = 1;

            while (true)
            {
                rt = PutGet(ByteTxBuf, txLen, ByteRxBuf, 4, out actual);
                if (rt != 0)
                {
                    break;
                }

                rt = (4 != actual) ? E_COMM : GetBSERR(ByteRxBuf[2]);
                if ((0x32 != ByteRxBuf[2]) || (retry <= 0))
                {
                    break;
                }

                System.Threading.Thread.Sleep(3000);

                retry--;
            }

            return rt;
        }


        /// <summary>
        /// AD/CBMのODSフローの変数に値または文字列を設定する
        /// COMMAND-Kコマンドに対応している
        /// </summary>
        /// <param name="code">設定する変数を指定する文字列</param>
        /// <param name="value">設定する文字列</param>
        /// <returns></returns>
        public int Set(string code, string value)
        {
            int rt;
            byte[] ByteTxBuf = new byte[MAXBUFFLEN];
            byte[] ByteRxBuf = new byte[4];

            ByteTxBuf[0] = (byte)'K';
            // The five extra bytes are 'K', '=', the two quotes and CR.
            int txLen = Encoding.ASCII.GetByteCount(code) + Encoding.ASCII.GetByteCount(value) + 5;
            if ((txLen > MAXBUFFLEN) || (txLen > _device.MaxPacketSize))
            {
                return E_INVALIDARG;
            }

            int actual;
            // The value goes between double quotes as given; code "N" and value "ab" give N="ab"
            // plus CR.
            String str = code + "=\"" + value + "\"\r";
            Array.Copy(Encoding.ASCII.GetBytes(str), 0, ByteTxBuf, 1, txLen - 1);

            int retry = 1;

            while (true)
            {
                rt = PutGet(ByteTxBuf, txLen, ByteRxBuf, 4, out actual);
                if (rt != 0)
                {
                    break;
                }

                rt = (4 != actual) ? E_COMM : GetBSERR(ByteRxBuf[2]);
                if ((0x32 != ByteRxBuf[2]) || (retry <= 0))
                {
                    break;
                }

                System.Threading.Thread.Sleep(3000);

                retry--;
            }

            return rt;
        }


        /// <summary>
        /// AD/CBMのODSフローの変数の値を取得する
        /// COMMAND-Gコマンドに対応している
        /// </summary>
        /// <param name="code">取得する変数を指定する文字列</param>
        /// <param name="value">取得した値を格納する浮動小数点数</param>
        /// <returns></returns>
        public int Get(string code, out float value)
        {
            value = 0;

            int rt;
            int txLen;
            byte[] ByteTxBuf = new byte[64];
            byte[] ByteRxBuf = new byte[MAXBUFFLEN];

            txLen = Encoding.ASCII.GetByteCount(code) + 2;
            // Read requests use a 64-byte frame, so code can be at most 62 ASCII bytes.
            if ((txLen > 64) || (txLen > _device.MaxPacketSize))
            {
                return E_INVALIDARG;
            }

            ByteTxBuf[0] = (byte)'G';
            Array.Copy(Encoding.ASCII.GetBytes(code), 0, ByteTxBuf, 1, txLen - 2);
            ByteTxBuf[txLen - 1] = CR;

            int size;
            // Same reply handling as GetHandleID: up to 255 bytes, at least 4 required, and the
            // status byte decides.
            rt = PutGet(ByteTxBuf, txLen, ByteRxBuf, MAXBUFFLEN - 1, out size);
            if (rt == 0)
            {
                rt = (size < 4) ? E_COMM : GetBSERR(ByteRxBuf[2]);
            }

            if (rt != 0)
            {
                return rt;
            }

            if (ByteRxBuf[size - 1] == CR)
            {
                size--;
            }
            ByteRxBuf[size] = 0x00;
            // A float reply must end in 'L'; for example, the payload 03F800000L passes.
            if (ByteRxBuf[size - 1] != (byte)'L')
            {
                return E_COMM;
            }

            // Replacing 'L' with 0x00 makes it the terminator for AtoL. AtoL then parses the
            // digits from index 3, leading '0' included, so 03F800000 yields 0x3F800000.
            ByteRxBuf[size - 1] = 0x00;

            int ivalue;
            if (AtoL(ByteRxBuf, 3, out ivalue) == false)
            {
                return E_COMM;
            }

            // The parsed integer's bits are reinterpreted as a float, so 0x3F800000 becomes 1.0f
            // and 0xBF800000 becomes -1.0f.
            value = BitConverter.ToSingle(BitConverter.GetBytes(ivalue), 0);

            return 0;
        }



        /// <summary>
        /// AD/CBMのODSフローの変数の値を取得する
        /// COMMAND-Gコマンドに対応している
        /// </summary>
        /// <param name="code">取得する変数を指定する文字列</param>
        /// <param name="value">取得した値を格納する整数</param>
        /// <returns></returns>
        public int Get(string code, out int value)
        {
            value = 0;

            float fval;
            int rc = Get(code, out fval);
            if (rc == 0)
            {
                // The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2. On failure, value
                // stays 0.
                value = (int)(fval);
            }
            return rc;
        }


        /// <summary>
        /// AD/CBMのODSフローの変数の値を取得する
        /// COMMAND-Gコマンドに対応している
        /// </summary>
        /// <param name="code">取得する変数を指定する文字列</param>
        /// <param name="value">取得した値を格納する整数</param>
        /// <returns></returns>
        public int GetInt(string code, out int value)
        {
            value = 0;

            int rt;
            int txLen;
            byte[] ByteTxBuf = new byte[64];
            byte[] ByteRxBuf = new byte[MAXBUFFLEN];

            txLen = Encoding.ASCII.GetByteCount(code) + 2;
            if ((txLen > 64) || (txLen > _device.MaxPacketSize))
            {
                return E_INVALIDARG;
            }

            ByteTxBuf[0] = (byte)'G';
            Array.Copy(Encoding.ASCII.GetBytes(code), 0, ByteTxBuf, 1, txLen - 2);
            ByteTxBuf[txLen - 1] = CR;

            int size;
            rt = PutGet(ByteTxBuf, txLen, ByteRxBuf, MAXBUFFLEN - 1, out size);
            if (rt == 0)
            {
                rt = (size < 4) ? E_COMM : GetBSERR(ByteRxBuf[2]);
            }

            if (rt != 0)
            {
                return rt;
            }

            if (ByteRxBuf[size - 1] == CR)
            {
                size--;
            }
            ByteRxBuf[size] = 0x00;
            // The trailing 'H' marks the 16-bit form; the hex value is sign-extended from 16 bits,
            // so FFFF reads as -1.
            if (ByteRxBuf[size - 1] != (byte)'H')
            {
                return E_COMM;
            }

            // Removing 'H' lets AtoL stop there after the leading 0 and the four hex digits.
            ByteRxBuf[size - 1] = 0x00;

            int ivalue;
            if (AtoL(ByteRxBuf, 3, out ivalue) == false)
            {
                return E_COMM;
            }

            int g = (Int16)ivalue;
            value = g;
            return 0;
        }


        /// <summary>
        /// AD/CBMのODSフローの変数の値を取得する
        /// COMMAND-Gコマンドに対応している
        /// </summary>
        /// <param name="code">取得する変数を指定する文字列</param>
        /// <param name="value">取得した値を格納する文字列</param>
        /// <returns></returns>
        public int Get(string code, out string value)
        {
            value = null;

            int rt;
            int txLen;
            byte[] ByteTxBuf = new byte[64];
            byte[] ByteRxBuf = new byte[MAXBUFFLEN];

            txLen = Encoding.ASCII.GetByteCount(code) + 2;
            if ((txLen > 64) || (txLen > _device.MaxPacketSize))
            {
                return E_INVALIDARG;
            }

            ByteTxBuf[0] = (byte)'G';
            Array.Copy(Encoding.ASCII.GetBytes(code), 0, ByteTxBuf, 1, txLen - 2);
            ByteTxBuf[txLen - 1] = CR;

            int size;
            rt = PutGet(ByteTxBuf, txLen, ByteRxBuf, MAXBUFFLEN - 1, out size);
            if (rt == 0)
            {
                rt = (size < 4) ? E_COMM : GetBSERR(ByteRxBuf[2]);
            }

            if (rt != 0)
            {
                return rt;
            }

            if (ByteRxBuf[size - 1] == CR)
            {
                size--;
            }
            ByteRxBuf[size] = 0x00;
            // The payload must both start at index 3 and end with a double quote.
            if ((ByteRxBuf[size - 1] != (byte)'\"') || (ByteRxBuf[3] != (byte)'\"'))
            {
                return E_COMM;
            }

            ByteRxBuf[size - 1] = 0x00;

            // size - 5 leaves out the 3 header bytes and both quotes.
            value = Encoding.ASCII.GetString(ByteRxBuf, 4, size - 5);

            return 0;
        }

        /// <summary>
        /// AD/CBMのODSフローの変数の値を取得する
        /// COMMAND-Gコマンドに対応している
        /// </summary>
        /// <param name="code">取得する変数を指定する文字列</param>
        /// <param name="text">取得した値を格納する文字列</param>
        /// <returns></returns>
        public int GetText(string code, out string text)
        {
            text = null;

            int rt;
            int txLen;
            byte[] ByteTxBuf = new byte[64];
            byte[] ByteRxBuf = new byte[MAXBUFFLEN];

            txLen = Encoding.ASCII.GetByteCount(code) + 2;
            if ((txLen > 64) || (txLen > _device.MaxPacketSize))
            {
                return E_INVALIDARG;
            }

            ByteTxBuf[0] = (byte)'G';
            Array.Copy(Encoding.ASCII.GetBytes(code), 0, ByteTxBuf, 1, txLen - 2);
            ByteTxBuf[txLen - 1] = CR;

            int size;
            rt = PutGet(ByteTxBuf, txLen, ByteRxBuf, MAXBUFFLEN - 1, out size);
            if (rt == 0)
            {
                rt = (size < 4) ? E_COMM : GetBSERR(ByteRxBuf[2]);
            }

            if (rt != 0)
            {
                return rt;
            }

            if (ByteRxBuf[size - 1] == CR)
            {
                size--;
            }
            ByteRxBuf[size] = 0x00;

            // No suffix or quotes are checked, so the caller gets the payload as sent. For a float
            // that is text like 03F800000L, which ParseText can convert.
            text = Encoding.ASCII.GetString(ByteRxBuf, 3, size - 3);

            return 0;
        }


        /// <summary>
        /// AD/CBMのODSフローの変数の値をモニタリングする
        /// COMMAND-Mコマンドに対応している
        /// </summary>
        /// <param name="code">読み取る変数を指定する文字列</param>
        /// <param name="value">読み取った値を格納する浮動小数点数</param>
        /// <returns></returns>
        public int Monit(string code, out float value)
        {
            value = 0;

            int rt;
            int txLen;
            byte[] ByteTxBuf = new byte[64];
            byte[] ByteRxBuf = new byte[MAXBUFFLEN];

            txLen = Encoding.ASCII.GetByteCount(code) + 2;
            if ((txLen > 64) || (txLen > _device.MaxPacketSize))
            {
                return E_INVALIDARG;
            }

            // Same exchange and parsing as Get(string, out float), but with the 'M' command
            // letter.
            ByteTxBuf[0] = (byte)'M';
            Array.Copy(Encoding.ASCII.GetBytes(code), 0, ByteTxBuf, 1, txLen - 2);
            ByteTxBuf[txLen - 1] = CR;

            int size;
            rt = PutGet(ByteTxBuf, txLen, ByteRxBuf, MAXBUFFLEN - 1, out size);
            if (rt == 0)
            {
                rt = (size < 4) ? E_COMM : GetBSERR(ByteRxBuf[2]);
            }

            if (rt != 0)
            {
                return rt;
            }

            if (ByteRxBuf[size - 1] == CR)
            {
                size--;
            }
            ByteRxBuf[size] = 0x00;
            if (ByteRxBuf[size - 1] != (byte)'L')
            {
                return E_COMM;
            }

            ByteRxBuf[size - 1] = 0x00;

            int ivalue;
            if (AtoL(ByteRxBuf, 3, out ivalue) == false)
            {
                return E_COMM;
            }

            value = BitConverter.ToSingle(BitConverter.GetBytes(ivalue), 0);

            return 0;
        }


        /// <summary>
        /// AD/CBMのODSフローの変数の値をモニタリングする
        /// COMMAND-Mコマンドに対応している
        /// </summary>
        /// <param name="code">読み取る変数を指定する文字列</param>
        /// <param name="value">読み取った値を格納する整数</param>
        /// <returns></returns>
        public int Monit(string code, out int value)
        {
            value = 0;

            float fval;
            int rc = Monit(code, out fval);
            // value is assigned even on failure; fval is then 0 from Monit's initialization, so
            // value becomes 0.
            value = (int)(fval);
            return rc;
        }


        /// <summary>
        /// AD/CBMのODSフローの変数の値をモニタリングする
        /// COMMAND-Mコマンドに対応している
        /// </summary>
        /// <param name="code">読み取る変数を指定する文字列</param>
        /// <param name="value">読み取った値を格納する整数</param>
        /// <returns></returns>
        public int MonitInt(string code, out int value)
        {
            value = 0;

            int rt;
            int txLen;
            byte[] ByteTxBuf = new byte[64];
            byte[] ByteRxBuf = new byte[MAXBUFFLEN];

            txLen = Encoding.ASCII.GetByteCount(code) + 2;
            if ((txLen > 64) || (txLen > _device.MaxPacketSize))
            {
                return E_INVALIDARG;
            }

            ByteTxBuf[0] = (byte)'M';
            Array.Copy(Encoding.ASCII.GetBytes(code), 0, ByteTxBuf, 1, txLen - 2);
            ByteTxBuf[txLen - 1] = CR;

            int size;
            rt = PutGet(ByteTxBuf, txLen, ByteRxBuf, MAXBUFFLEN - 1, out size);
            if (rt == 0)
            {
                rt = (size < 4) ? E_COMM : GetBSERR(ByteRxBuf[2]);
            }

            if (rt != 0)
            {
                return rt;
            }

            if (ByteRxBuf[size - 1] == CR)
            {
                size--;
            }
            ByteRxBuf[size] = 0x00;
            if (ByteRxBuf[size - 1] != (byte)'H')
            {
                return E_COMM;
            }

            ByteRxBuf[size - 1] = 0x00;

            int ivalue;
            if (AtoL(ByteRxBuf, 3, out ivalue) == false)
            {
                return E_COMM;
            }

            // Unlike GetInt, there is no 16-bit sign extension here, so FFFF reads as 65535.
            value = ivalue;

            return 0;
        }


        /// <summary>
        /// AD/CBMのODSフローの変数の値をモニタリングする
        /// COMMAND-Mコマンドに対応している
        /// </summary>
        /// <param name="code">読み取る変数を指定する文字列</param>
        /// <param name="value">読み取った値を格納する文字列</param>
        /// <returns></returns>
        public int Monit(string code, out string value)
        {
            value = null;

            int rt;
            int txLen;
            byte[] ByteTxBuf = new byte[64];
            byte[] ByteRxBuf = new byte[MAXBUFFLEN];

            txLen = Encoding.ASCII.GetByteCount(code) + 2;
            if ((txLen > 64) || (txLen > _device.MaxPacketSize))
            {
                return E_INVALIDARG;
            }

            ByteTxBuf[0] = (byte)'M';
            Array.Copy(Encoding.ASCII.GetBytes(code), 0, ByteTxBuf, 1, txLen - 2);
            ByteTxBuf[txLen - 1] = CR;

            int size;
            rt = PutGet(ByteTxBuf, txLen, ByteRxBuf, MAXBUFFLEN - 1, out size);
            if (rt == 0)
            {
                rt = (size < 4) ? E_COMM : GetBSERR(ByteRxBuf[2]);
            }

            if (rt != 0)
            {
                return rt;
            }

            if (ByteRxBuf[size - 1] == CR)
            {
                size--;
            }
            ByteRxBuf[size] = 0x00;
            if ((ByteRxBuf[size - 1] != (byte)'\"') || (ByteRxBuf[3] != (byte)'\"'))
            {
                return E_COMM;
            }

            ByteRxBuf[size - 1] = 0x00;

            // Same layout as Get(string, out string): size - 5 leaves out the three header bytes
            // and both quotes.
            value = Encoding.ASCII.GetString(ByteRxBuf, 4, size - 5);

            return 0;
        }


        /// <summary>
        /// AD/CBMのODSフローの変数の値をモニタリングする
        /// COMMAND-Mコマンドに対応している
        /// </summary>
        /// <param name="code">読み取る変数を指定する文字列</param>
        /// <param name="text">読み取った値を格納する文字列</param>
        /// <returns></returns>
        public int MonitText(string code, out string text)
        {
            text = null;

            int rt;
            int txLen;
            byte[] ByteTxBuf = new byte[64];
            byte[] ByteRxBuf = new byte[MAXBUFFLEN];

            txLen = Encoding.ASCII.GetByteCount(code) + 2;
            if ((txLen > 64) || (txLen > _device.MaxPacketSize))
            {
                return E_INVALIDARG;
            }

            ByteTxBuf[0] = (byte)'M';
            Array.Copy(Encoding.ASCII.GetBytes(code), 0, ByteTxBuf, 1, txLen - 2);
            ByteTxBuf[txLen - 1] = CR;

            int size;
            rt = PutGet(ByteTxBuf, txLen, ByteRxBuf, MAXBUFFLEN - 1, out size);
            if (rt == 0)
            {
                rt = (size < 4) ? E_COMM : GetBSERR(ByteRxBuf[2]);
            }

            if (rt != 0)
            {
                return rt;
            }

            if (ByteRxBuf[size - 1] == CR)
            {
                size--;
            }
            ByteRxBuf[size] = 0x00;
            // Returns the raw payload from index 3, with no suffix or quote checks.
            text = Encoding.ASCII.GetString(ByteRxBuf, 3, size - 3);

            return 0;
        }


        /// <summary>
        /// 浮動小数点数を表している文字列を変換する
        /// </summary>
        /// <param name="text">変換する文字列</param>
        /// <param name="value">変換結果を格納する浮動小数点数</param>
        /// <returns></returns>
        public static int ParseText(string text, out float value)
        {
            value = 0;

            byte[] buff = Encoding.ASCII.GetBytes(text);
            // Only the exact form MakeValueText produces is accepted: ten bytes, a '0', eight hex
            // digits and an 'L'; anything else gives E_INVALIDARG.
            if ((buff.Length != 10) || (buff[0] != (byte)'0') || (buff[9] != (byte)'L'))
            {
                return E_INVALIDARG;
            }

            // The 'L' becomes the terminator, so AtoL reads the eight digits from index 1.
            // Lowercase or non-hex digits make it fail with E_COMM.
            buff[9] = 0x00;

            int itmp;
            if (AtoL(buff, 1, out itmp) == false)
            {
                return E_COMM;
            }

            value = BitConverter.ToSingle(BitConverter.GetBytes(itmp), 0);

            return 0;
        }

        /// <summary>
        /// Formats the float's bit pattern as '0', eight uppercase hex digits and 'L', the same
        /// text Set(string, float) sends. 1.0f gives 03F800000L, and ParseText(MakeValueText(v))
        /// restores the same bits.
        /// </summary>
        public static string MakeValueText(float value)
        {
            UInt32 uvalue = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
            return "0" + uvalue.ToString("X8") + "L";
        }
    }
}
