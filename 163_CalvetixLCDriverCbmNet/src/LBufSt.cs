/*
 * Decodes a pre-status log of fixed-size records, held in an 8200-byte buffer, into arrays of 20
 * status values such as pump pressures, oven and cell temperatures, and degas pressures. Each
 * record begins with a 16-bit flag word whose top two bits mark a Start record, a Stop record or
 * an ordinary one. After it come 16-bit readings at fixed offsets, which are scaled (and, for
 * pressures, unit-converted) into doubles. Records are 40 bytes long, or 80 once Level is set to
 * zero or more, which also adds three oven temperatures. The caller sets Level, PressureUnit and
 * SamplingPeriod, fills Buffer, calls Update with the byte count, then calls GetDataPoint until it
 * returns false with no event.
 */
using System;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CbmNet
{
    //======================================================
    /// <summary>
    /// プレステータスファイルLBUFST読み込みクラス。
    /// </summary>
    public class LBufSt
    {
        #region 定数定義
        //--------------------------------------------------
        /// <summary>
        /// インデックス - APressure
        /// </summary>
        public const int INDEX_STLOG_APRESS     = 0;
        /// <summary>
        /// インデックス - BPressure
        /// </summary>
        public const int INDEX_STLOG_BPRESS     = 1;
        /// <summary>
        /// インデックス - CPressure
        /// </summary>
        public const int INDEX_STLOG_CPRESS     = 2;
        /// <summary>
        /// インデックス - Oven
        /// </summary>
        public const int INDEX_STLOG_OVENT      = 3;
        /// <summary>
        /// インデックス - O Temperature
        /// </summary>
        public const int INDEX_STLOG_ROOMT      = 4;
        /// <summary>
        /// インデックス - Solvent
        /// </summary>
        public const int INDEX_STLOG_SILT       = 5;
        /// <summary>
        /// インデックス - A　Cell Temperature
        /// </summary>
        public const int INDEX_STLOG_ACELLT     = 6;
        /// <summary>
        /// インデックス - B　Cell Temperature
        /// </summary>
        public const int INDEX_STLOG_BCELLT     = 7;
        /// <summary>
        /// インデックス - Reserve
        /// </summary>
        public const int INDEX_STLOG_RESERVE    = 8;
        /// <summary>
        /// インデックス - DPressure
        /// </summary>
        public const int INDEX_STLOG_DPRESS     = 9;
        /// <summary>
        /// インデックス - ChangeRT
        /// </summary>
        public const int INDEX_STLOG_CHANGERT   = 10;
        /// <summary>
        /// インデックス - SpectrumRT
        /// </summary>
        public const int INDEX_STLOG_MSILT      = 11;
        /// <summary>
        /// インデックス - RawSpectrumRT
        /// </summary>
        public const int INDEX_STLOG_RSILT      = 12;
        /// <summary>
        /// インデックス - PumpA Degas Pressure
        /// </summary>
        public const int INDEX_STLOG_PDEGA      = 13;
        /// <summary>
        /// インデックス - PumpB Degas Pressure
        /// </summary>
        public const int INDEX_STLOG_PDEGB      = 14;
        /// <summary>
        /// インデックス - PumpC Degas Pressure
        /// </summary>
        public const int INDEX_STLOG_PDEGC      = 15;
        /// <summary>
        /// インデックス - PumpD Degas Pressure
        /// </summary>
        public const int INDEX_STLOG_PDEGD      = 16;
        /// <summary>
        /// インデックス - B Oven temperature
        /// </summary>
        public const int INDEX_STLOG_BOVENT     = 17;
        /// <summary>
        /// インデックス - C Oven temperature
        /// </summary>
        public const int INDEX_STLOG_COVENT     = 18;
        /// <summary>
        /// インデックス - D Oven temperature
        /// </summary>
        public const int INDEX_STLOG_DOVENT     = 19;
        /// <summary>
        /// ステータスログの数。
        /// </summary>
        public const int MAX_STATUSLOG          = 20;

        //プレステータスファイルフォーマット対応
        private const int CBMFILESIZE_LBUFST    = 8200;
        /// <summary>
        /// Record lengths in bytes. The IDX_ constants are byte offsets inside one record;
        /// IDX_DOVENT lies beyond the end of a 40-byte record, and the three extra oven readings
        /// are read only in the 80-byte form.
        /// </summary>
        private const int STLOG_DATASIZE        = 40;
        private const int STLOG_DATASIZE_LV0    = 80;
        private const int IDX_FLAG              = 0;
        private const int IDX_APRESS            = 2;
        private const int IDX_BPRESS            = 4;
        private const int IDX_CPRESS            = 6;
        private const int IDX_OVENT             = 8;
        private const int IDX_ROOMT             = 10;
        private const int IDX_SILT              = 12;
        private const int IDX_ACELLT            = 14;
        private const int IDX_BCELLT            = 16;
        private const int IDX_DPRESS            = 20;
        private const int IDX_CHANGERT          = 22;
        private const int IDX_MSILT             = 24;
        private const int IDX_RSILT             = 26;
        private const int IDX_PDEGA             = 28;
        private const int IDX_PDEGB             = 30;
        private const int IDX_PDEGC             = 32;
        private const int IDX_PDEGD             = 34;
        private const int IDX_BOVENT            = 36;
        private const int IDX_COVENT            = 38;
        private const int IDX_DOVENT            = 40;
        /// <summary>
        /// DMASK takes the top two bits of a record's flag word: 11 marks Start, 10 marks Stop, and
        /// 00 or 01 marks an ordinary record.
        /// </summary>
        private const ushort DMASK              = 0xC000;
        private const ushort FLAG_START         = 0xC000;
        private const ushort FLAG_STOP          = 0x8000;

        //データ状態フラグ

        /// <summary>
        /// オーバーフローフラグ
        /// </summary>
        public const byte DFLAG_OVERFLOW        = 0x01;
        /// <summary>
        /// アンダーフローフラグ
        /// </summary>
        public const byte DFLAG_UNDERFLOW       = 0x02;
        /// <summary>
        /// オートゼロフラグ
        /// </summary>
        public const byte DFLAG_AUTOZERO        = 0x04;
        /// <summary>
        /// COLLECT ON/OFF
        /// </summary>
        public const byte DFLAG_COLLECT         = 0x08;
        /// <summary>
        /// フィルタ変更フラグ
        /// </summary>
        public const byte DFLAG_CHANGE          = 0x40;
        //RUN FLAG
        /// <summary>
        /// RUN(START/STOPのフラグ)
        /// </summary>
        public const byte DFLAG_RUN             = 0x80;

        #endregion

        #region フィールド
        private byte[]		_baData;

        private int         _size;          //積分器データ格納バッファサイズ
        private int         _stLogDataSize;
        private int         _lbuflvl;	    //プレステータスファイルレベル
        private EnumPressureUnit
                            _pressureUnit;

        /// <summary>
        /// _curEvent holds a Stop event waiting to be delivered, and _curValue holds a Start
        /// record's values waiting to be delivered. Either one makes the next GetDataPoint call
        /// return it without reading further.
        /// </summary>
        private EnumCbmDataEvent _curEvent;
        private int         _curPos;        //処理済みサイズ

        private	int			_curRT;			//現在のＲＴ	
        private double[]    _curValue;		//現在のデータ
        private byte		_curFlag;		//現在のデータフラグ
        private int			_period;		//サンプリング周期
        private float		_convFact;		//変換係数	
        private float		_gainFact;		//レンジ変更

        #endregion

        //======================================================================
        //概	要	変数の初期化
        //戻	値	なし
        //======================================================================
        public LBufSt()
        {
            _baData     = new byte[CBMFILESIZE_LBUFST];
            // A level of -1 selects 40-byte records until Level is set.
            _lbuflvl    = -1;

            _pressureUnit = EnumPressureUnit.Unit_MPa;

            Reset();
        }

        //======================================================================
        //概	要	バッファサイズに関する読み出し情報のリセット
        //戻	値	なし
        //======================================================================
        public void Reset()
        {
            // The record length is fixed only here, so a change of Level takes effect through
            // Reset, which the Level setter calls. Reset also clears size, position, pending
            // values and event, RT, flags and the sampling period, so set Level before Update and
            // before SamplingPeriod.
            _stLogDataSize  = (_lbuflvl >= 0)? STLOG_DATASIZE_LV0: STLOG_DATASIZE;
            _curEvent       = EnumCbmDataEvent.None;
            _size           = 0;     //積分器データ格納バッファサイズ
            _curPos         = 0;     //処理済みサイズ

            _curRT          = 0;
            _curValue       = null;
            _curFlag        = 0;
            _period         = 0;
        }

        //======================================================================
        //概	要	アップデート
        //戻	値	なし
        //======================================================================
        public void Update(int size)
        {
            // Call this after writing size bytes into Buffer. It rewinds to the first record but
            // keeps the run flag and any pending value or event from the previous block.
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
        public bool GetDataPoint(out double[] data, out byte flag, out EnumCbmDataEvent dataEvent)
        {
            data = null;
            flag = 0;
            dataEvent = EnumCbmDataEvent.None;

            // Pending outputs are checked before the end-of-data test, so a Start or Stop record
            // that was the last in the block is still fully delivered by the following calls.
            if (_curValue != null)
            {
                data = _curValue;
                flag = _curFlag;
                _curValue = null;
                return true;
            }

            // A stop record is handled over two calls: its values are returned first, then the
            // Stop event on the next call, which leaves the position at the record after it.
            if (_curEvent != EnumCbmDataEvent.None)
            {
                dataEvent = _curEvent;
                _curEvent = EnumCbmDataEvent.None;
                return false;
            }

            if (_curPos >= _size)
            {
                return false;
            }

            bool exit = false;
            // Reads the flag word at the start of the current record; the caller must supply whole
            // records within the valid bytes.
            ushort flagDat = BitConverter.ToUInt16(_baData, _curPos);

            int rd = flagDat & DMASK;
            // Clears DFLAG_RUN before this record's values are returned, so those values already
            // carry a flag without it.
            if (rd == FLAG_STOP)		//分析停止（９８４２２／０）
            {
                _curFlag &= unchecked((byte)~DFLAG_RUN);
                _curEvent = EnumCbmDataEvent.Stop;
            }
            else if (rd == FLAG_START)		//分析開始（９８４２２／０）
            {
                _curFlag |= DFLAG_RUN;
                _curRT = (flagDat & ~FLAG_START) * 100;
                dataEvent = EnumCbmDataEvent.Start;
                exit = true;
            }

            //圧力データ
            data = new double[MAX_STATUSLOG];
            // Pressures are stored in tenths of MPa: a raw 125 is 12.5 MPa, which is then
            // converted to the unit chosen through PressureUnit.
            data[INDEX_STLOG_APRESS]    = UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_APRESS) / 10d, EnumPressureUnit.Unit_MPa, _pressureUnit);
            data[INDEX_STLOG_BPRESS]    = UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_BPRESS) / 10d, EnumPressureUnit.Unit_MPa, _pressureUnit);
            data[INDEX_STLOG_CPRESS]    = UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_CPRESS) / 10d, EnumPressureUnit.Unit_MPa, _pressureUnit);
            data[INDEX_STLOG_DPRESS]    = UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_DPRESS) / 10d, EnumPressureUnit.Unit_MPa, _pressureUnit);
            //溶媒プレス以下データ
            {
                // These fields are stored in hundredths, so a raw 4000 becomes 40.00.
                data[INDEX_STLOG_OVENT]     = BitConverter.ToUInt16(_baData, _curPos + IDX_OVENT) / 100d;
                data[INDEX_STLOG_ROOMT]     = BitConverter.ToUInt16(_baData, _curPos + IDX_ROOMT) / 100d;
                data[INDEX_STLOG_SILT]      = BitConverter.ToUInt16(_baData, _curPos + IDX_SILT) / 100d;

                data[INDEX_STLOG_ACELLT] = BitConverter.ToUInt16(_baData, _curPos + IDX_ACELLT) / 100d;
                // A cell temperature above 500 (a raw value above 50000) is replaced by 0 instead
                // of being passed on.
                if(500d < data[INDEX_STLOG_ACELLT])
                {
                    data[INDEX_STLOG_ACELLT] = 0d;			//*MC1の初感を表示しない
                }

                data[INDEX_STLOG_BCELLT] = BitConverter.ToUInt16(_baData, _curPos + IDX_BCELLT) / 100d;
                if(500d < data[INDEX_STLOG_BCELLT])
                {
                    data[INDEX_STLOG_BCELLT] = 0d;			//*MC1の初感を表示しない
                }

                //Reserve = 0

                data[INDEX_STLOG_CHANGERT]  = BitConverter.ToUInt16(_baData, _curPos + IDX_CHANGERT) / 100d;
                data[INDEX_STLOG_MSILT]     = BitConverter.ToUInt16(_baData, _curPos + IDX_MSILT) / 100d;
                data[INDEX_STLOG_RSILT]     = BitConverter.ToUInt16(_baData, _curPos + IDX_RSILT) / 100d;

                // Degas pressures are always converted from tenths of MPa to bar, whatever
                // PressureUnit is set to.
                data[INDEX_STLOG_PDEGA] = UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_PDEGA) / 10d, EnumPressureUnit.Unit_MPa, EnumPressureUnit.Unit_bar);
                data[INDEX_STLOG_PDEGB] = UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_PDEGB) / 10d, EnumPressureUnit.Unit_MPa, EnumPressureUnit.Unit_bar);
                data[INDEX_STLOG_PDEGC] = UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_PDEGC) / 10d, EnumPressureUnit.Unit_MPa, EnumPressureUnit.Unit_bar);
                data[INDEX_STLOG_PDEGD] = UnitConverter.ConvertPressureUnitCbm(BitConverter.ToUInt16(_baData, _curPos + IDX_PDEGD) / 10d, EnumPressureUnit.Unit_MPa, EnumPressureUnit.Unit_bar);
                // Only the 80-byte layout carries the B, C and D oven temperatures; with 40-byte
                // records these slots stay 0.
                if(_stLogDataSize >= STLOG_DATASIZE_LV0)
                {
                    data[INDEX_STLOG_BOVENT]    = BitConverter.ToUInt16(_baData, _curPos + IDX_BOVENT) / 100d;
                    data[INDEX_STLOG_COVENT]    = BitConverter.ToUInt16(_baData, _curPos + IDX_COVENT) / 100d;
                    data[INDEX_STLOG_DOVENT]    = BitConverter.ToUInt16(_baData, _curPos + IDX_DOVENT) / 100d;
                }
            }

            // Every record, Start and Stop included, moves the position forward by exactly one
            // record length.
            _curPos += _stLogDataSize;

            if(exit)
            {
                // For a Start record, the values are kept for the next call and the out data is
                // cleared, so the caller sees only the event now.
                _curValue = data;
                data = null;
                return false;
            }

            // Ordinary records carry the run flag left by the last Start or Stop record; this
            // class sets no other flag bits.
            flag = _curFlag;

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
                // The start RT from the most recent Start record, or 0 after Reset.
                return _curRT;
            }
        }

        //======================================================================
        //概	要	サンプリング周期を取得する。／設定する
        //戻	値	サンプリング周期
        //======================================================================
        public int SamplingPeriod
        {
            get
            {
                // Not taken from the records: it is whatever the caller last set, and Reset,
                // including a change of Level, sets it to 0.
                return _period;
            }
            set
            {
                _period = value;
            }
        }

        //======================================================================
        //概	要	ログファイルレベルを設定する
        //戻	値	ログファイルレベル
        //======================================================================
        public int Level
        {
            set
            {
                // Any value of 0 or more selects 80-byte records, and a negative value selects
                // 40-byte ones. The Reset call discards the current block and any pending outputs.
                _lbuflvl = value;
                Reset();
            }
        }

        //======================================================================
        //概	要	圧力表示単位を取得／設定する。
        //戻	値	圧力表示単位
        //======================================================================
        public EnumPressureUnit PressureUnit
        {
            get
            {
                return _pressureUnit;
            }
            set
            {
                // Applies only to records decoded after the change; values already returned or
                // pending are not converted again.
                _pressureUnit = value;
            }
        }
    }
}
