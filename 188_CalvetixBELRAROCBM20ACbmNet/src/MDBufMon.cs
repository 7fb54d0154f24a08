/*
 * Holds one MDBuf per monitored quantity and fills them from LMON records. A fixed map ties each
 * trace index to a position in the record. For every enabled trace, SetData reads a value with
 * GetR4 at that position and hands it to the trace's buffer. Traces start disabled and are
 * switched on one by one with EnableMDBuf. SetStart resets every buffer and sets its start flag,
 * then latches so later calls do nothing until SetEnd or Reset clears the latch.
 */
using System.Collections.Generic;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// モニタバッファ管理クラス
    /// </summary>
    public class MDBufMon
    {
        #region 定義

        public static readonly int INDEX_MONITOR_APRESS = 0;
        public static readonly int INDEX_MONITOR_BPRESS = 1;
        public static readonly int INDEX_MONITOR_CPRESS = 2;
        public static readonly int INDEX_MONITOR_OVENT = 3;
        public static readonly int INDEX_MONITOR_SILT = 4;
        public static readonly int INDEX_MONITOR_ROOMT = 5;
        public static readonly int INDEX_MONITOR_ACELLT = 6;
        public static readonly int INDEX_MONITOR_BCELLT = 7;
        public static readonly int INDEX_MONITOR_DPRESS = 8;
        public static readonly int INDEX_MONITOR_CHANGERT = 9;
        public static readonly int INDEX_MONITOR_MSILT = 10;
        public static readonly int INDEX_MONITOR_RSILT = 11;
        public static readonly int INDEX_MONITOR_PDEGA = 12;
        public static readonly int INDEX_MONITOR_PDEGB = 13;
        public static readonly int INDEX_MONITOR_PDEGC = 14;
        public static readonly int INDEX_MONITOR_PDEGD = 15;
        public static readonly int INDEX_MONITOR_BOVENT = 16;
        public static readonly int INDEX_MONITOR_COVENT = 17;
        public static readonly int INDEX_MONITOR_DOVENT = 18;
        public static readonly int INDEX_MONITOR_DET1_CH1 = 19;
        public static readonly int INDEX_MONITOR_DET1_CH2 = 20;
        public static readonly int INDEX_MONITOR_DET1_CH3 = 21;
        public static readonly int INDEX_MONITOR_DET1_CH4 = 22;
        public static readonly int INDEX_MONITOR_DET2_CH1 = 23;
        public static readonly int INDEX_MONITOR_DET2_CH2 = 24;
        public static readonly int INDEX_MONITOR_DET2_CH3 = 25;
        public static readonly int INDEX_MONITOR_DET2_CH4 = 26;
        public static readonly int INDEX_MONITOR_AD1 = 27;
        public static readonly int INDEX_MONITOR_AD2 = 28;
        #endregion

        #region テンプレートマップ
        /// <summary>
        /// Values are positions handed to LMON.GetR4, not trace indices. They do not follow trace
        /// order (DET2_CH3 at 1231 sits below DET1_CH1 at 1399), so each trace finds its position
        /// only through _indexMap.
        /// </summary>
        enum MDIndex
        {
            A_PRESS = 0,    /// <summary>キャピラリーガスAの圧力</summary>
            B_PRESS = 4,    /// <summary>キャピラリーガスBの圧力</summary>
            C_PRESS = 8,    /// <summary>キャピラリーガスCの圧力</summary>
            TEMP_M = 14,    ///<summary>カラムオーブン温度</summary>
            SIL_TEMP = 397,     /// <summary>InjectionポートTemperature</summary>
            CTO_ROOM = 401,     /// <summary>オーブン室内温度</summary>
            D_PRESS = 739,      /// <summary>Detector領域額装置のガス引き圧力</summary>
            A_DEGAS_PRESS = 831,      /// <summary>パージガス1圧力</summary>
            B_DEGAS_PRESS = 835,      /// <summary>パージガス2圧力</summary>
            C_DEGAS_PRESS = 839,      /// <summary>パージライン1圧力</summary>
            D_DEGAS_PRESS = 843,      /// <summary>パージライン2圧力</summary>
            CHANGER_TEMP = 880,      ///<summary>ChangerLine内部温度</summary>
            A_CELLT_MON = 978,      /// <summary>セルブロックに配置されている温度センサーの温度計測値</summary>
            B_CELLT_MON = 982,      /// <summary>セルブロックに配置されている温度センサーの温度計測値</summary>
            SIL_TEMP_M = 1185,     /// <summary>InjectionポートTemperature-1</summary>
            SIL_TEMP_R = 1189,     /// <summary>InjectionポートTemperature-2</summary>
            B_TEMP_M=1267,     ///<summary>カラムオーブンTemperature-3</summary>
            C_TEMP_M = 1271,     ///<summary>カラムオーブンTemperature-4</summary>
            D_TEMP_M = 1275,     ///<summary>カラムオーブンTemperature-5</summary>
            DET1_CH1 = 1399,   ///<summary>検出器1検出データ1</summary>
            DET1_CH2 = 1403,   ///<summary>検出器1検出データ2</summary>
            DET1_CH3 = 1423,   ///<summary>検出器1検出データ3</summary>
            DET1_CH4 = 1427,   ///<summary>検出器1検出データ4</summary>
            DET2_CH1 = 1407,   ///<summary>検出器2検出データ1</summary>
            DET2_CH2 = 1411,   ///<summary>検出器2検出データ2</summary>
            DET2_CH3 = 1231,   ///<summary>検出器2検出データ3</summary>
            DET2_CH4 = 1235,   ///<summary>検出器2検出データ4</summary>
            AD1 = 1415,   ///<summary>AD値(1ch)</summary>
            AD2 = 1419    ///<summary>AD値(2ch)</summary>
        }
        /// <summary>モニタ測定バッファに格納するデータ番号</summary>
        static readonly Dictionary<int, MDIndex> _indexMap = new Dictionary<int, MDIndex>(){
            {INDEX_MONITOR_APRESS,MDIndex.A_PRESS},
            {INDEX_MONITOR_BPRESS,MDIndex.B_PRESS},
            {INDEX_MONITOR_CPRESS,MDIndex.C_PRESS},
            {INDEX_MONITOR_OVENT,MDIndex.TEMP_M},
            {INDEX_MONITOR_SILT,MDIndex.SIL_TEMP},
            {INDEX_MONITOR_ROOMT,MDIndex.CTO_ROOM},
            {INDEX_MONITOR_ACELLT,MDIndex.A_CELLT_MON},
            {INDEX_MONITOR_BCELLT,MDIndex.B_CELLT_MON},
            {INDEX_MONITOR_DPRESS,MDIndex.D_PRESS},
            {INDEX_MONITOR_CHANGERT,MDIndex.CHANGER_TEMP},
            {INDEX_MONITOR_MSILT,MDIndex.SIL_TEMP_M},
            {INDEX_MONITOR_RSILT,MDIndex.SIL_TEMP_R},
            {INDEX_MONITOR_PDEGA,MDIndex.A_DEGAS_PRESS},
            {INDEX_MONITOR_PDEGB,MDIndex.B_DEGAS_PRESS},
            {INDEX_MONITOR_PDEGC,MDIndex.C_DEGAS_PRESS},
            {INDEX_MONITOR_PDEGD,MDIndex.D_DEGAS_PRESS},
            {INDEX_MONITOR_BOVENT,MDIndex.B_TEMP_M},
            {INDEX_MONITOR_COVENT,MDIndex.C_TEMP_M},
            {INDEX_MONITOR_DOVENT,MDIndex.D_TEMP_M},
            {INDEX_MONITOR_DET1_CH1,MDIndex.DET1_CH1},
            {INDEX_MONITOR_DET1_CH2,MDIndex.DET1_CH2},
            {INDEX_MONITOR_DET1_CH3,MDIndex.DET1_CH3},
            {INDEX_MONITOR_DET1_CH4,MDIndex.DET1_CH4},
            {INDEX_MONITOR_DET2_CH1,MDIndex.DET2_CH1},
            {INDEX_MONITOR_DET2_CH2,MDIndex.DET2_CH2},
            {INDEX_MONITOR_DET2_CH3,MDIndex.DET2_CH3},
            {INDEX_MONITOR_DET2_CH4,MDIndex.DET2_CH4},
            {INDEX_MONITOR_AD1,MDIndex.AD1},
            {INDEX_MONITOR_AD2,MDIndex.AD2}
        };
        /// <summary>
        /// Equals the 29 map entries and sizes both arrays and every loop. Static fields are
        /// initialised in textual order, so this must stay after _indexMap, or the map is still
        /// null here. _indexMap in turn must stay after the INDEX_MONITOR_ values: they are static
        /// readonly rather than const, so placed later they would all read as 0 and collide as
        /// duplicate keys.
        /// </summary>
        static readonly int MAX_MONITORTRACE = _indexMap.Count;
        #endregion

        #region パラメータ
        /// <summary>
        /// One buffer per trace index, created once in the constructor and reused. GetMDBuf hands
        /// out these same instances, so Reset and SetStart also act on buffers callers already
        /// hold.
        /// </summary>
        MDBuf[] _mdBufs;
        /// <summary>
        /// Per-trace switch checked by SetData; false for every trace until EnableMDBuf sets it.
        /// </summary>
        bool[] _useFlag;
        /// <summary>
        /// Latch that makes SetStart act once per run; cleared by SetEnd and by Reset.
        /// </summary>
        bool _startTrrigered;
        #endregion

        #region MDBufMonメソッド
        /// <summary>
        /// 内部変数の初期化
        /// </summary>
        public MDBufMon()
        {
            _startTrrigered = false;
            _mdBufs = new MDBuf[MAX_MONITORTRACE];
            _useFlag = new bool[MAX_MONITORTRACE];
            for (int i = 0; i < MAX_MONITORTRACE; i++)
            {
                _mdBufs[i] = new MDBuf();
                // Tags each buffer with its own position, so a buffer obtained through GetMDBuf
                // still carries its trace index.
                _mdBufs[i].TraceIndex = i;
                _useFlag[i] = false;
            }
        }
        /// <summary>
        /// 各モニタバッファの初期化
        /// </summary>
        public void Reset()
        {
            _startTrrigered = false;
            // Resets every buffer, enabled or not, but leaves _useFlag untouched, so enabled
            // traces stay enabled.
            foreach (MDBuf mdBuf in _mdBufs)
            {
                mdBuf.Reset();
            }
        }

        /// <summary>
        /// index is a trace index (0 to 28, the INDEX_MONITOR_ values); anything outside throws
        /// IndexOutOfRangeException. Passing false stops SetData from feeding the trace without
        /// clearing its buffer.
        /// </summary>
        public void EnableMDBuf(int index, bool bufUse = true)
        {
            _useFlag[index] = bufUse;
        }

        /// <summary>
        /// 内部バッファのポインタを返す
        /// </summary>
        /// <param name="index">トレース番号</param>
        public MDBuf GetMDBuf(int index)
        {
            // Same bounds as EnableMDBuf; returns the buffer held in the array, the one Reset and
            // SetStart act on.
            return _mdBufs[index];
        }

        /// <summary>
        /// Returns true when at least one enabled buffer's SetData returned true for this record.
        /// </summary>
        public bool SetData(LMON lmon)
        {
            bool setted = false;
            for (int i = 0; i < MAX_MONITORTRACE; i++)
            {
                // The && short-circuit means disabled traces never read from lmon. The loop does
                // not stop at the first true, so every enabled trace still receives its value.
                if (_useFlag[i] && _mdBufs[i].SetData(lmon.GetR4((int)_indexMap[i])))
                {
                    setted = true;
                }
            }
            return setted;
        }

        public void SetStart()
        {
            // Repeated SetStart calls within one run must not wipe data collected since the first
            // call.
            if (_startTrrigered)
            {
                return;
            }
            foreach (MDBuf mdBuf in _mdBufs)
            {
                // Each buffer is cleared before its start flag is set, so the flag is set on an
                // empty buffer; this is done for all buffers, enabled or not.
                mdBuf.Reset();
                mdBuf.SetStartFlag(true);
            }
            _startTrrigered = true;
        }

        public void SetEnd()
        {
            // Only clears the latch; buffers keep their data until the next SetStart or Reset
            // clears them.
            _startTrrigered = false;
        }
        #endregion
    }
}
