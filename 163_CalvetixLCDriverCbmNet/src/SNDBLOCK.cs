using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary />
    /// Ethernet送信データ構造のうち共通のデータ部分。
    /// </ summary>
    internal class SNDBLOCK
    {

        /// <summary>
        /// Header is 8 bytes: device info 2, command code 2, data size 4.
        /// </summary>
        private const int HEADERSIZE = 8;

        private UInt16 _deviceInfo;
        private UInt16 _commandCode;
        private UInt32 _dataSize;
        private byte[] _data;
        private int _dataOffset;

        /// <summary />
        /// データブロックのヘッダのサイズを取得する。
        /// </ summary>
        /// <returns />
        /// サイズ。
        /// </ returns>
        public static int HeaderSize
        {
            get
            {
                return HEADERSIZE;
            }
        }

        public int Size
        {
            get
            {
                // Total bytes ToByteArray produces: header plus declared data size.
                return HEADERSIZE + (int)_dataSize;
            }
        }

        /// <summary />
        /// 本クラスのインスタンスを初期化する。
        /// 指定された送信データをデータブロック領域へ複写して初期化する。
        /// </ summary>
        /// <param name="info">
        /// 機器の制御種類を特定する十進数4桁の値。
        /// xx10：CBM System Controller
        /// xx20：CBM Subland Controller
        /// xx30：Pump
        /// xx40：Detector
        /// xx50：Autosampler
        /// xx60：Column Oven
        /// xx70：Fraction Collector
        /// </ param>
        /// <param name="code">
        /// 機器毎に規定されるコマンドを特定する十進数4桁の値。
        /// </ param>
        /// <param name="size">
        /// ファイル送信を行う場合に転送するファイルデータのサイズ。
        /// ※1 ファイル送信を行わない場合は、０を指定する。
        /// </ param>
        /// <param name="data">
        /// Local.GC Driverから機器への送信Dataの格納buffer
        /// ※１ Local.GC Driverから機器への送信Dataの詳細については、
        ///       ＜データブロック構成＞の「データ部」を参照。
        /// ※２ ファイル送信を行わない場合は、nullを指定する。
        /// </ param>
        /// <remarks>
        /// このメソッドは以下事項を満足しているが「使わない」前提。 ■ファイル送信に関して
        /// データ格納先バッファから開始して、
        /// SNDBlock.DATA_SIZEにて指定した数のバイトデータを送信領域へ格納して送信する。
        /// </ remarks>
        public SNDBLOCK(UInt16 info, UInt16 code, UInt32 size, byte[] data, int offset = 0)
        {
            // data is kept by reference and only copied in ToByteArray, so later changes to the
            // caller's array are sent.
            _deviceInfo = info;
            _commandCode = code;
            _dataSize = size;
            _data = data;
            _dataOffset = offset;
        }

        /// <summary />
        /// バイト配列から初期化する。
        /// 指定された送信データをデータブロック領域へ複写して初期化する。
        /// </ summary>
        /// <param name="buffer">
        /// Local.GC Driverから機器への送信Dataの格納buffer。
        /// ※１ Local.GC Driverから機器への送信Dataの詳細については、
        ///       ＜データブロック構成＞の「データ部」を参照。
        /// ※２ ファイル送信を行わない場合は、nullを指定する。
        /// </ param>
        /// <remarks>
        /// このメソッドは以下事項を満足しているが「使わない」前提。 ■ファイル送信に関して
        /// データ格納先バッファから開始して、
        /// SNDBlock.DATA_SIZEにて指定した数のバイトデータを送信領域へ格納して送信する。
        /// </ remarks>
        public static SNDBLOCK FromByteArray(byte[] buffer)
        {
            UInt16 info = BitConverter.ToUInt16(buffer, 0);
            UInt16 code = BitConverter.ToUInt16(buffer, 2);
            UInt32 size = BitConverter.ToUInt32(buffer, 4);
            // data stays null when size is 0, which ToByteArray never reads.
            byte[] data = null;
            if (size > 0)
            {
                data = new byte[size];
                // The buffer must hold 8 + size bytes, or Array.Copy throws.
                Array.Copy(buffer, HEADERSIZE, data, 0, size);
            }

            SNDBLOCK send = new SNDBLOCK(info, code, size, data);

            return send;
        }


        /// <summary />
        /// 送信データのバイト配列を返す。
        /// </ summary>
        /// <returns />
        /// データを格納した領域へのストリーム。
        /// </ returns>
        public byte[] ToByteArray()
        {
            byte[] buf = new byte[_dataSize + HEADERSIZE];
            Array.Copy(BitConverter.GetBytes(_deviceInfo), 0, buf, 0, 2);
            Array.Copy(BitConverter.GetBytes(_commandCode), 0, buf, 2, 2);
            Array.Copy(BitConverter.GetBytes(_dataSize), 0, buf, 4, 4);
            if (_dataSize > 0)
            {
                // data must hold at least offset + size bytes from _dataOffset.
                Array.Copy(_data, _dataOffset, buf, HEADERSIZE, _dataSize);
            }
            return buf;
        }
    }
}
