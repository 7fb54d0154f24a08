/*
 * Decodes a byte buffer of recorded data into a stream of scaled data points. The caller fills
 * Buffer, calls Update with the number of valid bytes, then calls GetDataPoint repeatedly. Each
 * call first consumes control bytes, which have the high bit set and can start or stop recording,
 * change the sampling period, set the conversion and gain factors, reset the running value or add
 * status flags. It then reads one record of one to four bytes holding a difference added to the
 * previous value. The running value, factors and flags carry over between calls and across Update.
 */
using System;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    public class LBUF
    {
        public const int INDEX_DETACH1 = 0;
        public const int INDEX_DETACH2 = 1;
        public const int INDEX_DETBCH1 = 2;
        public const int INDEX_DETBCH2 = 3;
        public const int INDEX_ANALOG1 = 4;
        public const int INDEX_ANALOG2 = 5;
        public const int INDEX_MONITOR = 6;

        public const int INDEX_DETACH3 = 7;
        public const int INDEX_DETACH4 = 8;
        public const int INDEX_DETBCH3 = 9;
        public const int INDEX_DETBCH4 = 10;
        public const int MAX_DATABUFFER = 11;

        private const int CBMFILESIZE_LBUF = 8200;

        private const byte DFLAG = 0x80;
        private const byte DMASK = 0xE0;
        private const byte DExData = 0xA0;
        private const byte DSign = 0x10;
        private const byte FLAG_START = 0xC1;
        private const byte FLAG_STOP = 0xC2;
        private const byte FLAG_RATE = 0xC4;
        private const byte FLAG_FACT = 0xC5;
        private const byte FLAG_BASE = 0xC8;

        public const byte DFLAG_OVERFLOW = 0x01;
        public const byte DFLAG_UNDERFLOW = 0x02;
        public const byte DFLAG_AUTOZERO = 0x04;
        public const byte DFLAG_COLLECT = 0x08;
        public const byte DFLAG_CHANGE = 0x40;
        public const byte DFLAG_RUN = 0x80;

        private byte[] _baData; ///< データバッファ
        private int _size; ///< データ格納サイズ
        private int _curPos; ///< 現在のデータ参照位置
        private int _curRT; ///< 最初のデータから何秒後かを表す(mSec単位)
        private int _curValue; ///< 直前のデータ値
        private byte _curFlag; ///< 直前のデータに加算されたフラグ値
        private int _period; ///< サンプリング周期[1/64sec]
        private float _convFact; ///< 単位変換係数
        private float _gainFact; ///< ゲインの倍率

        /// <summary>
        /// Four-byte scratch read by BitConverter.ToInt32, so index 0 is the lowest byte on
        /// little-endian platforms and unused upper bytes must hold the sign fill.
        /// </summary>
        private byte[] _baDa; ///< F9BSのデータの足しこみに使う

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LBUF()
        {
            _baData = new byte[CBMFILESIZE_LBUF];
            _baDa = new byte[4];
            // Reset does not touch _convFact or _gainFact, so a new instance yields 0 for every
            // point until a 0xC5 record sets them.
            Reset();
        }

        /// <summary>
        /// メンバをリセットする
        /// </summary>
        public void Reset()
        {
            _size = 0;
            _curPos = 0;
            _curRT = 0;
            _curValue = 0;
            _curFlag = 0;
            _period = 0;
        }

        /// <summary>
        /// 参照バッファとサイズを更新する
        /// </summary>
        /// <param name="size"></param>
        public void Update(int size)
        {
            // Only the read position is rewound; the running value and factors are kept, so the
            // next block continues from the last value.
            _size = size;
            _curPos = 0;
        }

        /// <summary>
        /// 次のデータ値を取得する
        /// </summary>
        /// <param name="data"></param>
        /// <param name="flag"></param>
        /// <param name="dataEvent"></param>
        /// <returns>次の要素が残っていたらtrue</returns>
        public bool GetDataPoint(out double data, out byte flag, out EnumCbmDataEvent dataEvent)
        {
            data = 0;
            flag = 0;
            dataEvent = EnumCbmDataEvent.None;
            // データ格納サイズを超過していたら終了
            if (_curPos >= _size)
            {
                return false;
            }

            bool result = false;

            // 記録状態フラグを初期化
            _curFlag &= DFLAG_RUN;

            // F9BSのデータ
            byte part = 0;
            bool isPart = false;

            // データフラグを参照
            byte dataFlag;
            // The loop runs while the byte has its high bit set; the first byte without it is the
            // header of a data record.
            while (((dataFlag = _baData[_curPos]) & DFLAG) != 0)
            {
                // ↑記録状態データかどうかの判定ビット(0x80)が立っていればデータフラグへ
                // (記録状態データ終了まで処理する)
                _curPos++;
                switch (dataFlag)
                {
                    case FLAG_START:  // 0xC1: 記録開始行
                        _curFlag |= DFLAG_RUN;  // 記録中フラグを立てて次に回す
                        _curRT = 0; //観察時間を戻す
                        // The period is read as a two-byte unsigned value straight after the 0xC1
                        // byte.
                        _period = System.BitConverter.ToUInt16(_baData, _curPos);
                        _curPos += 2;
                        _curPos += 2; //送信停止時刻は捨てて良いから次の位置へ移動
                        dataEvent = EnumCbmDataEvent.Start;
                        result = true;
                        break;
                    case FLAG_STOP:   // 0xC2: 記録終了行
                        _curFlag &= 0x7F; // 記録中フラグを降ろして次に回す
                        dataEvent = EnumCbmDataEvent.Stop;
                        result = true;
                        break;
                    case FLAG_RATE:  // 0xC4: サンプリング周期変更行
                        _period = System.BitConverter.ToUInt16(_baData, _curPos);
                        _curPos += 2; //次の位置へ移動
                        dataEvent = EnumCbmDataEvent.Rate;
                        result = true;
                        break;
                    case FLAG_FACT:   // 0xC5: 係数指定行
                        _convFact = System.BitConverter.ToSingle(_baData, _curPos);
                        _curPos += 4;
                        _gainFact = System.BitConverter.ToSingle(_baData, _curPos);
                        _curPos += 4;
                        dataEvent = EnumCbmDataEvent.Fact;
                        result = true;
                        break;
                    case FLAG_BASE:  // 0xC8: 基準点オートゼロ点
                        // Clearing the running value makes the next record's difference an
                        // absolute value.
                        _curValue = 0;
                        break;
                    default:
                        if (DExData == (dataFlag & 0xE0))  // dataFlagと0xE0(11100000)のANDを取った値が0xA0と等しければtrue
                        {
                            // F9BSのデータ
                            part = (byte)(dataFlag << 5);
                            // The loop continues, so the data record that follows takes the upper
                            // three bits of its top byte from this byte instead of from a sign
                            // fill.
                            isPart = true;
                        }
                        else
                        {
                            // Other flag bytes add their low five bits to the status flags; for
                            // example 0x81 sets DFLAG_OVERFLOW. Apart from DFLAG_RUN, these flags
                            // were cleared at the start of this call.
                            _curFlag |= (byte)(dataFlag & 0x1F);
                        }
                        break;
                }

                // After a start, stop, rate or factor record the call returns false with dataEvent
                // set, so false alone does not mean the data ended; dataEvent None with false
                // means it did.
                if (result)
                {
                    return false;
                }

                // Control bytes that reach the end of the data end the call with no point.
                if (_size <= _curPos)
                {	// データが終わったらループを抜添える
                    return false;
                }
            }
            // データ部の場合の処理
            byte nParam;
            // Bits 5 and 6 of the header give how many more bytes follow, 0 to 3.
            nParam = (byte)(dataFlag >> 5 & 3); // nParam は読出バイト数-1 ０～３
            if (isPart)
            {
                _baDa[nParam] = (byte)((dataFlag & 0x1F) | part);
            }
            else
            {
                // Bit 0x10 is the sign. For header 0x3F, nParam is 1 and the sign is set, so the
                // fill is 0xFF and _baDa[1] becomes 0x1F | 0xE0 = 0xFF. A following byte 0xFE
                // fills _baDa[0], and the difference reads as -2.
                if ((dataFlag & DSign) == 0)
                {
                    _baDa[0] = 0;
                    _baDa[1] = 0;
                    _baDa[2] = 0;
                    _baDa[3] = 0;
                }
                else
                {
                    _baDa[0] = 0xff;
                    _baDa[1] = 0xff;
                    _baDa[2] = 0xff;
                    _baDa[3] = 0xff;
                }
                // F9BSの応答の場合は、それ未満の場合は、符号の残りを埋める
                _baDa[nParam] = (byte)((dataFlag & 0x1F) | (_baDa[3] & 0xE0));
            }
            _curPos++;

            // バッファ参照位置を一つ進める
            while (nParam > 0)
            {	// 読出しバイト数文読み出す
                // The following bytes fill the lower positions, highest first, so the buffer
                // stores the record most significant byte first.
                _baDa[--nParam] = _baData[_curPos];  //nParamを1引いて値をその変数へ代入し、_baDaにこの値をセット
                _curPos++; // バッファ参照位置を一つ進める
            }

            // データを解析
            int iData;
            // The difference is added to the previous value: a previous value of 100 with the -2
            // above gives 98, which is then multiplied by the conversion and gain factors.
            iData = _curValue + System.BitConverter.ToInt32(_baDa, 0);
            data = (double)iData * (double)_convFact * _gainFact;
            flag = _curFlag;
            _curValue = iData;

            return true;
        }

        #region プロパティ

        /// <summary>
        /// バッファ参照値
        /// </summary>
        public byte[] Buffer
        {
            get { return _baData; }
        }

        /// <summary>
        /// データ格納サイズ
        /// </summary>
        public int Size
        {
            // Returns the bytes not yet read, not the size given to Update.
            get { return _size - _curPos; }
        }

        public int FirstRT
        {
            get { return _curRT; }
        }

        public int SamplingPeriod
        {
            get { return _period; }
        }
        #endregion プロパティ
    }
}
