/*
 * Serializes HS-20 batch settings into the byte block sent to the device. The constructor fills
 * every setting with a default and seeds the vial table with one default HS20BatchPreprocess
 * entry. GetBytes packs the choice-type settings into one 32-bit flag word, then writes the skip
 * count, the three ready-check timeouts, 18 reserved zero bytes, BatchPreProcCount and each
 * vial-table entry's own bytes, in that order. AddPreProcess and ClearPreProcess change the vial
 * table. GetVialNoFromRownumber and the BatchPreProcess property read it without exposing the
 * private list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace Calvetix.GCDriver.HS20Definitions
{
    /// <summary>
    /// HS-20のバッチ・テーブルのクラスです。
    /// </summary>
    [Serializable()]
    public class HS20BatchTable
    {
        /// <summary>
        /// Vial-table entries in batch-row order. GetVialNoFromRownumber maps row N to index N-1,
        /// and GetBytes writes the entries in this order, so list order is row order.
        /// </summary>
        private List<HS20BatchPreprocess> _batchPreProcess = new List<HS20BatchPreprocess>();

        /// <summary>
        /// 本クラスのインスタンスを既定値で初期化します。
        /// </summary>
        public HS20BatchTable()
        {
            // With these defaults GetBytes produces the flag word 0x000006A0: Abort on a
            // pressurization-profile failure sets 0x20, Abort on a carry-out failure sets 0x80,
            // Check at needle flush sets 0x200 and cooling at T-port sets 0x400, giving
            // 0x20+0x80+0x200+0x400.
            ExecSystemReadyCheck = CheckActions.Check;
            ActVialNotFound = VialNotFoundActions.Abort;
            ExecGCReadyCheck = CheckActions.Check;
            ExecTrapReadyCheck = CheckActions.Check;
            ActPressProfileFailed = PressProfileFailedActions.Abort;
            ActVialCarryOutFailed = VialCarryOutFailedActions.Abort;
            ExecPressCheckAtNeedleFlush = CheckActions.Check;
            CoolingExecAtTport = true;
            ModeBCRCtrl = false;
            ActBCRReadFailed = BarcodeReadFailedActions.Stop;
            MaxVialSkipCount = 3;
            GCReadyCheckExtendTime = 1800;
            HSSReadyCheckExtendTime = 1800;
            TrapReadyCheckExtendTime = 1800;
            // The count starts at 1 to match the single default entry added on the next line.
            BatchPreProcCount = 1;
            _batchPreProcess.Add(new HS20BatchPreprocess());
        }

        /// <summary>
        /// システムチェックの実施状態を取得・設定を行います
        /// </summary>
        public CheckActions ExecSystemReadyCheck { get; set; }
        /// <summary>
        /// バイアル未搬送時の処理を取得・設定します。
        /// </summary>
        public VialNotFoundActions ActVialNotFound { get; set; }
        /// <summary>
        /// GCレディーチェックの実施状態を取得・設定を行います
        /// </summary>
        public CheckActions ExecGCReadyCheck { get; set; }
        /// <summary>
        /// 加圧トラップ用トラップ管温度レディーチェックの実施状態を取得・設定を行います
        /// </summary>
        public CheckActions ExecTrapReadyCheck { get; set; }
        /// <summary>
        /// 加圧プロファイル失敗時の処理を取得・設定します。
        /// </summary>
        public PressProfileFailedActions ActPressProfileFailed { get; set; }
        /// <summary>
        /// バイアル排出失敗時の処理を取得・設定します。
        /// </summary>
        public VialCarryOutFailedActions ActVialCarryOutFailed { get; set; }
        /// <summary>
        /// (Agilent7890B/6890以外)加圧状態確認のタイミングを取得・設定します。
        /// </summary>
        public CheckActions ExecPressCheckAtNeedleFlush { get; set; }
        /// <summary>
        /// 冷却タイミングを取得・設定します。
        /// </summary>
        public bool CoolingExecAtTport { get; set; }
        /// <summary>
        /// バーコードリーダ制御モードを取得・設定します。
        /// </summary>
        public bool ModeBCRCtrl { get; set; }
        /// <summary>
        /// バーコードリーダ読込み失敗時の処理を取得・設定します。
        /// </summary>
        public BarcodeReadFailedActions ActBCRReadFailed { get; set; }
        /// <summary>
        /// バーコードリーダ読込みリトライ処理を行うバイアル本数を取得・設定します。
        /// </summary>
        public ushort MaxVialSkipCount { get; set; }
        /// <summary>
        /// GCレディーチェックのタイムアウト時間を取得・設定をします(単位:s)
        /// </summary>
        /// <remarks>
        /// 0以上の値を設定して下さい。
        /// 0を設定した場合は最大値(65535秒)が適用されます。
        /// 範囲外の値を設定した場合は最大値に補正して処理します。
        /// </remarks>
        public ushort GCReadyCheckExtendTime { get; set; }
        /// <summary>
        /// 加圧シリンジレディーチェック(HSS装置のみ)のタイムアウト時間を取得・設定をします(単位:秒)
        /// </summary>
        /// <remarks>
        /// 0以上の値を設定して下さい。
        /// 0を設定した場合は最大値(65535秒)が適用されます。
        /// 範囲外の値を設定した場合は最大値に補正して処理します。
        /// </remarks>
        public ushort HSSReadyCheckExtendTime { get; set; }
        /// <summary>
        /// 加圧トラップ用トラップ管温度レディーチェックのタイムアウト時間を取得・設定をします(単位:秒)
        /// </summary>
        /// <remarks>
        /// 0以上の値を設定して下さい。
        /// 0を設定した場合は最大値(65535秒)が適用されます。
        /// 範囲外の値を設定した場合は最大値に補正して処理します。
        /// </remarks>
        public ushort TrapReadyCheckExtendTime { get; set; }
        /// <summary>
        /// 本バッチテーブルの予備項目を除くバイナリー・バイト配列を取得します
        /// </summary>
        /// <returns>本バッチテーブルの予備項目を除くバイナリー・バイト配列の取得結果</returns>
        public byte[] GetBytes()
        {
            // Flag word built bit by bit from the settings below. Bits 2 and 8 are never set here,
            // and BitConverter writes it as 4 bytes in platform byte order.
            uint bitvalue = 0x00;
            IEnumerable<byte> results = null;

            // BIT0(システムレディーチェックの実行状態) - 0:チェックを行う 1:行わない
            if (ExecSystemReadyCheck == CheckActions.NotCheck)
            {
                // Bits 0, 3 and 4 are set when a check is turned off. Bit 9 below works the other
                // way round and is set when its check is turned on, so a maintainer adding a check
                // must confirm which polarity the device expects.
                bitvalue |= 0x0001;
            }
            // BIT1(特定シリンダーソースバイアル未搬送時の処理状態)
            if (ActVialNotFound == VialNotFoundActions.Skip)
            {
                bitvalue |= 0x0002;
            }
            // BIT3(GCレディーチェックの実行状態)
            if (ExecGCReadyCheck == CheckActions.NotCheck)
            {
                bitvalue |= 0x0008;
            }
            // BIT4(加圧トラップ用トラップ管温度レディーチェックの実行状態)
            if (ExecTrapReadyCheck == CheckActions.NotCheck)
            {
                bitvalue |= 0x0010;
            }

            // BIT5-6(加圧プロファイル不正時の処理)
            switch (ActPressProfileFailed)
            {
                // Bits 5-6 hold a 2-bit code: Skip leaves both bits clear (0), Abort gives 01 and
                // Continue gives 10. Values outside the enum also leave both bits clear.
                case PressProfileFailedActions.Abort:

                    bitvalue |= 0x0020;
                    break;
                case PressProfileFailedActions.Continue:
                    bitvalue |= 0x0040;
                    break;
                default:
                    break;
            }
            // BIT7(バイアル排出失敗時の処理)

            switch (ActVialCarryOutFailed)
            {
                // Continue is encoded as bit 7 clear, so only Abort sets the bit.
                case VialCarryOutFailedActions.Continue:
                    // 0x00
                    break;
                case VialCarryOutFailedActions.Abort:
                    bitvalue |= 0x0080;
                    break;
                default:
                    break;
            }

            // BIT9(ニードルフラッシュ時の加圧状態確認)
            if(ExecPressCheckAtNeedleFlush==CheckActions.Check)
                  bitvalue |= 0x0200;

            // BIT10(冷却タイミング)
            if (CoolingExecAtTport == true)
            {
                bitvalue |= 0x0400;

            }
            // BIT11(バーコードリーダ制御モード)
            if (ModeBCRCtrl == true)
            {
                bitvalue |= 0x0800;
            }
            // BIT12-13(バーコードリーダ読込み失敗時の処理)
            switch (ActBCRReadFailed)
            {

                // Stop is encoded as bits 12-13 both clear. Skip sets 0x1000 and Continue sets
                // 0x2000.
                case BarcodeReadFailedActions.Skip:
                    bitvalue |= 0x1000;
                    break;
                case BarcodeReadFailedActions.Continue:
                    bitvalue |= 0x2000;
                    break;
                default:
                    break;
            }

            // Header layout: 4-byte flags, 2-byte skip count, three 2-byte timeouts, 18 reserved
            // bytes and a 2-byte vial count. That makes 4+2+6+18+2 = 32 bytes before the vial
            // entries. The timeouts are written as stored; this method does not replace 0 with
            // 65535.
            results = BitConverter.GetBytes(bitvalue);
            // スキップ本数(2バイト)
            results = results.Concat(BitConverter.GetBytes(MaxVialSkipCount));
            // GCレディー・タイムアウト時間(2バイト)
            results = results.Concat(BitConverter.GetBytes(GCReadyCheckExtendTime));
            // 加圧シリンジ・レディー・タイムアウト時間(2バイト)
            results = results.Concat(BitConverter.GetBytes(HSSReadyCheckExtendTime));
            // 加圧トラップ・レディー・タイムアウト時間(2バイト)
            results = results.Concat(BitConverter.GetBytes(TrapReadyCheckExtendTime));
            // 予備(18バイト)
            results = results.Concat(new byte[18]);
            // バイアル数(2バイト)
            results = results.Concat(BitConverter.GetBytes(BatchPreProcCount));
            // バイアルテーブル
            if (_batchPreProcess.Count == 0)
            {
                // An empty vial table still produces one default entry, so the output always has
                // at least one entry after the header, even after ClearPreProcess.
                HS20BatchPreprocess tmpData = new HS20BatchPreprocess();
                results = results.Concat(tmpData.GetBytes());
            }
            else
            {
                // The count field written above comes from BatchPreProcCount, not from recounting
                // this list.
                foreach (var batchPreProcessData in _batchPreProcess)
                {
                    results = results.Concat(batchPreProcessData.GetBytes());
                }
            }
            // Concat only chains the sequences lazily; ToArray walks the chain once and calls each
            // entry's GetBytes at that point.
            return (results.ToArray());
        }

        /// <summary>
        /// バッチ上の行からバイアル番号を取得
        /// </summary>
        /// <param name="rowNumber">バッチ上の行番号(1から)</param>
        /// <returns>バイアル番号</returns>
        public ushort GetVialNoFromRownumber(int rowNumber)
        {
            // Rows are 1-based: with 3 entries, row 3 reads index 2 and row 4 throws. A negative
            // row passes this test, but the list indexer then throws the same exception type.
            if ((rowNumber == 0) || (_batchPreProcess.Count < rowNumber))
            {
                throw new ArgumentOutOfRangeException();
            }
            ushort result = 0;
            int index = rowNumber - 1;
            result = _batchPreProcess[index].VialNumber;
               
            return result;
        }

        /// <summary>
        /// オートサンプラのバイアルテーブルの情報数を取得・設定します。
        /// </summary>
        public ushort BatchPreProcCount { get; set; }
        /// <summary>
        /// オートサンプラのバイアルテーブルを取得します。
        /// </summary>
        public List<HS20BatchPreprocess> BatchPreProcess
        {
            get
            {
                // A new list is built on each call, so adding to or removing from the returned
                // list does not change the table or BatchPreProcCount.
                List<HS20BatchPreprocess> batchPreProcess = new List<HS20BatchPreprocess>();
                _batchPreProcess.ForEach(one => { batchPreProcess.Add(one); });
                return batchPreProcess;
            }
        }

        public void AddPreProcess(HS20BatchPreprocess methodData)
        {
            // The count is recalculated from the list after each add, so it tracks the table size
            // as long as entries are only added here.
            _batchPreProcess.Add(methodData);
            this.BatchPreProcCount = (ushort)(_batchPreProcess.Count); ;
        }
        public void ClearPreProcess()
        {
            // Only the list is emptied. Until an entry is added again, GetBytes writes one default
            // entry in its place.
            _batchPreProcess.Clear();
        }

        #region Enums for Class
        /// <summary>
        /// クラス定義で使用する「チェック項目」を定義します。
        /// </summary>
        public enum CheckActions : uint
        {
            /// <summary>
            /// チェックを行う
            /// </summary>
            Check = 0x00,
            /// <summary>
            /// チェックを行わない
            /// </summary>
            NotCheck = 0x01
        }

        /// <summary>
        /// クラス定義で使用する「バイアル未搬送時の処理」を定義します。
        /// </summary>
        public enum VialNotFoundActions : uint
        {
            /// <summary>
            /// システム停止を行う
            /// </summary>
            Abort = 0x00,
            /// <summary>
            /// バッチ途中からの再開
            /// </summary>
            Skip = 0x01,
        }

        /// <summary>
        /// クラス定義で使用する「加圧プロファイル不正時の処理」を定義します。
        /// </summary>
        public enum PressProfileFailedActions : uint
        {
            /// <summary>
            /// バッチ途中からの再開
            /// </summary>
            Skip = 0x00,
            /// <summary>
            /// システム停止を行う
            /// </summary>
            Abort = 0x01,
            /// <summary>
            /// 加圧せずに処理を継続
            /// </summary>
            Continue = 0x02,
        }

        /// <summary>
        /// クラス定義で使用する「バイアル排出失敗時の処理」を定義します。
        /// </summary>
        public enum VialCarryOutFailedActions : uint
        {
            /// <summary>
            /// 排出せずに処理を継続
            /// </summary>
            Continue = 0x00,
            /// <summary>
            /// システム停止を行う
            /// </summary>
            Abort = 0x01,
        }

        /// <summary>
        /// クラス定義で使用する「バーコードリダー読込み失敗時の処理」を定義します。
        /// </summary>
        public enum BarcodeReadFailedActions : uint
        {
            /// <summary>
            /// システム停止を行う
            /// </summary>
            Stop = 0x00,
            /// <summary>
            /// バッチを停止し、停止位置で待機する
            /// </summary>
            Skip = 0x01,
            /// <summary>
            /// 読込みに失敗しても処理を継続する
            /// </summary>
            Continue = 0x02,
        }
        #endregion
    }
}
