/*
 * Decodes a binary status record of at least 80 bytes into read-only integer properties.
 * FromByteArray builds a new instance and SetByteArray refills an existing one. Both go through
 * ConvertFromByteArray, the only place the fields are written. When the buffer is null or fewer
 * than 80 bytes remain after index, nothing is assigned and no error is raised, so a new instance
 * keeps all zeros and a reused one keeps its previous values. Multi-byte values are read with
 * BitConverter in the running machine's byte order.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary class="PdaStatusPC_BELRARO" >
    /// Pdaステータスを表す。
    /// </ summary>
    public class PdaStatusPC_BELRARO
    {
        /// <summary>
        /// Minimum byte count required from index before any field is decoded. Reads stop at offset
        /// 61, so bytes 62 to 79 must be present but are not read.
        /// </summary>
        private const int BASIZE  = 80;

        /// <summary>
        /// Unsigned 16-bit words are widened into int here, so these fields hold 0 to 65535. Only
        /// the cell temperature and the leak current are read as signed and can be negative.
        /// </summary>
        private int _action;				// n2-0  : 装置稼働状況
        private int _caution;				// n3-0  : 測定状態
        private int _analStatus;			// n4-0  : 分析状態
        private int _lightStatus;			// n5-0  : 光源ランプ
        private int _errorFlag;				// n6-0  : エラー状態
        private int _errorCode;				// n7-0  : エラーコード
        private int _absDataNum;			// n8-0  : 測定済みデータ数
        private int _startStopFlag;			// n9-0  : 分析シーケンスの実行状態
        /// <summary>
        /// Read as a 32-bit unsigned value from offsets 16 to 19 and kept unsigned.
        /// </summary>
        private uint _retentionTime;		// a0-0  : リテンションタイム
        private int _execCommand;			// c0-0  : 未処理のスターター信号状態
        private int _eventIn;				// c1-0  : 未処理のイベント受信状態
        private int _cellTemp;				// d0-0  : フローセル温度
        private int _lampHouseTemp;			// d1-0  : 光源ハウス温度
        private int _polyHouseTemp;			// d2-0  : 高分子ハウス温度
        private int _leakCurrent;			// d3-0  : 光電管のリーク電流
        private int _calibMode;				// e0-0  : 波長キャリブレーションモード
        private int _calibStatus;			// e0-1  : 波長稼動状態
        private int _calibDone;				// e0-2  : 波長キャリブレーションで完了したセル数
        private int _calibTotal;			// e0-3  : 波長キャリブレーションの対象セル数
        private int _activeCellSlot;		// e1-0  : 動作中のセル番号
        /// <summary>
        /// The four outputs are signed 32-bit values packed back to back from offset 37, so they
        /// start on odd offsets: 37, 41, 45 and 49.
        /// </summary>
        private int _daOut1;				// e2-0  : エレメントNo.：4チャンネル
        private int _daOut2;                // e6-0
        private int _daOut3;                // e10-0
        private int _daOut4;                // e14-0
        private int _sleepMode;				// f0-0  : スリープモード状態
        private int _pcBatchInfo;			// f1-0  : 外部制御実行中
        private int _polyTargetTemp;        // f6-0  : 高分子ターゲット温度
		private int _statusLogNum;          // f11-0 : ステータスログ数

        /// <summary>
        /// The properties only expose values, which change solely when SetByteArray decodes a new
        /// record.
        /// </summary>
        public int Action => _action;
        public int Caution => _caution;
        public int AnalStatus => _analStatus;
        public int LightStatus => _lightStatus;
        public int ErrorFlag => _errorFlag;
        public int ErrorCode => _errorCode;
        public int AbsDataNum => _absDataNum;
        public int StartStopFlag => _startStopFlag;
        public uint RetentionTime => _retentionTime;
        public int ExecCommand => _execCommand;
        public int EventIn => _eventIn;
        public int CellTemp => _cellTemp;
        public int LampHouseTemp => _lampHouseTemp;
        public int PolyHouseTemp => _polyHouseTemp;
        public int LeakCurrent => _leakCurrent;
        public int CalibMode => _calibMode;
        public int CalibStatus => _calibStatus;
        public int CalibDone => _calibDone;
        public int CalibTotal => _calibTotal;
        public int ActiveCellSlot => _activeCellSlot; 
        public int DaOut1 => _daOut1;
        public int DaOut2 => _daOut2;
        public int DaOut3 => _daOut3;
        public int DaOut4 => _daOut4;
        public int SleepMode => _sleepMode;
        public int PCBatchInfo => _pcBatchInfo;
        public int PolyTargetTemp => _polyTargetTemp;
        public int StatusLogNum => _statusLogNum;

        /// <summary>
		/// バイト配列からステータスクラスを生成する
		/// </summary>
        public static PdaStatusPC_BELRARO FromByteArray(byte[] bytes, int index = 0)
        {
            var inst = new PdaStatusPC_BELRARO();
            ConvertFromByteArray(inst, bytes, index);

            return inst;
        }

        /// <summary>
        /// ステータスのバイナリデータを再度設定
		/// </summary>
        public void SetByteArray(byte[] bytes, int index = 0)
        {
            ConvertFromByteArray(this, bytes, index);
        }

        /// <summary>
        /// Index is the start of the record inside bytes, and every offset below is relative to it.
        /// </summary>
        private static void ConvertFromByteArray(PdaStatusPC_BELRARO obj, byte[] bytes, int index = 0)
        {
            int remainSize = 0;
            if (bytes != null)
            {
                // If index lies past the end of the array, the remainder is negative and fails the
                // size check, just as null does.
                remainSize = bytes.Length - index;
            }

            if (remainSize >= PdaStatusPC_BELRARO.BASIZE)
            {
                // Offsets 0 to 15 hold eight consecutive 16-bit words; for example, the error code
                // comes from the two bytes at index + 10 and index + 11.
                obj._action = BitConverter.ToUInt16(bytes, index);
                obj._caution = BitConverter.ToUInt16(bytes, index + 2);
                obj._analStatus = BitConverter.ToUInt16(bytes, index + 4);
                obj._lightStatus = BitConverter.ToUInt16(bytes, index + 6);
                obj._errorFlag = BitConverter.ToUInt16(bytes, index + 8);
                obj._errorCode = BitConverter.ToUInt16(bytes, index + 10);
                obj._absDataNum = BitConverter.ToUInt16(bytes, index + 12);
                obj._startStopFlag = BitConverter.ToUInt16(bytes, index + 14);
                obj._retentionTime = BitConverter.ToUInt32(bytes, index + 16);
                obj._execCommand = BitConverter.ToUInt16(bytes, index + 20);
                obj._eventIn = BitConverter.ToUInt16(bytes, index + 22);
                // This is a signed read, so a raw word of 0xFFFF yields -1 here, while the
                // unsigned reads around it would give 65535.
                obj._cellTemp = BitConverter.ToInt16(bytes, index + 24);
                obj._lampHouseTemp = BitConverter.ToUInt16(bytes, index + 26);
                obj._polyHouseTemp = BitConverter.ToUInt16(bytes, index + 28);
                obj._leakCurrent = BitConverter.ToInt16(bytes, index + 30);
                // Offsets 32 to 36 are single bytes, each giving 0 to 255.
                obj._calibMode =  bytes[index + 32];
                obj._calibStatus =  bytes[index + 33];
                obj._calibDone =  bytes[index + 34];
                obj._calibTotal =  bytes[index + 35];
                obj._activeCellSlot =  bytes[index + 36];
               
                obj._daOut1 = BitConverter.ToInt32(bytes, index + 37);
                obj._daOut2 = BitConverter.ToInt32(bytes, index + 41);
                obj._daOut3 = BitConverter.ToInt32(bytes, index + 45);
                obj._daOut4 = BitConverter.ToInt32(bytes, index + 49);
                obj._sleepMode =  bytes[index + 53];
                obj._pcBatchInfo =  bytes[index + 54];

                // Offset 55 is skipped, so this 32-bit value starts at 56 and the log count
                // follows at 60.
                obj._polyTargetTemp = BitConverter.ToInt32(bytes, index + 56);
                obj._statusLogNum = BitConverter.ToUInt16(bytes, index + 60);
            }
        }

    }
}
