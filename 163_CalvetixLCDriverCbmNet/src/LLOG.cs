/*
 * Parses a device log block: a four-byte header with an identifier, a source component and a
 * message count, followed by fixed 60-byte ASCII message slots. FromByteArray trusts the header
 * count only as far as the buffer holds whole slots, and GetLine then returns the decoded
 * messages.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace Calvetix.LCDriver.CbmNet
{
    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.BitConverter.ToUInt16(System.Byte[],System.Int32)")]
    public class LLOG
    {
        public const int MAXLOGFILE = 4; //ログファイルの最大登録件数

        private const int HEADERSIZE = 4; //ヘッダ部のサイズ
        private const int TEXTLENGTH = 60; //本文部の６０ｂｙｔｅで固定。

        private byte _id; //システム管理コード
        private byte _componentID; //発生元コンポーネントのロジカルユニットＩＤ
        private byte _count; //発生したログメッセージ数
        private string[] _line;

        public byte ID
        {
            get { return _id; }
        }

        public byte ComponentID
        {
            get { return _componentID; }
        }

        public byte Count
        {
            get { return _count; }
        }

        /// <summary>
        /// Valid only for indexes 0 to Count - 1. When Count is 0, no line array exists.
        /// </summary>
        public string GetLine(int index)
        {
            return _line[index];
        }

        public LLOG()
        {
            _id = 0;
            _componentID = 0;
            _count = 0;
            _line = null;
        }

        public static LLOG FromByteArray(byte[] buffer)
        {
            LLOG ret = new LLOG();
            // Byte 1 of the header is not read. A buffer shorter than the header leaves all header
            // fields at zero, so no lines are decoded.
            if (buffer.Length >= LLOG.HEADERSIZE)
            {
                ret._id = buffer[0];
                ret._componentID = buffer[2];
                ret._count = buffer[3];
            }

            //ログ本文の数をヘッダに記載された数より算出した
            //実際に取得した数が少ない場合はその数を本当の数とする。
            int len = (buffer.Length - LLOG.HEADERSIZE) / LLOG.TEXTLENGTH;
            // Example: a 130-byte buffer holds (130 - 4) / 60 = 2 whole slots, so a header count
            // of 5 becomes 2.
            if (ret._count > len)
            {
                ret._count = (byte)len;
            }

            //ログ本文部を物理配列化
            if (ret._count > 0)
            {
                ret._line = new String[ret._count];
                int index = LLOG.HEADERSIZE;
                for (int i = 0; i < ret._count; i++)
                {
                    // Each line keeps all 60 characters, including any trailing padding or NUL
                    // bytes. Nothing is trimmed.
                    ret._line[i] = Encoding.ASCII.GetString(buffer, index, LLOG.TEXTLENGTH);
                    index += LLOG.TEXTLENGTH;
                }
            }

            return ret;
        }
    }
}
