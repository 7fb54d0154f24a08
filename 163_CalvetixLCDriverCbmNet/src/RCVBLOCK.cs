using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary />
    /// Ethernet受信データ構造のうち共通のデータ部分。
    /// </ summary>
    internal class RCVBLOCK
    {
        /// <summary>
        /// Header is 8 bytes: device info 2, answer code 2, data length 4.
        /// </summary>
        private const int HEADERSIZE = 8;

        private byte[] _baData;

        /// <summary />
        /// 本クラスのインスタンスを初期化する。
        /// デバイスあて受信データの格納領域を指定サイズで初期化する。
        /// </ summary>
        /// <param name="dataBufferSize">
        /// デバイスあて受信データを格納するバッファのサイズ。
        /// </ param>
        public RCVBLOCK(int dataBufferSize)
        {
            _baData = new byte[RCVBLOCK.HEADERSIZE + dataBufferSize];
        }

        /// <summary />
        /// 受信データを参照し、RCVBLOCKを取得する
        /// </ summary>
        /// <returns />
        public static RCVBLOCK FromByteArray(byte[] buffer, int index = 0)
        {
            // The buffer needs at least 8 bytes from index, or BitConverter throws.
            UInt16 deviceInfo = BitConverter.ToUInt16(buffer, 0 + index);
            UInt16 answerCode = BitConverter.ToUInt16(buffer, 2 + index);
            uint size = BitConverter.ToUInt32(buffer, 4 + index);

            // The copied payload is clamped to the bytes actually present. The header is copied as
            // received, so Length still reports the declared size.
            if (size > buffer.Length - index - RCVBLOCK.HEADERSIZE)
            {
                size = (uint)(buffer.Length - index - RCVBLOCK.HEADERSIZE);
            }

            RCVBLOCK res = new RCVBLOCK((int)size);

            Array.Copy(buffer, index, res._baData, 0, RCVBLOCK.HEADERSIZE + (int)size);

            return res;
        }

        /// <summary />
        /// 受信データのバイト配列を返す。
        /// </ summary>
        /// <returns />
        /// データを格納したバイト配列。
        /// </ returns>
        public byte[] ToByteArray()
        {
            byte[] buf = new byte[RCVBLOCK.HEADERSIZE + Length];
            Array.Copy(_baData, 0, buf, 0, Math.Min(buf.Length, _baData.Length));
            return buf;
        }

        /// <summary />
        /// 受信データを指定された配列にコピー。
        /// </ summary>
        /// <param name="array">
        /// コピー先の配列。
        /// </ param>
        public void CopyToByteArray(byte[] array, int offset = 0)
        {
            // Copies only the payload, Length bytes, after the header. The target must have room
            // from offset.
            Array.Copy(_baData, HEADERSIZE, array, offset, Length);
        }

        /// <summary />
        /// 本クラスが保持する値を、初期化された状態へクリアする。
        /// </ summary>
        public void Clear()
        {
            // Zeroes only the header, which makes Length 0. Payload bytes are left in place.
            Array.Clear(_baData, 0, HEADERSIZE);
        }

        /// <summary />
        /// このクラスが表現するEthernetデータブロック共通部の受信データのサイズを取得する。
        /// </ summary>
        /// <returns />
        /// データサイズ。
        /// </ returns>
        public static int HeaderSize
        {
            get
            {
                return HEADERSIZE;
            }
        }

        /// <summary />
        /// この Driver Command Dataの機器情報を取得する。
        /// </ summary>
        /// <returns />
        /// 機器情報。
        /// デバイスからの受信は先頭バイトが大きくなるように授受するため、
        /// Buffer_0へ格納される値が先頭16bit値のLowとなる。
        /// </ returns>
        public UInt16 DeviceInfo
        {
            get
            {
                return BitConverter.ToUInt16(_baData, 0);
            }
        }

        /// <summary />
        /// この Driver Command Dataの応答コードを取得する。
        /// </ summary>
        /// <returns />
        /// 応答コード。
        /// デバイスからの受信は先頭バイトが大きくなるように授受するため、
        /// Buffer_0へ格納される値が先頭16bit値のLowとなる。
        /// </ returns>
        public UInt16 AnswerCode
        {
            get
            {
                return BitConverter.ToUInt16(_baData, 2);
            }
        }

        /// <summary />
        /// この Driver Command Dataのデータ長を取得する。
        /// </ summary>
        /// <returns />
        /// データ長。
        /// デバイスからの受信は先頭バイトが大きくなるように授受するため、
        /// Buffer_0～Buffer_3の累積値が先頭32bit値のHigh.Highからの値となる。
        /// </ returns>
        public UInt32 Length
        {
            get
            {
                return BitConverter.ToUInt32(_baData, 4);
            }
        }

        /// <summary />
        /// バッファへの参照を取得する。
        /// </ summary>
        /// <returns />
        /// Local.GC Driverから機器への受信Dataの格納buffer
        /// ※１ Local.GC Driverから機器への受信Dataの内容は以下の通り
        ///       この Driver Command Dataの先頭バイトが大きくなるように授受するため、
        ///       Buffer_0へ格納される値が先頭16bit値のHigh、
        ///       Buffer_1へ格納される値が先頭16bit値のLowとなる。
        ///       Buffer_1の格納値 : 機器情報
        ///       Buffer_2の格納値 : 応答コード
        ///       Buffer_3の格納値 : Local.GC Driverから機器への受信Dataサイズ
        ///       Buffer_0～Buffer_3: 上記、各情報が格納する値
        /// </ returns>
        public byte[] Buffer
        {
            // Returns the internal array itself, so writes through it change this block.
            get
            {
                return _baData;
            }
        }

    }
}
