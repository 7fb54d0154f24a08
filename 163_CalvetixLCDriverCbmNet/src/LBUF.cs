/*
 * Decodes a byte stream of integrator data, held in a fixed 8200-byte buffer, into scaled data
 * points and control events. The caller fills Buffer, calls Update with the number of valid bytes,
 * then calls GetDataPoint repeatedly. Each call consumes control bytes (high bit set) until it
 * either meets an event, which ends the call with false, or reaches a data byte. A data byte's
 * value is a delta added to a running total and multiplied by the current conversion factor. The
 * running total, flags and period carry over across calls and across Update; Reset clears them but
 * not the factors.
 */
using System;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CbmNet
{
    //======================================================
    /// <summary>
    /// LBUFファイル読み込みクラス。
    /// </summary>
    public class LBUF
    {
        #region 定数定義

        /// <summary>
        /// インデックス - Detector 1 (CH1)
        /// </summary>
        public const int INDEX_DETACH1    = 0;
        /// <summary>
        /// インデックス - Detector 1 (CH2)
        /// </summary>
        public const int INDEX_DETACH2    = 1;
        /// <summary>
        /// インデックス - Detector 2 (CH1)
        /// </summary>
        public const int INDEX_DETBCH1    = 2;
        /// <summary>
        /// インデックス - Detector 2 (CH2)
        /// </summary>
        public const int INDEX_DETBCH2    = 3;
        /// <summary>
        /// インデックス - アナログ入力1
        /// </summary>
        public const int INDEX_ANALOG1    = 4;
        /// <summary>
        /// インデックス - アナログ入力2
        /// </summary>
        public const int INDEX_ANALOG2    = 5;
        /// <summary>
        /// インデックス - モニタ
        /// </summary>
        public const int INDEX_MONITOR    = 6;
        /// <summary>
        /// インデックス - Detector 1 (CH3)
        /// </summary>
        public const int INDEX_DETACH3    = 7;
        /// <summary>
        /// インデックス - Detector 1 (CH4)
        /// </summary>
        public const int INDEX_DETACH4    = 8;
        /// <summary>
        /// インデックス - Detector 2 (CH3)
        /// </summary>
        public const int INDEX_DETBCH3    = 9;
        /// <summary>
        /// インデックス - Detector 2 (CH4)
        /// </summary>
        public const int INDEX_DETBCH4    = 10;

        /// <summary>
        /// データバッファの最大数。
        /// </summary>
        public const int MAX_DATABUFFER   = 11;
        //--------------------------------------------------
        private const int CBMFILESIZE_LBUF= 8200;

        //積分器コードの定義
        private const byte DFLAG              = 0x80;
        /// <summary>
        /// DMASK selects the top three bits of a byte. A byte whose top bits equal DExData (101) is
        /// an extension byte, and DSign marks the sign of a data byte.
        /// </summary>
        private const byte DMASK              = 0xE0;
        private const byte DExData            = 0xA0;
        private const byte DSign              = 0x10;
        //常ステ状態ファイルLBUFフォーマット対応
        private const byte FLAG_START         = 0xc1;  //分析時間計測開始コード
        private const byte FLAG_STOP          = 0xc2;  //分析時間計測停止コード
        private const byte FLAG_RATE          = 0xc4;  //サンプリング周期データ設定コード
        private const byte FLAG_FACT          = 0xc5;  //変換レートデータ設定コード
        private const byte FLAG_BASE          = 0xc8;  //ゼロ点積分値設定コード

        //データ状態フラグ

        /// <summary>
        /// オーバーフローフラグ
        /// </summary>
        public const byte DFLAG_OVERFLOW      = 0x01;
        /// <summary>
        /// アンダーフローフラグ
        /// </summary>
        public const byte DFLAG_UNDERFLOW     = 0x02;
        /// <summary>
        /// オートゼロフラグ
        /// </summary>
        public const byte DFLAG_AUTOZERO      = 0x04;
        /// <summary>
        /// COLLECT ON/OFF
        /// </summary>
        public const byte DFLAG_COLLECT       = 0x08;
        /// <summary>
        /// フィルタ変更フラグ
        /// </summary>
        public const byte DFLAG_CHANGE        = 0x40;
        //RUN FLAG
        /// <summary>
        /// RUN(START/STOPのフラグ)
        /// </summary>
        public const byte DFLAG_RUN           = 0x80;

        #endregion
        //======================================================================
        //概	要	変数の初期化
        //戻	値	なし
        //======================================================================
        public LBUF()
        {
            _baData = new byte[CBMFILESIZE_LBUF];
            // A four-byte scratch area reused by every GetDataPoint call to assemble one 32-bit
            // delta.
            _baDa   = new byte[4];

            Reset();
        }
        #region フィールド

        private byte[]		_baData;

        private int         _size;          //積分器データ格納バッファサイズ	
        private int         _curPos;        //処理済みサイズ

        private	int			_curRT;			//現在のＲＴ	
        private int			_curValue;		//現在のデータ
        private byte		_curFlag;		//現在のデータフラグ
        private int			_period;		//サンプリング周期
        private float		_convFact;		//変換係数	
        private float		_gainFact;		//レンジ変更

        private byte[]      _baDa;

        #endregion

        //======================================================================
        //概	要	バッファサイズに関する読み出し情報のリセット
        //戻	値	なし
        //======================================================================
        public void Reset()
        {
            // Clears the decode state but not _convFact or _gainFact, so a factor read from an
            // earlier Fact record still applies until a new one is read.
            _size       = 0;     //積分器データ格納バッファサイズ
            _curPos     = 0;     //処理済みサイズ

            _curRT      = 0;
            _curValue   = 0;
            _curFlag    = 0;
            _period     = 0;
        }

        //======================================================================
        //概	要	アップデート
        //戻	値	なし
        //======================================================================
        public void Update(int size)
        {
            // Call this after writing size bytes into Buffer. It rewinds to the start of the new
            // data but keeps the running value, flags and period from the previous block, so
            // deltas continue across blocks.
            _size = size;
            _curPos = 0;
        }

        //======================================================================
        //概	要	データ読み出し
        //引	数	data		O	データ
        //		flag		O	フラグ
        //		dataEvent	O	イベント
        //戻	値	read成功かどうか
        //======================================================================
        public bool GetDataPoint(out double data, out byte flag, out EnumCbmDataEvent dataEvent)
        {
            data = 0;
            flag = 0;
            dataEvent = EnumCbmDataEvent.None;
            // A false return means either no more data (dataEvent None) or an event (Start, Stop,
            // Rate or Fact). Callers should keep calling while dataEvent is not None, because
            // decoding resumes right after the event's bytes.
            if(_curPos >= _size)
            {
                return false;
            }

            bool		exit	= false;
            byte		chr;
            byte		val     = 0;
            bool		flagVal	= false;

            // Keeps only the run bit from the previous point, so this point's status flags are
            // rebuilt from the control bytes in front of it.
            _curFlag &= DFLAG;
            val = 0;
            flagVal = false;
            while( (((chr = _baData[_curPos]))&DFLAG) != 0)
            {
                _curPos++;
                switch(chr)
                {
                case FLAG_START:	//'lb start
                    _curFlag |= DFLAG;
                    _curRT = 0;
                    // Start carries a 16-bit period in machine byte order, followed by two bytes
                    // that are skipped without being read.
                    _period = BitConverter.ToUInt16(_baData, _curPos);
                    _curPos += 2;
                    _curPos += 2;
                    dataEvent = EnumCbmDataEvent.Start;
                    exit = true;
                    break;
                case FLAG_STOP:		//'lb stop
                    _curFlag &= unchecked((byte)~DFLAG);
                    dataEvent = EnumCbmDataEvent.Stop;
                    exit = true;
                    break;
                case FLAG_RATE:		//'lb rate
                    _period = BitConverter.ToUInt16(_baData, _curPos);
                    _curPos += 2;
                    dataEvent = EnumCbmDataEvent.Rate;
                    exit = true;
                    break;
                case FLAG_FACT:		//'lb factor
                    _convFact = BitConverter.ToSingle(_baData, _curPos);
                    _curPos += 4;
                    _gainFact = BitConverter.ToSingle(_baData, _curPos);
                    _curPos += 4;
                    dataEvent = EnumCbmDataEvent.Fact;
                    exit = true;
                    break; 
                // A baseline code restarts the running total at zero. Unlike the other codes it
                // does not end the call, so the next data byte is read as an absolute value.
                case FLAG_BASE:		//'lb baseline
                    _curValue = 0;
                    break;
                default:
                    // An extension byte (top bits 101) carries three value bits, which the shift
                    // moves into the top three bits of the next value byte. Any other byte with
                    // the high bit set ORs its low five bits into the point's flags; for example,
                    // 0x81 sets DFLAG_OVERFLOW.
                    if(DExData == (chr & DMASK))
                    {
                        val = (byte)(chr << 5);
                        flagVal = true;
                    }
                    else
                    {
                        _curFlag |= (byte)(chr & (~DMASK));	//Flag&&!DExData
                    }
                    break;
                }

                if(exit)
                {
                    return false;
                }

                // Running out of bytes in the middle of a run of control bytes returns false with
                // no event, and the bytes read so far stay consumed.
                if(_size <= _curPos)
                {
                    return false;
                }
            }

            // Bits 5 and 6 of the data byte give how many more bytes follow (0 to 3), and its low
            // five bits, including the sign bit, form the most significant part of the delta.
            // Example: 0x25 followed by 0x10 gives a count of 1 and a positive sign, so _baDa[1] =
            // 0x05, _baDa[0] = 0x10, and the delta is 0x0510 = 1296.
            byte	DesSize	= (byte)((chr >> 5) & 0x03);
            if(flagVal)
            {
                _baDa[DesSize] = (byte)((chr & (~DMASK)) | val);
            }
            else
            {
                // Without an extension byte, the value is sign-extended: all four bytes are filled
                // with 0x00 or 0xFF, and for a negative value the top three bits of the leading
                // byte are set as well. Example: 0x1F alone has a count of 0 and the sign bit set,
                // so _baDa[0] = 0xFF and the delta is -1.
                if((chr&DSign) == 0x00)
                {
                    /* 正 */
                    _baDa[0] = 0x00;
                    _baDa[1] = 0x00;
                    _baDa[2] = 0x00;
                    _baDa[3] = 0x00;
                }
                else
                {
                    /* 負 */
                    _baDa[0] = 0xFF;
                    _baDa[1] = 0xFF;
                    _baDa[2] = 0xFF;
                    _baDa[3] = 0xFF;
                }
                _baDa[DesSize] = (byte)((chr & (~DMASK)) | (_baDa[3]&DMASK));
            }
            _curPos++;
            // The following bytes arrive most significant first and are stored downward from
            // DesSize-1 to 0. BitConverter.ToInt32 then reads them as a little-endian integer on a
            // little-endian machine.
            while(0 < DesSize)
            {
                DesSize--;
                _baDa[DesSize] = _baData[_curPos];
                _curPos++;
            }

            int	lVal	= BitConverter.ToInt32(_baDa, 0);
            // The stream holds differences, so the point value is the previous total plus this
            // delta, scaled by _convFact from the last Fact record.
            int cur		= _curValue + lVal;

            data = ((double)(cur) * _convFact);		//圧力、温度変換用

            flag		= _curFlag;
            _curValue	= cur;

            return true;
        }

        //======================================================================
        //概	要	読み込みバッファを取得する。
        //戻	値	読み込みバッファ
        //======================================================================
        public byte[] Buffer
        {
            get
            {
                return _baData;
            }
        }

        //======================================================================
        //概	要	未処理のデータサイズを取得する。
        //戻	値	未処理のデータサイズ
        //======================================================================
        public int Size
        {
            get
            {
                return _size - _curPos;
            }
        }

        //======================================================================
        //概	要	先頭ＲＴを取得する。
        //戻	値	先頭ＲＴ
        //======================================================================
        public int FirstRT
        {
            get
            {
                // This class only ever sets it to zero, in Reset and on a Start code.
                return _curRT;
            }
        }

        //======================================================================
        //概	要	サンプリング周期を取得する。
        //戻	値	サンプリング周期
        //======================================================================
        public int SamplingPeriod
        {
            get
            {
                // The last period read from a Start or Rate code, or 0 after Reset.
                return _period;
            }
        }
    }
}
