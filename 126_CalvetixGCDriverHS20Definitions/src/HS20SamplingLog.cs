/*
 * Decodes the device's per-vial sampling log into an HS20SamplingLog. The entry covers batch
 * position, injection time, equilibration and agitation times, vial type, run flags, pressure
 * profiles, barcode state and an overall result. FromBytes walks the buffer from offset 4 in a
 * fixed order. It uses HS20Time to decode the injection timestamp. It turns two bit fields into
 * flag enums, first the oven equilibration reasons and then, through GetRunResults, the RunResults
 * value. Create makes a copy of an entry, and IsTimeoutOccurred inspects the decoded result.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS20Definitions
{
    public class HS20SamplingLog
    {
        /// <summary>
        ///初回バイアル（Barcode等で読込不可）はシーケンス指標から取得した
        ///バイアルバーコードを保存できない対策は、クライアントにて行う
        /// </summary>
        public HS20SamplingLog()
        {
            // Defaults describe a log with no outcome: no results, unknown vial type, an empty
            // profile list, a zeroed needle profile, no extended equilibration, and a failed
            // barcode phase until something sets another.
            this.RunResult = RunResults.NoResults;
            this.VialType = VialTypes.Unknown;
            this.PressProfiles = new List<PressureProfile>();
            this.NeedleFlushProfile = new PressureProfile();
            this.OvenEquilExtendReason = OvenEquilExtendedReasons.NotExtended;
            this.BCRPhase = BCRPhases.Failed;
        }
        /// <summary>
        /// Copies every property into a new instance. NeedleFlushProfile and the profile entries
        /// are class instances, so the copy shares those objects with the original; only the list
        /// that holds them is new.
        /// </summary>
        public HS20SamplingLog Create()
        {
            HS20SamplingLog logMemory = new HS20SamplingLog()
            {
                InjectCount = this.InjectCount,
                Injected = this.Injected,
                InjectTime = this.InjectTime,
                GCTriggerred = this.GCTriggerred,
                AgitateTime = this.AgitateTime,
                BarcodeData = this.BarcodeData,
                BarcodeDataNumber = this.BarcodeDataNumber,
                BarcodeSymbolID = this.BarcodeSymbolID,
                BatchLineNumber = this.BatchLineNumber,
                BCRMode = this.BCRMode,
                BCRPhase = this.BCRPhase,
                OvenEquilExtendReason = this.OvenEquilExtendReason,
                OvenEquilTime = this.OvenEquilTime,
                RunResult = this.RunResult,
                SamplingLogFixed = this.SamplingLogFixed,
                VialNumber = this.VialNumber,
                VialReturned = this.VialReturned,
                VialReturnPos = this.VialReturnPos,
                VialType = this.VialType,
                NeedleFlushProfile = this.NeedleFlushProfile
            };
            // Adds to the list the constructor created, so later changes to the copy's list do not
            // touch the original's list.
            logMemory.PressProfiles.AddRange(this.PressProfiles);
            return logMemory;
        }

        /// <summary>
        /// Each member is a single bit so several outcomes can be combined. Bits 1 to 17 line up
        /// with the same bits of the device's termination word in GetRunResults. Succeed is set
        /// only when nothing else is, and OvenEquilExtended comes from the decoded reason rather
        /// than the raw word.
        /// </summary>
        [Flags]
        public enum RunResults : Int32
        {
            /// <summary>
            /// リバーサルログの初期化時など
            /// </summary>
            NoResults = 0,
            /// <summary>
            /// リバーサル正常終了
            /// </summary>
            Succeed = 1,
            /// <summary>
            /// バイアル搬送異常
            /// </summary>
            CarryInOutError = 2,
            /// <summary>
            /// 加圧異常バイアルスキップ、加圧異常中止
            /// </summary>
            PressProfileErrorAbort = 4,
            /// <summary>
            /// 加圧異常バイアルスキップ、加圧異常バイアルスキップ
            /// </summary>
            PressProfileErrorSkip = 8,
            /// <summary>
            /// 加圧異常バイアルスキップ、加圧異常継続
            /// </summary>
            PressProfileErrorContinue = 0x0010,
            /// <summary>
            /// GC機器の準備Readyタイムアウトエラー
            /// </summary>
            GCReadyTimeOutError = 0x0020,
            /// <summary>
            /// Trapの準備Readyタイムアウトエラー
            /// </summary>
            TrapReadyTimeOutError = 0x0040,
            /// <summary>
            /// 搬出位置にバイアル排出のスペースが無い->継続
            /// </summary>
            CarryOutNoPositionContinue = 0x0080,
            /// <summary>
            /// 搬出位置にバイアル排出のスペースが無い->中止
            /// </summary>
            CarryOutNoPositionAbort = 0x0100,
            /// <summary>
            /// 搬出位置にバイアル排出のスペースが無い->pause
            /// </summary>
            CarryOutNoPositionPause = 0x0200,
            /// <summary>
            /// ProcessBatchからのコマンドキャンセル、トレイ交換による処理キャンセル等
            /// </summary>
            BatchProcAborted = 0x0400,
            /// <summary>
            /// バイアル不足で空打ち -> 空打ち
            /// </summary>
            NoVialOnTraySkip = 0x0800,
            /// <summary>
            /// バイアル不足で空打ち -> 中止
            /// </summary>
            NoVialOnTrayAbort = 0x1000,
            /// <summary>
            /// ニードルフラッシュ > NeedleFlushPress時に発生
            /// </summary>
            NeedleFlushPressError = 0x2000,
            /// <summary>
            /// 処理中の一時停止コマンド実行
            /// </summary>
            BatchProcPaused = 0x4000,
            /// <summary>
            /// BCR失敗 -> スキップ
            /// </summary>
            BCRFailedSkip = 0x8000,
            /// <summary>
            /// BCR失敗 -> 継続
            /// </summary>
            BCRFailedContinue = 0x010000,
            /// <summary>
            /// BCR失敗 -> 中止
            /// </summary>
            BCRFailedStopped = 0x020000,
            /// <summary>
            /// オーブン平衡未完了（時間外れ）
            /// </summary>
            OvenEquilExtended = 0x0800_0000
        }

        /// <summary>
        /// ループ行番号
        /// </summary>
        public UInt16 BatchLineNumber { get; set; }
        /// <summary>
        /// バイアル番号
        /// </summary>
        public UInt16 VialNumber { get; set; }
        /// <summary>
        /// 全体結果
        /// </summary>
        public RunResults RunResult { get; set; }
        /// <summary>
        /// バイアルを加熱炉に挿入して格納部に戻った時刻（ローカル時刻 GC+HS-20共通）
        /// </summary>
        public System.DateTime InjectTime { get; set; }
        /// <summary>
        /// 規定温度から平衡までの経過時間（秒）OvenEquilTime
        /// </summary>
        public UInt32 OvenEquilTime { get; set; }
        /// <summary>
        /// 撹拌しながら平衡するまで待った実経過時間（秒）
        /// </summary>
        public UInt32 AgitateTime { get; set; }
        /// <summary>
        /// 現在までの実注入回数
        /// </summary>
        public UInt16 InjectCount { get; set; }
        /// <summary>
        /// 返却時のバイアル格納場所
        /// </summary>
        public UInt16 VialReturnPos { get; set; }
        /// <summary>
        /// バイアルタイプ
        /// </summary>
        public enum VialTypes
            : Int32
        {
            /// <summary>
            /// バイアル不明
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// ロングバイアル
            /// </summary>
            Long = 1,
            /// <summary>
            /// ショートバイアル
            /// </summary>
            Short = 2,
        }
        /// <summary>
        /// バイアルタイプ（ショート/ロング/不明）
        /// </summary>
        public VialTypes VialType { get; set; }
        /// <summary>
        /// バイアル注入したか（有無)
        /// </summary>
        public bool Injected { get; set; }
        /// <summary>
        /// バイアルを格納部に戻したか（有無）
        /// </summary>
        public bool VialReturned { get; set; }
        /// <summary>
        /// GCトリガし、分析が開始されたか（有無）
        /// </summary>
        public bool GCTriggerred { get; set; }
        /// <summary>
        /// バーコード修正されたか（有無）
        /// </summary>
        public bool SamplingLogFixed { get; set; }
        /// <summary>
        /// 最大２圧力プロファイル
        /// </summary>
        public List<PressureProfile> PressProfiles { get; set; }
        /// <summary>
        /// ニードルフラッシュ圧力情報
        /// </summary>
        public PressureProfile NeedleFlushProfile { get; set; }
        /// <summary>
        /// オーブン平衡延長理由
        /// </summary>
        public OvenEquilExtendedReasons OvenEquilExtendReason { get; set; }
        /// <summary>
        /// バーコードを読み取り使用したか(Barcode MODE #5)
        /// </summary>
        public bool BCRMode { get; set; }
        /// <summary>
        ///  リバーサルで使用したバーコードの読込Phase
        /// </summary>
        public enum BCRPhases
            : UInt16
        {
            /// <summary>
            /// バーコード読込結果未定の状態
            /// </summary>
            Reading = 0x0000,
            /// <summary>
            /// 読込Success
            /// </summary>
            Succeeded = 0x0001,
            /// <summary>
            /// バーコード読込失敗
            /// </summary>
            Failed = 0xFFFF
        }
        /// <summary>
        /// バーコードの読込Phase
        /// </summary>
        public BCRPhases BCRPhase { get; set; }
        /// <summary>
        /// リバーサルで使用したバーコードの種類
        /// </summary>
        public char BarcodeSymbolID { get; set; }
        /// <summary>
        /// リバーサルで使用したバーコード数量
        /// </summary>
        public int BarcodeDataNumber { get; set; }
        /// <summary>
        /// リバーサルで使用したバーコードデータ文字列
        /// </summary>
        public string BarcodeData { get; set; }

        /// <summary>
        /// 圧力最大、最小値、ニードルフラッシュの測定値にかかわらず０
        /// </summary>
        public class PressureProfile
        {
            /// <summary>
            /// 最大値
            /// </summary>
            public UInt16 Max { get; set; }
            /// <summary>
            /// 最小値
            /// </summary>
            public UInt16 Min { get; set; }

            /// <summary>
            /// Leaves Max and Min at zero; the constructor of the log uses this form for its needle
            /// flush profile.
            /// </summary>
            public PressureProfile()
            { }

            public PressureProfile(UInt16 max, UInt16 min)
            {
                Max = max;
                Min = min;
            }
        }

        /// <summary>
        /// Byte layout: 4 line number, 6 vial number, 8 termination word, 12 a 16-byte HS20Time, 28
        /// oven equilibration time, 32 agitate time, 36 inject count, 38 return position, 40 vial
        /// type, 42 run log bits, 44 ten maxima, 64 ten minima, 84 needle max, 86 needle min, 88
        /// equilibration reason bits; a full entry spans 90 bytes.
        /// </summary>
        public static HS20SamplingLog FromBytes(byte[] bytes)
        {
            var logMemory = new HS20SamplingLog();
            // A null buffer gives a log holding only the constructor defaults.
            if (bytes == null) return logMemory;
            // Any exception, such as a buffer too short for the next read, ends decoding silently.
            // Fields already read keep their values and the rest keep constructor defaults, so a
            // short buffer yields a partly filled log instead of an error.
            try
            {
                var baseIndex = 0;
                baseIndex = 4;
                logMemory.BatchLineNumber = BitConverter.ToUInt16(bytes, baseIndex);
                baseIndex += 2;
                logMemory.VialNumber = BitConverter.ToUInt16(bytes, baseIndex);
                baseIndex += 2;
                UInt32 runTermination = BitConverter.ToUInt32(bytes, baseIndex);
                baseIndex += 4;

                // HS20Time reads the 16 bytes at this offset itself, and GetDateTime converts the
                // result to local time.
                var time = new HS20Time(bytes, baseIndex);
                baseIndex += 16;
                logMemory.InjectTime = time.GetDateTime();

                logMemory.OvenEquilTime = BitConverter.ToUInt32(bytes, baseIndex);
                baseIndex += 4;
                logMemory.AgitateTime = BitConverter.ToUInt32(bytes, baseIndex);
                baseIndex += 4;
                logMemory.InjectCount = BitConverter.ToUInt16(bytes, baseIndex);
                baseIndex += 2;
                logMemory.VialReturnPos = BitConverter.ToUInt16(bytes, baseIndex);
                baseIndex += 2;
                var vialType = BitConverter.ToUInt16(bytes, baseIndex);
                // Device code 1 means long and 0 means short, so the device's zero maps to Short
                // rather than to the enum's zero member Unknown; any other code gives Unknown.
                if (vialType == 0x0001)
                {
                    logMemory.VialType = VialTypes.Long;
                }
                else if (vialType == 0x0000)
                {
                    logMemory.VialType = VialTypes.Short;
                }
                else
                {
                    logMemory.VialType = VialTypes.Unknown;
                }
                baseIndex += 2;
                // Only bits 0, 1, 2 and 15 are used (injected, returned, GC triggered, log fixed),
                // e.g. 0x8003 sets Injected, VialReturned and SamplingLogFixed but not
                // GCTriggerred.
                var runlog = BitConverter.ToUInt16(bytes, baseIndex);
                if ((runlog & 0b0000_0000_0000_0001) == 0b0000_0000_0000_0001)
                {
                    logMemory.Injected = true;
                }
                else
                {
                    logMemory.Injected = false;
                }
                if ((runlog & 0b0000_0000_0000_0010) == 0b0000_0000_0000_0010)
                {
                    logMemory.VialReturned = true;
                }
                else
                {
                    logMemory.VialReturned = false;
                }
                if ((runlog & 0b0000_0000_0000_0100) == 0b0000_0000_0000_0100)
                {
                    logMemory.GCTriggerred = true;
                }
                else
                {
                    logMemory.GCTriggerred = false;
                }
                if ((runlog & 0b1000_0000_0000_0000) == 0b1000_0000_0000_0000)
                {
                    logMemory.SamplingLogFixed = true;
                }
                else
                {
                    logMemory.SamplingLogFixed = false;
                }

                baseIndex += 2;
                // The buffer holds all ten maxima first and then all ten minima; profile i pairs
                // maxima[i] with minima[i], so PressProfiles always ends up with ten entries here.
                var profileSize = 10;
                UInt16[] aryMax = new UInt16[profileSize];
                UInt16[] aryMin = new UInt16[profileSize];
                for (int index = 0; index < profileSize; index++)
                {
                    aryMax[index] = BitConverter.ToUInt16(bytes, baseIndex);
                    baseIndex += 2;
                }
                for (int index = 0; index < profileSize; index++)
                {
                    aryMin[index] = BitConverter.ToUInt16(bytes, baseIndex);
                    baseIndex += 2;
                }

                var list = new List<PressureProfile>();
                for (Int32 i = 0; i < profileSize; i++)
                {
                    PressureProfile profile = new PressureProfile(aryMax[i], aryMin[i]);
                    list.Add(profile);
                }
                logMemory.PressProfiles = list;

                var needleMax = BitConverter.ToUInt16(bytes, baseIndex);
                baseIndex += 2;
                var needleMin = BitConverter.ToUInt16(bytes, baseIndex);
                baseIndex += 2;

                var profileMemoryNeedle = new PressureProfile(needleMax, needleMin);
                logMemory.NeedleFlushProfile = profileMemoryNeedle;

                var equilExtend = BitConverter.ToUInt16(bytes, baseIndex);
                baseIndex += 2;
                // Bits 0 to 4 each add one named reason, in the order GC, trap, previous row,
                // carry in and carry out; higher bits are ignored.
                OvenEquilExtendedReasons reason = OvenEquilExtendedReasons.NotExtended;
                if ((equilExtend & 0b0000_0000_0001) != 0)
                {
                    reason |= OvenEquilExtendedReasons.GCNotReady;
                }
                if ((equilExtend & 0b0000_0000_0010) != 0)
                {
                    reason |= OvenEquilExtendedReasons.TrapNotReady;
                }
                if ((equilExtend & 0b0000_0000_0100) != 0)
                {
                    reason |= OvenEquilExtendedReasons.ProcessPreviousRow;
                }
                if ((equilExtend & 0b0000_0000_1000) != 0)
                {
                    reason |= OvenEquilExtendedReasons.CarryInVial;
                }
                if ((equilExtend & 0b0000_0001_0000) != 0)
                {
                    reason |= OvenEquilExtendedReasons.CarryOutVial;
                }
                logMemory.OvenEquilExtendReason = reason;
                // The result is worked out only after the reason is decoded, because a nonzero
                // reason adds OvenEquilExtended and prevents Succeed.
                logMemory.RunResult = GetRunResults(
                    runTermination,
                    reason);

            }
            catch (Exception)
            {
            }


            return logMemory;
        }

        /// <summary>
        /// Copies bits 1 through 17 of the termination word into the matching flags; bit 0 and bits
        /// above 17 are ignored. For example, 0x22 (bits 1 and 5) gives CarryInOutError and
        /// GCReadyTimeOutError.
        /// </summary>
        private static RunResults GetRunResults(
            UInt32 batchresults,
            OvenEquilExtendedReasons reason)
        {
            RunResults results = RunResults.NoResults;

            if (((batchresults >> 1) & 0x1) > 0)
            {
                results |= RunResults.CarryInOutError;
            }

            if (((batchresults >> 2) & 0x1) > 0)
            {
                results |= RunResults.PressProfileErrorAbort;
            }

            if (((batchresults >> 3) & 0x1) > 0)
            {
                results |= RunResults.PressProfileErrorSkip;
            }

            if (((batchresults >> 4) & 0x1) > 0)
            {
                results |= RunResults.PressProfileErrorContinue;
            }

            if (((batchresults >> 5) & 0x1) > 0)
            {
                results |= RunResults.GCReadyTimeOutError;
            }

            if (((batchresults >> 6) & 0x1) > 0)
            {
                results |= RunResults.TrapReadyTimeOutError;
            }

            if (((batchresults >> 7) & 0x1) > 0)
            {
                results |= RunResults.CarryOutNoPositionContinue;
            }

            if (((batchresults >> 8) & 0x1) > 0)
            {
                results |= RunResults.CarryOutNoPositionAbort;
            }

            if (((batchresults >> 9) & 0x1) > 0)
            {
                results |= RunResults.CarryOutNoPositionPause;
            }

            if (((batchresults >> 10) & 0x1) > 0)
            {
                results |= RunResults.BatchProcAborted;
            }

            if (((batchresults >> 11) & 0x1) > 0)
            {
                results |= RunResults.NoVialOnTraySkip;
            }

            if (((batchresults >> 12) & 0x1) > 0)
            {
                results |= RunResults.NoVialOnTrayAbort;
            }

            if (((batchresults >> 13) & 0x1) > 0)
            {
                results |= RunResults.NeedleFlushPressError;
            }

            if (((batchresults >> 14) & 0x1) > 0)
            {
                results |= RunResults.BatchProcPaused;
            }

            if (((batchresults >> 15) & 0x1) > 0)
            {
                results |= RunResults.BCRFailedSkip;
            }

            if (((batchresults >> 16) & 0x1) > 0)
            {
                results |= RunResults.BCRFailedContinue;
            }

            if (((batchresults >> 17) & 0x1) > 0)
            {
                results |= RunResults.BCRFailedStopped;
            }

            // Any nonzero reason, whatever its bits, adds the single OvenEquilExtended flag.
            if ((UInt16)reason != 0)
            {
                results |= RunResults.OvenEquilExtended;
            }

            // Succeed is returned only when no flag was set and the reason is zero, e.g. a
            // termination word of 0 or 1 with no reason.
            if ((results == RunResults.NoResults) &&((UInt16)reason == 0))
            {
                return RunResults.Succeed;
            }
            else
            {
                return results;
            }

        }

        /// <summary>
        /// ログ情報からタイムアウトエラー判定
        /// </summary>
        public bool IsTimeoutOccurred()
        {
            // True when either readiness timeout is set, no matter what other flags accompany it.
            return (
                ((this.RunResult & RunResults.GCReadyTimeOutError) == RunResults.GCReadyTimeOutError) ||
                ((this.RunResult & RunResults.TrapReadyTimeOutError) == RunResults.TrapReadyTimeOutError)
                );
        }
    }
}
