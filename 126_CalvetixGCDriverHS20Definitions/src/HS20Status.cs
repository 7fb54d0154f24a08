/*
 * Builds a snapshot of the HS-20's hardware and batch state from two raw byte arrays sent by the
 * device. FromBytes first decodes the hardware block: instrument type fields, three heater units,
 * two six-port valves, three solenoid valves, pressure and counters. It then decodes the batch
 * block, where the run status is read first because its CurrentTime is passed to every holder,
 * transport and injector status parse. Last, the injector's vial is merged into the oven-holder
 * list, so that list also shows the vial being injected. GetCurrentVialNo later searches that
 * merged list, and HS20HeaterStatus decodes each heater block from its start offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.HS20Definitions
{
    /// <summary>
    /// HS-20の装置から通知された現在の動作状態をクラス化したものです。
    /// </summary>
    public class HS20Status
    {
        /// <summary>
        /// HS-20の装置名の取得・設定を行います。
        /// </summary>
        public HS20InstType InstType { get; set; }
        /// <summary>
        /// HS-20の応用周波数の取得・設定を行います。
        /// </summary>
        public HS20PowerType PowerType { get; set; }
        /// <summary>
        /// HS-20の長バイアル・ユニットの取得・設定を行います。
        /// </summary>
        public HS20TransferType TransferType { get; set; }
        /// <summary>
        /// HS-20の長バイアル・ユニット内のバルブの種別の取得・設定を行います。
        /// </summary>
        public HS20ValveType ValveType { get; set; }
        /// <summary>
        /// HS-20のバイアル・オーブンのヒータの状態の取得・設定を行います。
        /// </summary>
        public HS20HeaterStatus OvenHeaterStatus { get; set; }
        /// <summary>
        /// HS-20の長バイアルユニット内のバルブユニットのヒータの状態の取得・設定を行います。
        /// </summary>
        public HS20HeaterStatus ValveHeaterStatus { get; set; }
        /// <summary>
        /// HS-20の長バイアルユニット内のトランスファーラインのヒータの状態の取得・設定を行います。
        /// </summary>
        public HS20HeaterStatus TransferHeaterStatus { get; set; }
        /// <summary>
        /// HS-20のトラップ管の内部温度の状態の取得・設定を行います。
        /// </summary>
        public HS20TrapTempControlStatus TrapTempControlStatus { get; set; }
        /// <summary>
        /// HS-20の6方バルブ1の位置の取得・設定を行います。
        /// </summary>
        public SixValvePosition V1Position { get; set; }
        /// <summary>
        /// HS-20の6方バルブ2の位置の取得・設定を行います。
        /// </summary>
        public SixValvePosition V2Position { get; set; }
        /// <summary>
        /// HS-20の電磁弁1の位置の取得・設定を行います。
        /// </summary>
        public SVPosition SV1Position { get; set; }
        /// <summary>
        /// HS-20の電磁弁2の位置の取得・設定を行います。
        /// </summary>
        public SVPosition SV2Position { get; set; }
        /// <summary>
        /// HS-20の電磁弁3の位置の取得・設定を行います。
        /// </summary>
        public SVPosition SV3Position { get; set; }
        /// <summary>
        /// HS-20の加圧ガスの圧力情報の取得・設定を行います。
        /// </summary>
        public uint Pressure { get; set; }
        /// <summary>
        /// HS-20のカウンタ情報の取得・設定を行います。
        /// </summary>
        public HS20CounterStatus CounterStatus { get; set; }

        /// <summary>
        /// バッチの動作状態の取得・設定を行います。
        /// </summary>
        public HS20BatchRunStatus BatchRunStatus { get; set; }
        /// <summary>
        /// バイアル・オーブン内の各ホルダの動作状態の取得・設定を行います。
        /// </summary>
        public List<HS20BatchActionStatus> OvenHolderStatus { get; set; }
        /// <summary>
        /// キャリア部の動作状態の取得・設定を行います。
        /// </summary>
        public HS20BatchActionStatus TransportStatus { get; set; }
        /// <summary>
        /// インジェクタ部の動作状態の取得・設定を行います。
        /// </summary>
        public HS20BatchActionStatus InjectorStatus { get; set; }
        /// <summary>
        /// 本クラスのインスタンスを初期化します。
        /// </summary>
        public HS20Status()
        {
            // Every sub-status is created up front because FromBytes fills these objects in place
            // through their own FromBytes methods instead of assigning new ones.
            this.OvenHeaterStatus = new HS20HeaterStatus();
            this.ValveHeaterStatus = new HS20HeaterStatus();
            this.TransferHeaterStatus = new HS20HeaterStatus();
            this.TrapTempControlStatus = new HS20TrapTempControlStatus();
            this.CounterStatus = new HS20CounterStatus();

            this.BatchRunStatus = new HS20BatchRunStatus();
            // Capacity is 12 before the loop, so the loop adds exactly 12 holders. This matches
            // the 12 32-byte holder blocks that FromBytes parses.
            this.OvenHolderStatus = new List<HS20BatchActionStatus>(12);
            for (int i = 0; i < OvenHolderStatus.Capacity; i++)
            {
                OvenHolderStatus.Add(new HS20BatchActionStatus());
            }
            this.TransportStatus = new HS20BatchActionStatus();
            this.InjectorStatus = new HS20BatchActionStatus();
        }
        /// <summary>
        /// 現在処理中のバイアル番号を与える
        /// </summary>
        /// <returns></returns>
        public int GetCurrentVialNo()
        {
            // The list has a public setter and can be replaced with null, which gives 0 here
            // rather than an exception.
            if (this.OvenHolderStatus == null)
            {
                return 0;
            }
            // Returns the first holder in list order that has both a batch row and a vial number.
            // If no holder qualifies, the result is 0, the same value as "no vial".
            var athStatus = this.OvenHolderStatus.FirstOrDefault(one => (one.BatchLineNumber != 0) && (one.VialNumber != 0));
            if (athStatus == null)
            {
                return 0;
            }
            return athStatus.VialNumber;
        }
        /// <summary>
        /// バイナリデータから本クラスのインスタンスを生成します。
        /// </summary>
        /// <param name="instStatus">バイナリデータ上から取得した装置動作状態を与えます</param>
        /// <param name="batchStatus">512byteのバイナリデータ上から取得したバッチ実行状態を与えます</param>
        /// <returns>本クラスのインスタンス</returns>
        public static HS20Status FromBytes(byte[] instStatus, byte[] batchStatus)
        {
            HS20Status results = new HS20Status();
            int startPosition = 0;
            UInt16 tmpValue = 0;

            // 装置名称
            startPosition = 0;
            // The first four fields are 2-byte values at offsets 0, 2, 4 and 6. Enum.ToObject does
            // not check that a value is defined, so an unknown code becomes an unnamed enum value
            // instead of throwing.
            tmpValue = BitConverter.ToUInt16(instStatus, startPosition);
            results.InstType = (HS20InstType)Enum.ToObject(typeof(HS20InstType), tmpValue);
            // 応用周波数
            startPosition = 2;
            tmpValue = BitConverter.ToUInt16(instStatus, startPosition);
            results.PowerType = (HS20PowerType)Enum.ToObject(typeof(HS20PowerType), tmpValue);
            // 長バイアルユニット
            startPosition = 4;
            tmpValue = BitConverter.ToUInt16(instStatus, startPosition);
            results.TransferType = (HS20TransferType)Enum.ToObject(typeof(HS20TransferType), tmpValue);
            // 長バイアルユニット内のバルブの種別
            startPosition = 6;
            tmpValue = BitConverter.ToUInt16(instStatus, startPosition);
            results.ValveType = (HS20ValveType)Enum.ToObject(typeof(HS20ValveType), tmpValue);
            // バイアル・オーブン
            startPosition = 548;
            // Heater blocks are 24 bytes apart (548, 572, 596). Each is read from its start plus
            // 8, 12 and 18, so the reads shown here need instStatus to be at least 616 bytes long,
            // or BitConverter throws.
            results.OvenHeaterStatus.FromBytes(instStatus, startPosition);

            // 長バイアルユニット内のバルブユニット
            startPosition = 572;
            results.ValveHeaterStatus.FromBytes(instStatus, startPosition);

            // 長バイアルユニット内のトランスファーライン
            startPosition = 596;
            results.TransferHeaterStatus.FromBytes(instStatus, startPosition);

            // トラップ管
            results.TrapTempControlStatus.FromBytes(instStatus);
            // 6方バルブ1の位置
            startPosition = 388;
            // The valve blocks start at 388 and 424, 36 bytes apart. SixValvePositionFromBytes
            // adds 12 to each start, so it reads offsets 400 and 436.
            results.V1Position = SixValvePositionFromBytes(instStatus, startPosition);
            // 6方バルブ2の位置
            startPosition = 424;
            results.V2Position = SixValvePositionFromBytes(instStatus, startPosition);

            // 電磁弁1の位置
            startPosition = 460;
            // The solenoid blocks are 16 bytes apart. With the +4 added in SVPositionFromBytes,
            // the positions are read at 464, 480 and 496.
            results.SV1Position = SVPositionFromBytes(instStatus, startPosition);
            // 電磁弁2の位置
            startPosition = 476;
            results.SV2Position = SVPositionFromBytes(instStatus, startPosition);
            // 電磁弁3の位置
            startPosition = 492;
            results.SV3Position = SVPositionFromBytes(instStatus, startPosition);
            // 圧力センサの測定値
            startPosition = 100;
            // The pressure is kept as the raw 4-byte integer at offset 100, with no scaling.
            results.Pressure = BitConverter.ToUInt32(instStatus, startPosition);
            // カウンタ
            results.CounterStatus.FromBytes(instStatus);

            // The run status must be parsed before the loop because each action-status parse takes
            // its CurrentTime.
            results.BatchRunStatus.FromBytes(batchStatus);
            HS20BatchActionStatus tmpBatchActionStatus = null;
            startPosition = 64;
            for (int i = 0; i < 12; i++)
            {
                tmpBatchActionStatus = results.OvenHolderStatus[i];
                // Holder i starts at 64 + 32*i: holder 0 at 64 and holder 11 at 416, ending at
                // 447. That fills the space up to the transport block at 448.
                startPosition = 64 + (i * 32);
                tmpBatchActionStatus.FromBytes(batchStatus, startPosition, results.BatchRunStatus.CurrentTime);
            }
            startPosition = 448;
            results.TransportStatus.FromBytes(batchStatus, startPosition, results.BatchRunStatus.CurrentTime);
            startPosition = 480;
            // The injector block at 480 spans bytes 480-511, the end of the 512-byte batch block.
            results.InjectorStatus.FromBytes(batchStatus, startPosition, results.BatchRunStatus.CurrentTime);
            // Vial number 0 means the injector is empty, so the merge below runs only when the
            // injector holds a vial.
            if ((results.InjectorStatus != null) && (results.InjectorStatus.VialNumber > 0))
            {
                bool isDone = false;
                foreach (var one in results.OvenHolderStatus)
                {
                    // Every holder with a matching vial number gets the injector's phase, not just
                    // the first one found.
                    if (one.VialNumber == results.InjectorStatus.VialNumber)
                    {
                        one.InjectionPhase = results.InjectorStatus.InjectionPhase;
                        isDone = true;
                    }
                }
                // If no holder lists the injector's vial, it is copied into the first holder with
                // no vial and no row. If every holder is in use, the injector's vial does not
                // appear in the list.
                if (!isDone)
                {
                    foreach (var one in results.OvenHolderStatus)
                    {
                        if ((one.VialNumber == 0) && (one.BatchLineNumber == 0))
                        {
                            one.VialNumber = results.InjectorStatus.VialNumber;
                            one.BatchLineNumber = results.InjectorStatus.BatchLineNumber;
                            one.ActionPhase = results.InjectorStatus.ActionPhase;
                            one.InjectionPhase = results.InjectorStatus.InjectionPhase;
                            break;
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// バイナリー・バイト配列から、バイトナンバにて表される 六方バルブ1 の状態または六方バルブ2 の状態および
        /// 六方バルブ1/バルブ2の状態を解釈して 本メソッド名で求められる状態をEnumタイプにして返します
        /// </summary>
        /// <param name="instStatus">装置動作状態のバイナリー・バイト配列を与えます</param>
        /// <param name="startIndex">六方バルブ1 の状態または六方バルブ2 の状態が格納されたバイトナンバを与えます</param>
        /// <returns>対象となるパラメータ情報</returns>
        private static SixValvePosition SixValvePositionFromBytes(byte[] instStatus, int startIndex)
        {
            // Starts as LoadOrLoop, but every branch of the switch assigns a value, so this
            // initial value is never returned.
            SixValvePosition results = SixValvePosition.LoadOrLoop;
            UInt16 tmpValue = 0;

            int i = startIndex;
            // 位置情報
            i += 12;
            // Position code at block start + 12. For valve 1 (start 388) this is offset 400.
            tmpValue = BitConverter.ToUInt16(instStatus, i);
            switch (tmpValue)
            {
                case 0:
                    results = SixValvePosition.LoadOrLoop;
                    break;
                case 1:
                    results = SixValvePosition.InjectOrTrap;
                    break;
                case 2:
                    results = SixValvePosition.HomePosition;
                    break;
                // Any code other than 0, 1 or 2 maps to Unknown (0xFFFF), so an unexpected device
                // value still gives a named state.
                default:
                    results = SixValvePosition.Unknown;
                    break;
            }
            return results;
        }

        /// <summary>
        /// バイナリー・バイト配列から、バイトナンバにて表される 加圧ガス電磁弁1 の状態または電磁弁2 電磁弁3 の状態
        /// を解釈して、本メソッド名で求められる状態をEnumタイプにして返します
        /// </summary>
        /// <param name="instStatus">装置動作状態のバイナリー・バイト配列を与えます</param>
        /// <param name="startIndex">加圧ガス電磁弁1/2/3の状態が格納されたバイトナンバを与えます</param>
        /// <returns>対象となるパラメータ情報</returns>
        private static SVPosition SVPositionFromBytes(byte[] instStatus, int startIndex)
        {
            SVPosition results = SVPosition.Off;
            UInt16 tmpValue = 0;

            int i = startIndex;
            // 位置情報
            i += 4;
            // Position at block start + 4. Unlike the six-port valve, codes other than 0 and 1 are
            // cast without checking and give unnamed SVPosition values.
            tmpValue = BitConverter.ToUInt16(instStatus, i);
            results = (SVPosition)Enum.ToObject(typeof(SVPosition), tmpValue);
            return results;
        }
    }
    /// <summary>
    /// HS-20のヒータ制御ユニットの状態をクラス化します
    /// </summary>
    public class HS20HeaterStatus
    {
        /// <summary>
        /// 実測温度の取得・設定を行います。
        /// </summary>
        public Double MonitorValue { get; set; }
        /// <summary>
        /// 設定温度の取得・設定を行います。
        /// </summary>
        public Double SettingValue { get; set; }
        /// <summary>
        /// 設定温度と実測温度の差が規定値内であるか？のフラグの取得・設定を行います。
        /// </summary>
        public Boolean IsReady { get; set; }
        /// <summary>
        /// ヒータ制御ユニットのバイナリー・バイト配列から本クラスのインスタンスのプロパティーを初期化する。
        /// </summary>
        /// <param name="instStatus">装置動作状態の配列を与えます</param>
        /// <param name="startIndex">本クラスに関連する情報の先頭から格納されたインデックスを与えます</param>
        public void FromBytes(byte[] instStatus, int startIndex)
        {
            UInt16 tmpValue = 0;
            int tmpIntValue = 0;

            int i = startIndex;
            // バイトナンバ/Address:008, Size:4byte, ビットフィールド(何も無し), 説明(実測温度)
            i += 8;
            // Temperatures are signed integers in thousandths of a degree: 150000 becomes 150.0
            // and -5000 becomes -5.0.
            tmpIntValue = BitConverter.ToInt32(instStatus, i);
            this.MonitorValue = (double)tmpIntValue / 1000.0;
            // バイトナンバ/Address:012, Size:4byte, ビットフィールド(何も無し), 説明(目標温度)
            i += 4;
            tmpIntValue = BitConverter.ToInt32(instStatus, i);
            this.SettingValue = (double)tmpIntValue / 1000.0;
            // バイトナンバ/Address:018, Size:2byte, ビットフィールド(何も無し), 説明(Ready信号)
            i += 6;
            // The offset grows 12 → 18, skipping 2 bytes. Only the exact value 2 means ready; 0, 1
            // and any other value give false.
            tmpValue = BitConverter.ToUInt16(instStatus, i);
            if (tmpValue == (0x02))
            {
                this.IsReady = true;
            }
            else
            {
                this.IsReady = false;
            }
        }
    }
}
