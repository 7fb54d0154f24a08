/*
 * Decodes a 68-byte status block into read-only Int32 properties. FromByteArray and SetByteArray
 * both call ConvertFromByteArray, which reads nothing unless at least 68 bytes remain from index.
 * Fields sit at fixed offsets with gaps: bytes 4 to 15, 20 to 31, 52 to 63 and 67 are never read.
 * Every two-byte field except the cell temperature is read unsigned, so those values fall in
 * 0..65535.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// [PdaStatusPC（M20A用）]ステータス情報
    /// </summary>
    public class PdaStatusPC_M20A
    {
        /// <summary>
        /// The minimum input length from index. The last byte read is at offset 66.
        /// </summary>
        private const int BASIZE = 68;

        /// <summary>
        /// All fields are zero until a parse succeeds.
        /// </summary>
        private Int32 _errorCode;
        private Int32 _absDataNum;
        /// <summary>
        /// The only four-byte field, read unsigned from offset 16.
        /// </summary>
        private UInt32 _retentionTime;
        private Int32 _startStopFlag;
        private Int32 _execCommand1;
        private Int32 _execCommand2;
        private Int32 _execCommand3;
        private Int32 _execCommand4;
        private Int32 _eventIn;
        private Int32 _analStatus;
        private Int32 _cellTemp;
        private Int32 _pdaTemp;
        private Int32 _leakCurrent;
        private Int32 _lampHouseTemp;
        private Int32 _optStatus;

        #region プロパティ
        /// <summary>
        /// エラーコード
        /// </summary>
        public Int32 ErrorCode
        {
            get { return _errorCode; }
        }

        /// <summary>
        /// 吸光度データ個数
        /// </summary>
        /// <remarks>0:データ10Hz（10/6Hz）（通常送信） / 5115:データ120Hz（10/6Hz）（高速送信）</remarks>
        public Int32 AbsDataNum
        {
            get { return _absDataNum; }
        }

        /// <summary>
        /// RetentionTime
        /// </summary>
        /// <remarks>リテンションタイム（読み込み専用）</remarks>
        public UInt32 RetentionTime
        {
            get { return _retentionTime; }
        }

        /// <summary>
        /// The raw two-byte value from offset 32.
        /// </summary>
        public Int32 StartStopFlag
        {
            get { return _startStopFlag; }
        }

        /// <summary>
        /// ExecCommand1 to ExecCommand4 come from consecutive two-byte slots at offsets 34, 36, 38
        /// and 40.
        /// </summary>
        public Int32 ExecCommand1
        {
            get { return _execCommand1; }
        }

        public Int32 ExecCommand2
        {
            get { return _execCommand2; }
        }

        public Int32 ExecCommand3
        {
            get { return _execCommand3; }
        }

        public Int32 ExecCommand4
        {
            get { return _execCommand4; }
        }

        /// <summary>
        /// The raw two-byte value from offset 42.
        /// </summary>
        public Int32 EventIn
        {
            get { return _eventIn; }
        }

        /// <summary>
        /// The raw two-byte value from offset 44.
        /// </summary>
        public Int32 AnalStatus
        {
            get { return _analStatus; }
        }

        /// <summary>
        /// 双曲魔セル温度
        /// </summary>
        public Int32 CellTemp
        {
            // Read as signed Int16, so it can be negative: the bytes for 0xFFF6 give -10.
            get { return _cellTemp; }
        }

        /// <summary>
        /// PDA温度
        /// </summary>
        public Int32 PdaTemp
        {
            get { return _pdaTemp; }
        }

        /// <summary>
        /// リーク電流
        /// </summary>
        public Int32 LeakCurrent
        {
            get { return _leakCurrent; }
        }

        /// <summary>
        /// ランプハウス温度
        /// </summary>
        public Int32 LampHouseTemp
        {
            get { return _lampHouseTemp; }
        }

        /// <summary>
        /// E/Eポートの状況
        /// </summary>
        public Int32 OptStatus
        {
            // A single byte from offset 66, in the range 0..255.
            get { return _optStatus; }
        }

        #endregion プロパティ

        #region バイト配列変換
        /// <summary>
        /// バイト配列からインスタンスを生成
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位置</param>
        public static PdaStatusPC_M20A FromByteArray(byte[] bytes, int index = 0)
        {
            // With null or short input, every property of the result is 0.
            PdaStatusPC_M20A ret = new PdaStatusPC_M20A();
            ConvertFromByteArray(ret, bytes, index);
            return ret;
        }

        /// <summary>
        /// バイト配列からインスタンスのセット
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位位置</param>
        /// <remarks>
        /// 走査状態PC（M20A）を、バイト配列からセットする
        /// </remarks>
        public void SetByteArray(byte[] bytes, int index = 0)
        {
            // With short input, the values from the previous successful parse remain.
            ConvertFromByteArray(this, bytes, index);
        }
        #endregion バイト配列変換

        /// <summary>
        /// バイト配列からインスタンスを生成
        /// </summary>
        /// <param name="obj">データを格納するインスタンス</param>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位置</param>
        private static void ConvertFromByteArray(PdaStatusPC_M20A obj, byte[] bytes, int index = 0)
        {
            int len = 0;
            if (bytes != null)
            {
                len = bytes.Length - index;
            }
            // All or nothing: a block shorter than 68 bytes changes no field.
            if (len >= BASIZE)
            {   // 68バイト配列
                // Read unsigned and widened to Int32, so this value is never negative.
                obj._errorCode = BitConverter.ToUInt16(bytes, index + 0);
                obj._absDataNum = BitConverter.ToUInt16(bytes, index + 2);
                // Offsets 4 to 15 are skipped before this field.
                obj._retentionTime = BitConverter.ToUInt32(bytes, index + 16);
                obj._startStopFlag = BitConverter.ToUInt16(bytes, index + 32);
                obj._execCommand1 = BitConverter.ToUInt16(bytes, index + 34);
                obj._execCommand2 = BitConverter.ToUInt16(bytes, index + 36);
                obj._execCommand3 = BitConverter.ToUInt16(bytes, index + 38);
                obj._execCommand4 = BitConverter.ToUInt16(bytes, index + 40);
                obj._eventIn = BitConverter.ToUInt16(bytes, index + 42);
                obj._analStatus = BitConverter.ToUInt16(bytes, index + 44);
                // The one signed two-byte read in the block.
                obj._cellTemp = BitConverter.ToInt16(bytes, index + 46);
                obj._pdaTemp = BitConverter.ToUInt16(bytes, index + 48);
                obj._leakCurrent = BitConverter.ToUInt16(bytes, index + 50);
                // Offsets 52 to 63 are skipped before this field.
                obj._lampHouseTemp = BitConverter.ToUInt16(bytes, index + 64);
                // Byte 67 is not read.
                obj._optStatus = bytes[index + 66];
            }
        }
    }
}
