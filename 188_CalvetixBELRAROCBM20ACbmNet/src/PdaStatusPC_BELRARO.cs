/*
 * Decodes the 80-byte PDA status record sent to the PC into read-only fields. The field comments
 * give each value's hexadecimal byte offset from index. The fields are packed without alignment
 * and mix 16-bit, 8-bit and 32-bit values. The last field ends at offset 0x3e, so the rest of the
 * 80 bytes is not read. Every field stays zero until FromByteArray or SetByteArray parses a long
 * enough buffer.
 */
using System;

#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.CbmNet {

    //
    // convert from PCS_LC(C#) Ver1.0^^[CbMExtension]#\CBM_Netlib\PdaStatusPC.cs  2014/08/20 Ver1.0
    //
    public class PdaStatusPC_BELRARO {
        /// <summary>
        /// Required length; the parser reads bytes 0x00 to 0x3d but needs all 80 to be present
        /// before it reads any.
        /// </summary>
        private const int BASIZE = 80;				// PdaStatusPCデータサイズ

        private int _action;                // 00 : アクション応答ステータス
        private int _caution;               // 02 : 注意応答ステータス
        private int _analStatus;            // 04 : 分析Status情報
        private int _lightStatus;           // 06 : 光量Status情報
        private int _errorFlag;             // 08 : ｴﾗｰﾌﾗｸﾞ
        private int _errorCode;             // 0a : ｴﾗｰｺｰﾄﾞ
        private int _absDataNum;            // 0c : 吸光度実ﾃﾞｰﾀ保存個数
        private int _startStopFlag;         // 0e : 分析開始/停止状態ﾌﾗｸﾞ
        /// <summary>
        /// The only unsigned 32-bit field; it spans 0x10 to 0x13.
        /// </summary>
        private uint _retentionTime;        // 10 : PDC+MINT対応で分析時間を保存
        private int _execCommand;           // 14 : /*KFP3206-0042*/ 
        private int _eventIn;               // 16 : 外部I/F直変時のEVENT信号状態を返す情報
        /// <summary>
        /// Cell temperature and leak current are decoded as signed 16-bit values, the other 16-bit
        /// fields as unsigned.
        /// </summary>
        private int _cellTemp;              // 18 : ｾﾙ温度
        private int _lampHouseTemp;         // 1a : 重水素ﾗﾝﾌﾟﾊｳｼﾞﾝｸﾞ温度(0.1℃単位)
        private int _polyHouseTemp;         // 1c : 分光器ﾊｳｼﾞﾝｸﾞ温度(0.1℃単位)
        private int _leakCurrent;           // 1e : ﾘｰｸｾﾝｻ電流
        /// <summary>
        /// The five calibration and cell-slot fields at 0x20 to 0x24 are one byte each.
        /// </summary>
        private int _calibMode;             // 20 : 校正実行状態
        private int _calibStatus;           // 21 : 校正ステータス
        private int _calibDone;             // 22 : 校正完了ﾃﾞｰﾀ数
        private int _calibTotal;            // 23 : 校正全体ﾃﾞｰﾀ数
        private int _activeCellSlot;        // 24 : 治具情報（使用中セル/CellSlot）
        /// <summary>
        /// The D/A values start at odd offsets; BitConverter reads at any offset, so no alignment
        /// is needed.
        /// </summary>
        private int _daOut1;                // 25 : D/A ﾎﾟｰﾄ1出力値
        private int _daOut2;                // 29 : D/A ﾎﾟｰﾄ2出力値
        private int _daOut3;                // 2d : D/A ﾎﾟｰﾄ3出力値
        private int _daOut4;                // 31 : D/A ﾎﾟｰﾄ4出力値
        private int _sleepMode;             // 35 : SLEEP 状態ﾒﾓﾘ/*KFP3206-0017*/
        /// <summary>
        /// Occupies one byte at 0x36; byte 0x37 is skipped.
        /// </summary>
        private int _pcBatchInfo;           // 36 : PCバッチ情報
        private int _polyTargetTemp;        // 38 : ﾎﾟﾘｸﾛｰﾑ(分光器)目標温度  KFP3206-0042
        private int _statusLogNum;          // 3c : ﾛｸﾞ情報表示数 JIRA No.1235

        // プロパティ
        public int Action {						// 00 : アクション応答ステータス
            get	{ return _action; }
        }
        public int Caution {					// 02 : 注意応答ステータス
            get	{ return _caution; }
        }
        public int AnalStatus {					// 04 : 分析Status情報
            get	{ return _analStatus; }
        }
        public int LightStatus {				// 06 : 光量Status情報
            get	{ return _lightStatus; }
        }
        public int ErrorFlag {					// 08 : ｴﾗｰﾌﾗｸﾞ
            get	{ return _errorFlag; }
        }
        public int ErrorCode {					// 0a : ｴﾗｰｺｰﾄﾞ
            get	{ return _errorCode; }
        }
        public int AbsDataNum {					// 0c : 吸光度実ﾃﾞｰﾀ保存個数
            get	{ return _absDataNum; }
        }
        public int StartStopFlag {				// 0e : 分析開始/停止状態ﾌﾗｸﾞ
            get	{ return _startStopFlag; }
        }
        public uint RetentionTime {				// 10 : PDC+MINT対応で分析時間を保存
            get	{ return _retentionTime; }
        }
        public int ExecCommand {				// 14 : /*KFP3206-0042*/ 
            get	{ return _execCommand; }
        }
        public int EventIn {					// 16 : 外部I/F直変時のEVENT信号状態を返す情報
            get	{ return _eventIn; }
        }
        public int CellTemp {					// 18 : ｾﾙ温度
            get	{ return _cellTemp; }
        }
        public int LampHouseTemp {
            get	{ return _lampHouseTemp; }
        }
        public int PolyHouseTemp {				// 1c : 分光器ﾊｳｼﾞﾝｸﾞ温度(0.1℃単位)
            get	{ return _polyHouseTemp; }
        }
        public int LeakCurrent {				// 1e : ﾘｰｸｾﾝｻ電流
            get	{ return _leakCurrent; }
        }
        public int CalibMode {					// 20 : 校正実行状態
            get	{ return _calibMode; }
        }
        public int CalibStatus {
            get	{ return _calibStatus; }
        }
        public int CalibDone {
            get	{ return _calibDone; }
        }
        public int CalibTotal {
            get	{ return _calibTotal; }
        }
        public int ActiveCellSlot {
            get	{ return _activeCellSlot; }
        }
        public int DaOut1 {
            get	{ return _daOut1; }
        }
        public int DaOut2 {
            get	{ return _daOut2; }
        }
        public int DaOut3 {
            get	{ return _daOut3; }
        }
        public int DaOut4 {
            get	{ return _daOut4; }
        }
        public int SleepMode {					// 35 : SLEEP 状態ﾒﾓﾘ/*KFP3206-0017*/
            get	{ return _sleepMode; }
        }
        public int PCBatchInfo {				// 36 : PCﾊﾞｯﾁ情報
            get	{ return _pcBatchInfo; }
        }
        public int PolyTargetTemp  {			// 38 : 分光器目標温度  KFP3206-0042
            get	{ return _polyTargetTemp; }
        }
        public int StatusLogNum {				// 3c : ﾛｸﾞ情報表示数 JIRA No.1235
            get	{ return _statusLogNum; }
        }

        // ｱｸｾｽ::バイト列からのコンストラクト
        public static PdaStatusPC_BELRARO FromByteArray(byte[] bytes, int index = 0) {
            // A null or short buffer yields an object with every field zero.
            PdaStatusPC_BELRARO ret = new PdaStatusPC_BELRARO();
            ConvertFromByteArray(ret, bytes, index);
            return ret;
        }

        // ｱｸｾｽ::バイト列からのデータ転送
        public void SetByteArray(byte[] bytes, int index = 0) {
            // Refreshes this instance in place; fields keep their previous values if fewer than 80
            // bytes follow index.
            ConvertFromByteArray(this, bytes, index);
        }

        /// <summary>
        /// Reads each field at a running offset i, advancing by its width, in the order and at the
        /// offsets listed in the field comments.
        /// </summary>
        private static void ConvertFromByteArray (PdaStatusPC_BELRARO obj, byte[] bytes, int index = 0) {
			var bLen = 0;
			if (bytes != null) { bLen = bytes.Length - index; }
            if (bLen >= BASIZE) {
           		int	i = index;
            	// 16-bit fields read with ToUInt16 fall in 0 to 65535, so a raw 0xFFFF becomes
            	// 65535, not -1.
            	obj._action = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	obj._caution = BitConverter.ToUInt16(bytes, i);
            	i += 2;
				obj._analStatus = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	obj._lightStatus = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	obj._errorFlag = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	obj._errorCode = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	obj._absDataNum = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	obj._startStopFlag = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	obj._retentionTime = BitConverter.ToUInt32(bytes, i);
            	i += 4;
            	obj._execCommand = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	obj._eventIn = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	// Read signed, so a raw 0xFFF6 becomes -10; the two housing temperatures that
            	// follow are read unsigned, so the same bytes would give 65526.
            	obj._cellTemp = BitConverter.ToInt16(bytes, i);		// 符号付き2バイトに変更 Ver.1.3
           		i += 2;
        		obj._lampHouseTemp = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	obj._polyHouseTemp = BitConverter.ToUInt16(bytes, i);
            	i += 2;
            	obj._leakCurrent = BitConverter.ToInt16(bytes, i);	// 符号付き2バイトに変更 Ver.1.3
            	i += 2;
            	// Single bytes, values 0 to 255.
            	obj._calibMode = bytes[i];
            	i += 1;
            	obj._calibStatus = bytes[i];
            	i += 1;
            	obj._calibDone = bytes[i];
            	i += 1;
            	obj._calibTotal = bytes[i];
            	i += 1;
            	obj._activeCellSlot = bytes[i];
            	i += 1;
            	// Signed 32-bit values at 0x25, 0x29, 0x2d and 0x31.
            	obj._daOut1 = BitConverter.ToInt32(bytes, i);
            	i += 4;
            	obj._daOut2 = BitConverter.ToInt32(bytes, i);
            	i += 4;
            	obj._daOut3 = BitConverter.ToInt32(bytes, i);
            	i += 4;
            	obj._daOut4 = BitConverter.ToInt32(bytes, i);
            	i += 4;
				obj._sleepMode = bytes[i];
				i += 1;
				obj._pcBatchInfo = bytes[i];
				// Advances past 0x36 and the skipped byte 0x37 to reach 0x38.
				i += 2;
				// Signed 32-bit value at 0x38.
				obj._polyTargetTemp = BitConverter.ToInt32(bytes, i);
				i += 4;
     			// Last field read, a 16-bit unsigned value at 0x3c; i is not advanced afterwards.
     			obj._statusLogNum = BitConverter.ToUInt16(bytes, i);
			}
		}
	}
}
#pragma warning restore 1591
