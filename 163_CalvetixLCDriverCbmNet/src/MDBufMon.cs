using System.Collections.Generic;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// End Event Monitorデータを所有
    /// </summary>
    public class MDBufMon
    {
        /// <summary>
        /// PUMP_A Press index
        /// </summary>
        public static readonly int INDEX_MONITOR_APRESS = 0;
        /// <summary>
        /// PUMP_B Press index
        /// </summary>
        public static readonly int INDEX_MONITOR_BPRESS = INDEX_MONITOR_APRESS + 1;
        /// <summary>
        /// PUMP_C Press index
        /// </summary>
        public static readonly int INDEX_MONITOR_CPRESS = INDEX_MONITOR_BPRESS + 1;
        /// <summary>
        /// Oven Temp index
        /// </summary>
        public static readonly int INDEX_MONITOR_OVENT = INDEX_MONITOR_CPRESS + 1;
        /// <summary>
        /// Silicon Temp index
        /// </summary>
        public static readonly int INDEX_MONITOR_SILT = INDEX_MONITOR_OVENT + 1;
        /// <summary>
        /// CTO Room Temp index
        /// </summary>
        public static readonly int INDEX_MONITOR_ROOMT = INDEX_MONITOR_SILT + 1;
        
        /// <summary>
        /// Monitor - PUMP_A CELL Temp index
        /// </summary>
        public static readonly int INDEX_MONITOR_ACELLT = INDEX_MONITOR_ROOMT + 1;
        /// <summary>
        /// Monitor - PUMP_B CELL Temp index
        /// </summary>
        public static readonly int INDEX_MONITOR_BCELLT = INDEX_MONITOR_ACELLT + 1;
        /// <summary>
        /// Monitor - PumpD Press index
        /// </summary>
        public static readonly int INDEX_MONITOR_DPRESS = INDEX_MONITOR_BCELLT + 1;
        /// <summary>
        /// Monitor - Changer Temp index
        /// </summary>
        public static readonly int INDEX_MONITOR_CHANGERT = INDEX_MONITOR_DPRESS + 1;
        /// <summary>
        /// Monitor - SIL Monitor Temp index
        /// </summary>
        public static readonly int INDEX_MONITOR_MSILT = INDEX_MONITOR_CHANGERT + 1;
        /// <summary>
        /// Monitor - SIL Reference Temp index
        /// </summary>
        public static readonly int INDEX_MONITOR_RSILT = INDEX_MONITOR_MSILT + 1;
        /// <summary>
        /// Monitor - PumpA Degassing Press index
        /// </summary>
        public static readonly int INDEX_MONITOR_PDEGA = INDEX_MONITOR_RSILT + 1;
        /// <summary>
        /// Monitor - PumpB Degassing Press index
        /// </summary>
        public static readonly int INDEX_MONITOR_PDEGB = INDEX_MONITOR_PDEGA + 1;
        /// <summary>
        /// Monitor - PumpC Degassing Press index
        /// </summary>
        public static readonly int INDEX_MONITOR_PDEGC = INDEX_MONITOR_PDEGB + 1;
        /// <summary>
        /// Monitor - PumpD Degassing Press index
        /// </summary>
        public static readonly int INDEX_MONITOR_PDEGD = INDEX_MONITOR_PDEGC + 1;
        
        /// <summary>
        /// Monitor - B Oven Temp index
        /// </summary>
        public static readonly int INDEX_MONITOR_BOVENT = INDEX_MONITOR_PDEGD + 1;
        /// <summary>
        /// Monitor - C Oven Temp index
        /// </summary>
        public static readonly int INDEX_MONITOR_COVENT = INDEX_MONITOR_BOVENT + 1;
        /// <summary>
        /// Monitor - D Oven Temp index
        /// </summary>
        public static readonly int INDEX_MONITOR_DOVENT = INDEX_MONITOR_COVENT + 1;
        
        /// <summary>
        /// Monitor - Detector1 Ch1
        /// </summary>
        public static readonly int INDEX_MONITOR_DET1_CH1 = INDEX_MONITOR_DOVENT + 1;
        /// <summary>
        /// Monitor - Detector1 Ch2
        /// </summary>
        public static readonly int INDEX_MONITOR_DET1_CH2 = INDEX_MONITOR_DET1_CH1 + 1;
        /// <summary>
        /// Monitor - Detector1 Ch3
        /// </summary>
        public static readonly int INDEX_MONITOR_DET1_CH3 = INDEX_MONITOR_DET1_CH2 + 1;
        /// <summary>
        /// Monitor - Detector1 Ch4
        /// </summary>
        public static readonly int INDEX_MONITOR_DET1_CH4 = INDEX_MONITOR_DET1_CH3 + 1;
        /// <summary>
        /// Monitor - Detector2 Ch1
        /// </summary>
        public static readonly int INDEX_MONITOR_DET2_CH1 = INDEX_MONITOR_DET1_CH4 + 1;
        /// <summary>
        /// Monitor - Detector2 Ch2
        /// </summary>
        public static readonly int INDEX_MONITOR_DET2_CH2 = INDEX_MONITOR_DET2_CH1 + 1;
        /// <summary>
        /// Monitor - Detector2 Ch3
        /// </summary>
        public static readonly int INDEX_MONITOR_DET2_CH3 = INDEX_MONITOR_DET2_CH2 + 1;
        /// <summary>
        /// Monitor - Detector2 Ch4
        /// </summary>
        public static readonly int INDEX_MONITOR_DET2_CH4 = INDEX_MONITOR_DET2_CH3 + 1;
        /// <summary>
        /// Monitor - AD1
        /// </summary>
        public static readonly int INDEX_MONITOR_AD1 = INDEX_MONITOR_DET2_CH4 + 1;
        /// <summary>
        /// Monitor - AD2
        /// </summary>
        public static readonly int INDEX_MONITOR_AD2 = INDEX_MONITOR_AD1 + 1;

        /// <summary>
        /// End Event Monitorデータ TRACEに対応するLMONの変数インデックス
        /// </summary>
        enum MDIndex
        {
            /// <summary>
            /// Each value is a variable index into LMON, read with GetR4; the gaps between them
            /// follow that layout, not this enum's order.
            /// </summary>
            A_PRESS = 0x0000, // (R4 )
            B_PRESS = 0x0004, // (R4 )
            C_PRESS = 0x0008, // (R4 )
            TEMP_M  = 0x000E, // (R4 )
            SIL_TEMP  = 0x018D, // (R4 )
            CTO_ROOM  = 0x0191, // (R4 )
            D_PRESS   = 0x02E3, // (R4 )
            A_DEGAS_PRESS  = 0x033F, // (R4 )
            B_DEGAS_PRESS  = 0x0343,
            C_DEGAS_PRESS  = 0x0347,
            D_DEGAS_PRESS  = 0x034B,
            CHANGER_TEMP   = 0x0370, // (R4 )
            A_CELLT_MON    = 0x03D2, // (R4 )
            B_CELLT_MON    = 0x03D6, // (R4 )
            SIL_TEMP_M     = 0x04A1, // (R4 )
            SIL_TEMP_R     = 0x04A5, // (R4 )
            B_TEMP_M       = 0x04F3, // (R4 )
            C_TEMP_M       = 0x04F7, // (R4 )
            D_TEMP_M       = 0x04FB, // (R4 )
            DET1_CH1       = 0x0577, // (R4 )
            DET1_CH2       = 0x057B, // (R4 )
            DET2_CH1       = 0x057F, // (R4 )
            DET2_CH2       = 0x0583, // (R4 )
            DET1_CH3       = 0x058F, // (R4 )
            DET1_CH4       = 0x0593, // (R4 )
            DET2_CH3       = 0x0597, // (R4 )
            DET2_CH4       = 0x059B, // (R4 )
            /// <summary>
            /// AD1 and AD2 sit between the DET2_CH2 and DET1_CH3 indices, so the enum is not sorted
            /// by value; do not renumber them by position.
            /// </summary>
            AD1            = 0x0587, // (R4 )
            AD2            = 0x058B, // (R4 )
        }

        /// <summary>
        /// One MDBuf per trace index, sized from _indexMap, so adding a monitor index needs a
        /// matching map entry or SetData will throw on the lookup.
        /// </summary>
        private MDBuf[] _mdBufs;
        /// <summary>
        /// Only traces flagged here are fed by SetData; all flags start false, so nothing is
        /// buffered until EnableMDBuf is called.
        /// </summary>
        private bool[] _useFlag;
        /// <summary>
        /// Guards SetStart so a repeated start does not reset buffers that are already collecting.
        /// </summary>
        private bool _startTrrigered;

        // MDBufのTraceインデックスとLMONの変数インデックスの対応
        private static readonly Dictionary<int, MDIndex> _indexMap = new Dictionary<int, MDIndex>()
		{
            {INDEX_MONITOR_APRESS, MDIndex.A_PRESS    },
            {INDEX_MONITOR_BPRESS,  MDIndex.B_PRESS    },
            {INDEX_MONITOR_CPRESS,MDIndex.C_PRESS},
            {INDEX_MONITOR_OVENT,MDIndex.TEMP_M    },
            {INDEX_MONITOR_SILT, MDIndex.SIL_TEMP},
            {INDEX_MONITOR_ROOMT , MDIndex.CTO_ROOM},
            {INDEX_MONITOR_ACELLT , MDIndex.A_CELLT_MON},
            {INDEX_MONITOR_BCELLT , MDIndex.B_CELLT_MON},
            {INDEX_MONITOR_DPRESS , MDIndex.D_PRESS},
            {INDEX_MONITOR_CHANGERT , MDIndex.CHANGER_TEMP},
            {INDEX_MONITOR_MSILT , MDIndex.SIL_TEMP_M},
            {INDEX_MONITOR_RSILT , MDIndex.SIL_TEMP_R},

            {INDEX_MONITOR_PDEGA , MDIndex.A_DEGAS_PRESS},
            {INDEX_MONITOR_PDEGB , MDIndex.B_DEGAS_PRESS},
            {INDEX_MONITOR_PDEGC , MDIndex.C_DEGAS_PRESS},
            {INDEX_MONITOR_PDEGD , MDIndex.D_DEGAS_PRESS},
            {INDEX_MONITOR_BOVENT , MDIndex.B_TEMP_M},
            {INDEX_MONITOR_COVENT , MDIndex.C_TEMP_M},
            {INDEX_MONITOR_DOVENT , MDIndex.D_TEMP_M},

            {INDEX_MONITOR_DET1_CH1 , MDIndex.DET1_CH1},
            {INDEX_MONITOR_DET1_CH2 , MDIndex.DET1_CH2},
            {INDEX_MONITOR_DET1_CH3 , MDIndex.DET1_CH3},
            {INDEX_MONITOR_DET1_CH4 , MDIndex.DET1_CH4},

            {INDEX_MONITOR_DET2_CH1 , MDIndex.DET2_CH1},
            {INDEX_MONITOR_DET2_CH2 , MDIndex.DET2_CH2},
            {INDEX_MONITOR_DET2_CH3 , MDIndex.DET2_CH3},
            {INDEX_MONITOR_DET2_CH4 , MDIndex.DET2_CH4},
            {INDEX_MONITOR_AD1 , MDIndex.AD1},
            {INDEX_MONITOR_AD2 , MDIndex.AD2}
        };
        /// MDBuf個数
        private static readonly int MAX_MONITORTRACE = _indexMap.Count;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MDBufMon()
        {
            _startTrrigered = false;
            // MAX_MONITORTRACE is the map's entry count, which works only while the INDEX_MONITOR_
            // constants stay contiguous from 0.
            _mdBufs = new MDBuf[MAX_MONITORTRACE];
            _useFlag = new bool[MAX_MONITORTRACE];
            for (int i = 0; i < MAX_MONITORTRACE; i++)
            {
                _mdBufs[i] = new MDBuf();
                // Each buffer carries its own position so consumers can tell which trace it holds.
                _mdBufs[i].TraceIndex = i;
                _useFlag[i] = false;
            }
        }

        /// <summary>
        /// リセット
        /// </summary>
        public void Reset()
        {
            // Clearing the trigger here lets the next SetStart reset and mark the buffers again.
            _startTrrigered = false;
            foreach (MDBuf mdBuf in _mdBufs)
            {
                mdBuf.Reset();
            }
        }

        /// <summary>
        /// データバッファの使用設定
        /// </summary>
        /// <param name = "index" > バッファインデックス</param>
        /// <param name = "bufUse" > バッファを使う時はtrue，使わない時はfalse</param>
        public void EnableMDBuf(int index, bool bufUse = true)
        {
            // An index outside 0 to MAX_MONITORTRACE - 1 throws IndexOutOfRangeException; there is
            // no range check.
            _useFlag[index] = bufUse;
        }

        /// <summary>
        /// データバッファを返す
        /// </summary>
        /// <param name = "index" > バッファインデックス</param>
        public MDBuf GetMDBuf(int index)
        {
            return _mdBufs[index];
        }

        /// <summary>
        /// LMONからデータを読み込む
        /// </summary>
        /// <returns > なんかデータがバッファされたらtrue，そうでなければfalse</returns>
        public bool SetData(LMON lmon)
        {
            // True if any enabled buffer's SetData returned true; every enabled buffer is still
            // fed even after one returns true.
            bool ret = false;
            for (int i = 0; i < MAX_MONITORTRACE; i++)
            {
                // The flag is tested first, so disabled traces never read from lmon.
                if (_useFlag[i] && _mdBufs[i].SetData(lmon.GetR4((int) _indexMap[i])))
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// バッファ取得スタート
        /// </summary>
        public void SetStart()
        {
            // Ignored while already started; only SetEnd or Reset rearms it.
            if (_startTrrigered)
            {
                return;
            }
            foreach (MDBuf mdBuf in _mdBufs)
            {
                // Reset runs before SetStartFlag so the start index is taken on an empty buffer
                // and is 0.
                mdBuf.Reset();
                mdBuf.SetStartFlag(true);
            }
            _startTrrigered = true;
        }

        /// <summary>
        /// バッファ取得の終了
        /// </summary>
        public void SetEnd()
        {
            // Only the trigger is cleared; buffered data stays until read or reset.
            _startTrrigered = false;
        }
    }
}
