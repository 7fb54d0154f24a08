/*
 * Tracks the instrument's automatic purge sequence from monitor status bits, polls the device's
 * monitor and parameter data, and passes communication errors, CBM errors and key-operation events
 * to background threads that raise the public events. The polling methods read the "lmon." monitor
 * data into _lmon under a lock on _cbmDevice. They then derive the oven-wait bit, error reads,
 * key-operation events and link state from it. UpdateAutoPurgeStatus reads the same _lmon status
 * words, so it reflects whatever the last successful poll stored. Each notifier enqueues under a
 * lock on its queue and then sets an event. The matching thread procedure drains the whole queue
 * under that lock, raises the handlers outside it and swallows their exceptions, and each of these
 * loops ends only when its wait throws.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.CBM20A.CbmNet
{
    /// <summary>
    /// CBM20Aへの接続
    /// </summary>
    public partial class CbmConnection : ICbmConnection_CBM20A, ICbmConnection, IDisposable
    {
        /// <summary>
        /// 自動パージの状態を更新する
        /// </summary>
        /// <param name="isError">状態取得処理でエラーが発生したか</param>
        /// <returns>パージ中か</returns>
        private bool UpdateAutoPurgeStatus(ref bool isError)
        {
            // isError is cleared first, so it ends false on every path that gets past the two
            // checks below. Both early exits set it true and report not purging, and they leave
            // all purge state and progress untouched.
            isError = false;

            if (!Connected)
            {
                isError = true;
                return false;
            }
            if (IsError)
            {
                isError = true;
                return false;
            }

            // The three status words are read once here, so every decision in this pass works from
            // the same values.
            UInt32 status1 = _lmon.STATUS1;
            UInt32 status2 = _lmon.STATUS2;
            UInt32 status3 = _lmon.STATUS3;

            // システムコントローラードレインラインパージ開始判定
            // パージ中フラグがONになったら開始、OFFになったら終了とする
            for (Int32 lineNo = 0; lineNo < 4; lineNo++)
            {
                // PurgeLine holds, for drain entry lineNo, a line number from 1 to 4 that selects
                // bit 0 to 3 of STATUS2. For example, PurgeLine[2] = 3 watches bit 0x04. Any other
                // value leaves purgeFlag at 0 and the entry is not updated here, though its
                // current state is still counted in the progress totals below.
                UInt32 purgeFlag = 0;
                switch (_autoPurge.Method.PurgeLine[lineNo])
                {
                    case 1:
                        purgeFlag = 0x01u;
                        break;
                    case 2:
                        purgeFlag = 0x02u;
                        break;
                    case 3:
                        purgeFlag = 0x04u;
                        break;
                    case 4:
                        purgeFlag = 0x08u;
                        break;
                }
                if (purgeFlag > 0)
                {
                    if ((status2 & purgeFlag) > 0)
                    {
                        // An entry only ever moves Wait, then Purging, then Done. A flag
                        // that comes on again after Done is ignored.
                        if (_autoPurge.Status.LineStatus[lineNo] == EnumAutoPurgeStatus.Wait)
                        {
                            // パージ開始を記録
                            _autoPurge.CurrentStartTime = Environment.TickCount & Int32.MaxValue; // (0x7fffffff);
                            _autoPurge.CurrentElapsedTime = 0;
                            // One CurrentStartTime and one CurrentElapsedTime are shared by every
                            // entry, so a start here also restarts the elapsed time that the
                            // progress section applies to any other entry still Purging.
                            _autoPurge.Status.LineStatus[lineNo] = EnumAutoPurgeStatus.Purging;
                        }
                        else if (_autoPurge.Status.LineStatus[lineNo] == EnumAutoPurgeStatus.Purging)
                        {
                            // 経過時間を算出
                            Int32 nowTime = Environment.TickCount & Int32.MaxValue; // (0x7fffffff);
                            // Elapsed time is in milliseconds from the masked TickCount, which
                            // never goes negative. When the masked clock has wrapped back toward
                            // 0, now is below start and the second branch adds the span before the
                            // wrap to the span after it. For example, start 2147483000 and now 500
                            // give (2147483647 − 2147483000) + 500 = 1147 ms.
                            _autoPurge.CurrentElapsedTime = (nowTime >= _autoPurge.CurrentStartTime ? (nowTime - _autoPurge.CurrentStartTime) : ((Int32.MaxValue - _autoPurge.CurrentStartTime) + nowTime));
                        }
                    }
                    else
                    {
                        // With the flag off, only a Purging entry moves to Done. A Wait entry
                        // whose flag has not come on yet stays Wait.
                        if (_autoPurge.Status.LineStatus[lineNo] == EnumAutoPurgeStatus.Purging)
                        {
                            // パージ完了
                            _autoPurge.Status.LineStatus[lineNo] = EnumAutoPurgeStatus.Done;
                        }
                    }
                }
            }

            // オートサンプラードレインラインパージ開始判定
            // パージ中フラグがONになったら開始、OFFになったら終了とする
            if (_autoPurge.Method.PurgeSampler)
            {
                // newStart and newTime gather the outcome over all sampler entries, so the shared
                // clock is reset or read at most once per pass, after every entry has been
                // updated. If one entry starts while another continues, both are true: the reset
                // runs first, and the elapsed time measured from it right after is near zero.
                bool newStart = false;
                bool newTime = false;

                // A sampler that passes LCID.IsSIL30A is tracked as four separate SamplerStatus
                // entries folded into LineStatus[4]. Any other sampler drives LineStatus[4]
                // directly from a single STATUS1 bit.
                if (LCID.IsSIL30A(_componentConfig.Sampler.ID))
                {
                    // With RNSTYPE 2, all four sampler entries are checked. The needle (0) and
                    // rinse port (3) each need bit 0x08000000 of STATUS2 together with their own
                    // purge flag, while ports 1 and 2 each follow a single STATUS2 bit alone.
                    if (_ltbl.Par2.RNSTYPE == 2)
                    {
                        // 同時パージ
                        // 注入針
                        if (((status2 & 0x08000000u) > 0) && ((status2 & (STATUS2_IPURGING_INJ)) > 0))
                        {
                            if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Wait)
                            {
                                newStart = true;
                                _autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Purging)
                            {
                                newTime = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.Done;
                            }
                        }

                        // リンスポート
                        if (((status2 & 0x08000000u) > 0) && ((status2 & (STATUS2_IPURGING_RNS)) > 0))
                        {
                            if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Wait)
                            {
                                newStart = true;
                                _autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Purging)
                            {
                                newTime = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Done;
                            }
                        }

                        // LSELポートまたはLSEDポート1
                        if ((status2 & 0x10000000u) > 0)
                        {
                            if (_autoPurge.Status.SamplerStatus[1] == EnumAutoPurgeStatus.Wait)
                            {
                                newStart = true;
                                _autoPurge.Status.SamplerStatus[1] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[1] == EnumAutoPurgeStatus.Purging)
                            {
                                newTime = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[1] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[1] = EnumAutoPurgeStatus.Done;
                            }
                        }

                        // LSEDポート2
                        if ((status2 & 0x20000000u) > 0)
                        {
                            if (_autoPurge.Status.SamplerStatus[2] == EnumAutoPurgeStatus.Wait)
                            {
                                newStart = true;
                                _autoPurge.Status.SamplerStatus[2] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[2] == EnumAutoPurgeStatus.Purging)
                            {
                                newTime = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[2] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[2] = EnumAutoPurgeStatus.Done;
                            }
                        }
                    }
                    else
                    {
                        // 順次パージ
                        // リンスポート
                        if ((status2 & STATUS2_IPURGING_RNS) > 0)
                        {
                            // In this branch only the rinse port (3) and needle (0) entries are
                            // updated. Entries 1 and 2 keep whatever state they already had, and
                            // that state still feeds the LineStatus[4] scan and the progress
                            // totals below.
                            if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Wait)
                            {
                                newStart = true;
                                _autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Purging)
                            {
                                newTime = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[3] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[3] = EnumAutoPurgeStatus.Done;
                            }
                        }

                        // パージ中フラグがONになったら開始、OFFになったら終了とする
                        // 注入針
                        //  →どの方法でも針パージが行われるよう、リンスポートパージの状況によらない
                        if ((status2 & STATUS2_IPURGING_INJ) > 0)
                        {
                            if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Wait)
                            {
                                newStart = true;
                                _autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.Purging;
                            }
                            else if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Purging)
                            {
                                newTime = true;
                            }
                        }
                        else
                        {
                            if (_autoPurge.Status.SamplerStatus[0] == EnumAutoPurgeStatus.Purging)
                            {
                                _autoPurge.Status.SamplerStatus[0] = EnumAutoPurgeStatus.Done;
                            }
                        }

                    }

                    // 注入針パージの状態に合わせてラインステータスを更新
                    bool isInjNeedle = false;
                    // If the sampler entries run one after another with a pass in which none is
                    // Purging, LineStatus[4] reaches Done in that pass and stays Done when a later
                    // entry starts. For example, the needle finishing before the rinse port starts
                    // gives exactly that.
                    for (Int32 needleNo = 0; needleNo < 4; needleNo++)
                    {
                        if (_autoPurge.Status.SamplerStatus[needleNo] == EnumAutoPurgeStatus.Purging)
                        {
                            isInjNeedle = true;
                            break;
                        }
                    }
                    // LineStatus[4] stays Purging while any of the four sampler entries is
                    // Purging, and it becomes Done only once none is.
                    if (isInjNeedle)
                    {
                        if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Wait)
                        {
                            _autoPurge.Status.LineStatus[4] = EnumAutoPurgeStatus.Purging;
                        }
                    }
                    else
                    {
                        if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Purging)
                        {
                            _autoPurge.Status.LineStatus[4] = EnumAutoPurgeStatus.Done;
                        }
                    }
                }
                else
                {
                    // For other samplers, STATUS1_PURGE alone drives LineStatus[4]. It also sets
                    // newStart or newTime, so the shared clock is handled by the same code after
                    // the branch.
                    if ((status1 & STATUS1_PURGE) > 0)
                    {
                        if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Wait)
                        {
                            newStart = true;
                            _autoPurge.Status.LineStatus[4] = EnumAutoPurgeStatus.Purging;
                        }
                        else if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Purging)
                        {
                            newTime = true;
                        }
                    }
                    else
                    {
                        if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Purging)
                        {
                            _autoPurge.Status.LineStatus[4] = EnumAutoPurgeStatus.Done;
                        }
                    }
                }

                if (newStart)
                {
                    // パージ開始を記録
                    _autoPurge.CurrentStartTime = Environment.TickCount & Int32.MaxValue; // (0x7fffffff);
                    _autoPurge.CurrentElapsedTime = 0;
                }
                if (newTime)
                {
                    // 経過時間を算出
                    Int32 nowTime = Environment.TickCount & Int32.MaxValue; // (0x7fffffff);
                    _autoPurge.CurrentElapsedTime = (nowTime >= _autoPurge.CurrentStartTime ? (nowTime - _autoPurge.CurrentStartTime) : ((Int32.MaxValue - _autoPurge.CurrentStartTime) + nowTime));
                }
            }

            // 溶媒置換パージ開始判定
            // パージ中フラグがONになったら開始、OFFになったら終了とする
            if (_autoPurge.Method.InitConc)
            {
                // The solvent-replacement entry 5 follows bit 0x80 of STATUS3. Like the drain
                // lines, it resets or reads the shared clock directly rather than through newStart
                // and newTime.
                if ((status3 & 0x80u) > 0)
                {
                    if (_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Wait)
                    {
                        // パージ開始を記録
                        _autoPurge.CurrentStartTime = Environment.TickCount & Int32.MaxValue; // (0x7fffffff);
                        _autoPurge.CurrentElapsedTime = 0;
                        _autoPurge.Status.LineStatus[5] = EnumAutoPurgeStatus.Purging;
                    }
                    else if (_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Purging)
                    {
                        // 経過時間を算出
                        Int32 nowTime = Environment.TickCount & Int32.MaxValue; // (0x7fffffff);
                        _autoPurge.CurrentElapsedTime = (nowTime >= _autoPurge.CurrentStartTime ? (nowTime - _autoPurge.CurrentStartTime) : ((Int32.MaxValue - _autoPurge.CurrentStartTime) + nowTime));
                    }
                }
                else
                {
                    if (_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Purging)
                    {
                        // パージ完了
                        _autoPurge.Status.LineStatus[5] = EnumAutoPurgeStatus.Done;
                    }
                }
            }

            // 進捗率更新
            int totalTime = 0;    // パージ予定時間(系統の所要時間合計)
            // Both totals are in seconds, each entry contributing its configured minutes times 60.
            // A Wait entry adds that to both totals, a Purging entry adds it to totalTime and its
            // unused part to remainTime, and a Done entry adds it only to totalTime. Entries count
            // by their state alone, whether or not that purge is enabled in the method.
            int remainTime = 0;   // パージ残り時間(系統の所要時間合計)
            for (Int32 lineStatusIdx = 0; lineStatusIdx < 4; lineStatusIdx++)
            {
                if (_autoPurge.Status.LineStatus[lineStatusIdx] == EnumAutoPurgeStatus.Wait)
                {
                    // 未パージ
                    _autoPurge.Status.LineProgress[lineStatusIdx] = 0;

                    totalTime += _autoPurge.Method.PurgeTime[lineStatusIdx] * 60;
                    remainTime += _autoPurge.Method.PurgeTime[lineStatusIdx] * 60;
                }
                else if (_autoPurge.Status.LineStatus[lineStatusIdx] == EnumAutoPurgeStatus.Purging)
                {
                    // パージ中
                    _autoPurge.Status.LineProgress[lineStatusIdx] = (_autoPurge.CurrentElapsedTime / 10) / (_autoPurge.Method.PurgeTime[lineStatusIdx] * 60);
                    // An entry's percent is elapsed milliseconds divided by 10, then divided by
                    // the configured seconds, all in integer steps. For example, 3 minutes (180 s)
                    // with 90000 ms elapsed gives 9000 / 180 = 50. Once the elapsed time reaches
                    // the full time the result would be 100 or more, so 100 appears only after the
                    // entry is Done.
                    if (_autoPurge.Status.LineProgress[lineStatusIdx] >= 100)
                    {
                        // パージ超過していたら99%に収める
                        _autoPurge.Status.LineProgress[lineStatusIdx] = 99;
                    }

                    totalTime += (_autoPurge.Method.PurgeTime[lineStatusIdx] * 60);

                    Int32 remain_series_time = _autoPurge.Method.PurgeTime[lineStatusIdx] * 60;
                    // Whole elapsed seconds are subtracted from the configured seconds. An entry
                    // past its time gives zero or less and adds nothing, rather than lowering
                    // remainTime. For example, 180 s with 200000 ms elapsed gives −20, which is
                    // skipped.
                    remain_series_time -= (_autoPurge.CurrentElapsedTime / 1000);
                    if (remain_series_time > 0)
                    {
                        remainTime += remain_series_time;
                    }
                }
                else if (_autoPurge.Status.LineStatus[lineStatusIdx] == EnumAutoPurgeStatus.Done)
                {
                    // パージ完了
                    _autoPurge.Status.LineProgress[lineStatusIdx] = 100;

                    // A Done entry adds only to totalTime, so its whole time counts as completed
                    // in the overall percent.
                    totalTime += _autoPurge.Method.PurgeTime[lineStatusIdx] * 60;
                }
            }

            // With an IsSIL30A sampler, the four SamplerStatus entries are counted with their own
            // SamplerPurgeTime values, and LineStatus[4] is left out of the totals with its
            // LineProgress not updated. Otherwise only LineStatus[4] is counted, timed by
            // SamplerPurgeTime[0].
            if (Calvetix.LCDriver.CbmNet.LCID.IsSIL30A(_componentConfig.Sampler.ID))
            {
                // 針パージは4種類
                for (Int32 samplerStatusIdx = 0; samplerStatusIdx < 4; samplerStatusIdx++)
                {
                    if (_autoPurge.Status.SamplerStatus[samplerStatusIdx] == EnumAutoPurgeStatus.Wait)
                    {
                        // 未パージ
                        _autoPurge.Status.SamplerProgress[samplerStatusIdx] = 0;

                        // The (int) cast truncates after the multiplication, so a sampler time of
                        // 1.5 minutes counts as 90 seconds and 0.99 minutes as 59.
                        totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[samplerStatusIdx] * 60);
                        remainTime += (int)(_autoPurge.Method.SamplerPurgeTime[samplerStatusIdx] * 60);
                    }
                    else if (_autoPurge.Status.SamplerStatus[samplerStatusIdx] == EnumAutoPurgeStatus.Purging)
                    {
                        // パージ中
                        _autoPurge.Status.SamplerProgress[samplerStatusIdx] = (_autoPurge.CurrentElapsedTime / 10) / (int)(_autoPurge.Method.SamplerPurgeTime[samplerStatusIdx] * 60);
                        if (_autoPurge.Status.SamplerProgress[samplerStatusIdx] >= 100)
                        {
                            // パージ超過していたら99%に収める
                            _autoPurge.Status.SamplerProgress[samplerStatusIdx] = 99;
                        }

                        totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[samplerStatusIdx] * 60);

                        Int32 remain_series_time = (int)(_autoPurge.Method.SamplerPurgeTime[samplerStatusIdx] * 60);
                        remain_series_time -= (_autoPurge.CurrentElapsedTime / 1000);
                        if (remain_series_time > 0)
                        {
                            remainTime += remain_series_time;
                        }
                    }
                    else if (_autoPurge.Status.SamplerStatus[samplerStatusIdx] == EnumAutoPurgeStatus.Done)
                    {
                        // パージ完了
                        _autoPurge.Status.SamplerProgress[samplerStatusIdx] = 100;

                        totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[samplerStatusIdx] * 60);
                    }
                }
            }
            else
            {
                if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Wait)
                {
                    // 未パージ
                    _autoPurge.Status.LineProgress[4] = 0;

                    totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);
                    remainTime += (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);
                }
                else if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Purging)
                {
                    // パージ中
                    _autoPurge.Status.LineProgress[4] = (_autoPurge.CurrentElapsedTime / 10) / (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);
                    if (_autoPurge.Status.LineProgress[4] >= 100)
                    {
                        // パージ超過していたら99%に収める
                        _autoPurge.Status.LineProgress[4] = 99;
                    }

                    totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);

                    Int32 remain_series_time = (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);
                    remain_series_time -= (_autoPurge.CurrentElapsedTime / 1000);
                    if (remain_series_time > 0)
                    {
                        remainTime += remain_series_time;
                    }
                }
                else if (_autoPurge.Status.LineStatus[4] == EnumAutoPurgeStatus.Done)
                {
                    // パージ完了
                    _autoPurge.Status.LineProgress[4] = 100;

                    totalTime += (int)(_autoPurge.Method.SamplerPurgeTime[0] * 60);
                }
            }

            // 溶媒置換パージ
            if (_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Wait)
            {
                // 未パージ
                _autoPurge.Status.LineProgress[5] = 0;

                // Entry 5 and the entries after it use the same three-state accounting as the
                // drain lines, each timed by its own minute setting from the method.
                totalTime += _autoPurge.Method.InitConcTime * 60;
                remainTime += _autoPurge.Method.InitConcTime * 60;
            }
            else if (_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Purging)
            {
                // パージ中
                _autoPurge.Status.LineProgress[5] = (_autoPurge.CurrentElapsedTime / 10) / (_autoPurge.Method.InitConcTime * 60);
                if (_autoPurge.Status.LineProgress[5] >= 100)
                {
                    // パージ超過していたら99%に収める
                    _autoPurge.Status.LineProgress[5] = 99;
                }

                totalTime += (_autoPurge.Method.InitConcTime * 60);

                Int32 remain_series_time = _autoPurge.Method.InitConcTime * 60;
                remain_series_time -= (_autoPurge.CurrentElapsedTime / 1000);
                if (remain_series_time > 0)
                {
                    remainTime += remain_series_time;
                }
            }
            else if (_autoPurge.Status.LineStatus[5] == EnumAutoPurgeStatus.Done)
            {
                // パージ完了
                _autoPurge.Status.LineProgress[5] = 100;

                totalTime += _autoPurge.Method.InitConcTime * 60;
            }

            // 平衡化(現状、自動パージとしては意味がないかもしれないが、イベント上表現)
            if (_autoPurge.Status.LineStatus[6] == EnumAutoPurgeStatus.Wait)
            {
                // 未パージ
                _autoPurge.Status.LineProgress[6] = 0;

                // This method never changes LineStatus[6], [7] or [8]. It only reports progress
                // and time for whatever state those entries already hold.
                totalTime += _autoPurge.Method.WaitTime * 60;
                remainTime += _autoPurge.Method.WaitTime * 60;
            }
            else if (_autoPurge.Status.LineStatus[6] == EnumAutoPurgeStatus.Purging)
            {
                // パージ中
                _autoPurge.Status.LineProgress[6] = (_autoPurge.CurrentElapsedTime / 10) / (_autoPurge.Method.WaitTime * 60);
                if (_autoPurge.Status.LineProgress[6] >= 100)
                {
                    // パージ超過していたら99%に収める
                    _autoPurge.Status.LineProgress[6] = 99;
                }

                totalTime += _autoPurge.Method.WaitTime * 60;

                Int32 remain_series_time = _autoPurge.Method.WaitTime * 60;
                remain_series_time -= (_autoPurge.CurrentElapsedTime / 1000);
                if (remain_series_time > 0)
                {
                    remainTime += remain_series_time;
                }
            }
            else if (_autoPurge.Status.LineStatus[6] == EnumAutoPurgeStatus.Done)
            {
                // パージ完了
                _autoPurge.Status.LineProgress[6] = 100;

                totalTime += _autoPurge.Method.WaitTime * 60;
            }

            // RI検出器Aパージ
            if (_autoPurge.Status.LineStatus[7] == EnumAutoPurgeStatus.Wait)
            {
                // 未パージ
                _autoPurge.Status.LineProgress[7] = 0;

                totalTime += _autoPurge.Method.RIDetectorA_PurgeTime * 60;
                remainTime += _autoPurge.Method.RIDetectorA_PurgeTime * 60;
            }
            else if (_autoPurge.Status.LineStatus[7] == EnumAutoPurgeStatus.Purging)
            {
                // パージ中
                _autoPurge.Status.LineProgress[7] = (_autoPurge.CurrentElapsedTime / 10) / (_autoPurge.Method.RIDetectorA_PurgeTime * 60);
                if (_autoPurge.Status.LineProgress[7] >= 100)
                {
                    // パージ超過していたら99%に収める
                    _autoPurge.Status.LineProgress[7] = 99;
                }

                totalTime += _autoPurge.Method.RIDetectorA_PurgeTime * 60;

                Int32 remain_series_time = _autoPurge.Method.RIDetectorA_PurgeTime * 60;
                remain_series_time -= (_autoPurge.CurrentElapsedTime / 1000);
                if (remain_series_time > 0)
                {
                    remainTime += remain_series_time;
                }
            }
            else if (_autoPurge.Status.LineStatus[7] == EnumAutoPurgeStatus.Done)
            {
                // パージ完了
                _autoPurge.Status.LineProgress[7] = 100;

                totalTime += _autoPurge.Method.RIDetectorA_PurgeTime * 60;
            }

            // RI検出器Bパージ
            if (_autoPurge.Status.LineStatus[8] == EnumAutoPurgeStatus.Wait)
            {
                // 未パージ
                _autoPurge.Status.LineProgress[8] = 0;

                totalTime += _autoPurge.Method.RIDetectorB_PurgeTime * 60;
                remainTime += _autoPurge.Method.RIDetectorB_PurgeTime * 60;
            }
            else if (_autoPurge.Status.LineStatus[8] == EnumAutoPurgeStatus.Purging)
            {
                // パージ中
                _autoPurge.Status.LineProgress[8] = (_autoPurge.CurrentElapsedTime / 10) / (_autoPurge.Method.RIDetectorB_PurgeTime * 60);
                if (_autoPurge.Status.LineProgress[8] >= 100)
                {
                    // パージ超過していたら99%に収める
                    _autoPurge.Status.LineProgress[8] = 99;
                }

                totalTime += _autoPurge.Method.RIDetectorB_PurgeTime * 60;

                Int32 remain_series_time = _autoPurge.Method.RIDetectorB_PurgeTime * 60;
                remain_series_time -= (_autoPurge.CurrentElapsedTime / 1000);
                if (remain_series_time > 0)
                {
                    remainTime += remain_series_time;
                }
            }
            else if (_autoPurge.Status.LineStatus[8] == EnumAutoPurgeStatus.Done)
            {
                // パージ完了
                _autoPurge.Status.LineProgress[8] = 100;

                totalTime += _autoPurge.Method.RIDetectorB_PurgeTime * 60;
            }


            // 全体進捗率を更新
            if (totalTime > 0)
            {
                // The overall percent is the share of planned seconds already used up. For
                // example, two 5-minute drain lines, one Done and one Wait, give total 600 and
                // remain 300, so (300 × 100) / 600 = 50. When totalTime is 0, Progress keeps its
                // previous value.
                _autoPurge.Status.Progress = ((totalTime - remainTime) * 100) / totalTime;
            }

            // TotalTime and RemainTime are published in minutes as doubles, so 600 and 300 seconds
            // become 10.0 and 5.0.
            _autoPurge.Status.TotalTime = (double)totalTime / 60.0;
            _autoPurge.Status.RemainTime = (double)remainTime / 60.0;

            // パージ中か
            bool isPurging = false;
            // Only entries 0 to 5 decide the result; entries 6 to 8 never do. Wait counts as
            // still purging, so true is returned until every one of 0 to 5 has reached Done.
            for (Int32 lineStatusIdx = 0; lineStatusIdx <= 5; lineStatusIdx++)
            {
                if ((_autoPurge.Status.LineStatus[lineStatusIdx] == EnumAutoPurgeStatus.Wait) ||
                    (_autoPurge.Status.LineStatus[lineStatusIdx] == EnumAutoPurgeStatus.Purging))
                {
                    isPurging = true;
                    break;
                }
            }

            return isPurging;
        }

        /// <summary>
        /// シャットダウンスレッドの処理
        /// </summary>
        private void ShutdownThreadProc()
        {
            // Each signal of _shutdownEvent runs one shutdown pass. Any exception from the wait,
            // such as one thrown after the event is disposed, ends the thread.
            while (true)
            {
                try
                {
                    _shutdownEvent.WaitOne();
                }
                catch (Exception)
                {
                    break;
                }

                // When not connected, the signal is consumed and nothing is done.
                if (Connected)
                {
                    // _shuttingDown stays true for the whole pass, including the final one-second
                    // pause, and is set back to false only at its end.
                    _shuttingDown = true;
                    // The command runs under the same lock on _cbmDevice that CheckStatus and
                    // CheckParameter take, so it cannot interleave with their monitor reads and
                    // uploads.
                    lock (_cbmDevice)
                    {
                        _cbmCommand.Exec("BCH.END");
                    }

                    // 表示を除いた部分が停止するまで待つ
                    SetActOn(false);

                    System.Threading.Thread.Sleep(500);
                    // After a first 500 ms pause, this polls every 500 ms until ActOn, PumpOn and
                    // OvenOn are all false. The loop has no limit, so the thread stays here as
                    // long as any of them remains on.
                    while (ActOn || PumpOn || OvenOn)
                    {
                        System.Threading.Thread.Sleep(500);
                    }

                    // Sleepをtrueにしておかないとシャットダウン失敗の通知が来たりする
                    Sleep = true;

                    // シャットダウン処理中であることをエラー通知スレッド側に通知する
                    System.Threading.Thread.Sleep(1000);
                    _shuttingDown = false;
                }
            }
        }

        /// <summary>
        /// 通信エラー通知スレッドの処理
        /// </summary>
        private void CommErrorThreadProc()
        {
            while (true)
            {
                try
                {
                    // Each wake drains every queued code, so several NotifyCommError calls made
                    // before one wake are all delivered, in queue order.
                    _commErrorThreadEvent.WaitOne();
                }
                catch (Exception)
                {
                    break;
                }

                // Codes are copied out under the lock and raised after it is released, so a slow
                // handler never holds up callers of NotifyCommError that are waiting to enqueue.
                List<int> errCodes = new List<int>();

                lock (_commErrorQueue)
                {
                    while (_commErrorQueue.Count > 0)
                    {
                        errCodes.Add(_commErrorQueue.Dequeue());
                    }
                }

                foreach (int errCode in errCodes)
                {
                    if (CbmCommErrorEvent != null)
                    {
                        try
                        {
                            // A handler exception is swallowed, so the thread keeps running and
                            // the remaining codes in this batch are still raised.
                            CbmCommErrorEvent(errCode);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// 通信エラーを通知する
        /// </summary>
        /// <remarks>
        /// 通信エラーの通知はCbmComServerのリモートコール内で出てくることがあるが、
        /// リモートコールの戻りを待たなければならないのでその場にて通知イベント処理を
        /// 行わないように非同期で処理する
        /// </remarks>
        /// <param name="code"></param>
        private void NotifyCommError(int code)
        {
            lock (_commErrorQueue)
            {
                // The code is queued before the event is set, so the woken thread finds it when it
                // drains the queue.
                _commErrorQueue.Enqueue(code);
            }
            _commErrorThreadEvent.Set();
        }

        /// <summary>
        /// 通信エラー通知イベント
        /// </summary>
        /// <param name="code"></param>
        private void OnCbmCommError(int code)
        {
            // 通信エラーの場合はとりあえず切断する
            Disconnect();

            // Disconnect is called first, on the caller's thread. CbmCommErrorEvent handlers run
            // later, on the notification thread.
            NotifyCommError(code);
        }

        /// <summary>
        /// CBMエラー通知スレッドの処理
        /// </summary>
        private void CbmErrorThreadProc()
        {
            while (true)
            {
                try
                {
                    _cbmErrorThreadEvent.WaitOne();
                }
                catch (Exception)
                {
                    break;
                }

                // Uses the same drain-then-raise pattern as the communication-error thread. Codes
                // 1 to 3 from CheckLinkStatus arrive with a null Err, and code 0 from CheckStatus
                // carries the LERR that was read.
                List<CbmErrorQueueItem> errors = new List<CbmErrorQueueItem>();

                lock (_cbmErrorQueue)
                {
                    while (_cbmErrorQueue.Count > 0)
                    {
                        errors.Add(_cbmErrorQueue.Dequeue());
                    }
                }

                foreach (CbmErrorQueueItem error in errors)
                {
                    if (CbmErrorEvent != null)
                    {
                        try
                        {
                            CbmErrorEvent(error.Code, error.Err);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// CBMエラー通知
        /// </summary>
        /// <remarks>
        /// CBMエラーの通知は処理内で配下の各冷部品のエラーを見に行く為、時間のかかる処理を
        /// 同期的に処理させない為にスレッドを分ける
        /// </remarks>
        /// <param name="code"></param>
        /// <param name="cbmError"></param>
        private void NotifyCbmError(int code, LERR cbmError)
        {
            // Only a code that CbmError.IsError accepts can abort a running system check, and that
            // abort runs synchronously here before queuing. Every code is queued either way.
            if (CbmError.IsError(code))
            {
                // システムチェック中だったらシステムチェックを中断する
                if (IsSystemCheckRunning)
                {
                    AbortSystemCheck();
                }
            }

            // 通知要求をキューに追加する
            CbmErrorQueueItem item = new CbmErrorQueueItem();
            item.Code = code;
            item.Err = cbmError;
            lock (_cbmErrorQueue)
            {
                _cbmErrorQueue.Enqueue(item);
            }
            // The item is queued before the event is set, so the woken thread always finds it.
            _cbmErrorThreadEvent.Set();
        }

        /// <summary>
        /// CBM操作通知スレッドの処理
        /// </summary>
        private void CbmKeyOperationThreadProc()
        {
            while (true)
            {
                try
                {
                    // Drains all queued events and raises CbmKeyOperationEvent once per event, in
                    // the order they were queued.
                    _cbmKeyOperationThreadEvent.WaitOne();
                }
                catch (Exception)
                {
                    break;
                }

                List<LCEvent> errors = new List<LCEvent>();

                lock (_cbmKeyOperationQueue)
                {
                    while (_cbmKeyOperationQueue.Count > 0)
                    {
                        errors.Add(_cbmKeyOperationQueue.Dequeue());
                    }
                }

                foreach (LCEvent error in errors)
                {
                    if (CbmKeyOperationEvent != null)
                    {
                        try
                        {
                            CbmKeyOperationEvent(error);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// CBM操作通知
        /// </summary>
        /// <remarks>
        /// リモートコール内で通知すると戻りが来るまで処理が止まるので非同期で処理する
        /// </remarks>
        /// <param name="evt"></param>
        private void NotifyCbmKeyOperation(LEVT evt)
        {
            // 1件または複数の連続する操作がある場合は通知スレッドに渡す
            if (evt.N1 > 0)
            {
                // 通知要求をキューに追加する
                lock (_cbmKeyOperationQueue)
                {
                    // Nothing is queued or signalled unless N1 is positive. All events of one LEVT
                    // are enqueued inside a single lock, so they stay together and in order even
                    // if the other overload enqueues at the same time.
                    foreach (LCEvent lcevent in evt.Events)
                    {
                        _cbmKeyOperationQueue.Enqueue(lcevent);
                    }
                }
                _cbmKeyOperationThreadEvent.Set();
            }
        }

        /// <summary>
        /// CBM操作通知
        /// </summary>
        /// <param name="lcevent"></param>
        private void NotifyCbmKeyOperation(LCEvent lcevent)
        {
            // 通知要求をキューに追加する
            lock (_cbmKeyOperationQueue)
            {
                // This overload queues a single event and signals the thread on every call.
                _cbmKeyOperationQueue.Enqueue(lcevent);
            }
            _cbmKeyOperationThreadEvent.Set();
        }

        /// <summary>
        /// ステータスチェック
        /// </summary>
        private void CheckStatus()
        {
            // Nothing is polled while the device is not open.
            if (_cbmDevice.Opened)
            {
                int cret;
                lock (_cbmDevice)
                {
                    // モニター情報を更新する
                    cret = _cbmFile.Open("lmon.", 'R');
                    // Close runs only when Open succeeded, and cret then holds the Read result. So
                    // cret is 0 only if both the open and the read succeeded, and a failure skips
                    // every check below for this poll.
                    if (cret == 0)
                    {
                        cret = _cbmFile.Read(_lmon.Buffer, _lmon.Buffer.Length);
                        _cbmFile.Close();
                    }
                }

                if (cret == 0)
                {
                    // CTOエラーのチェック
                    CheckCtoStatus();

                    // カウントダウン
                    _lmon.DecrementWaitCount();

                    // エラー通知抑止中でないなら通信エラーとモジュールエラーをチェックする
                    UInt32 status1 = _lmon.STATUS1;
                    // status1 is read after CheckCtoStatus, so it already includes STATUS1_WAITCTO
                    // if that call set it.
                    UInt32 status4 = _lmon.STATUS4;
                    // The error record is read only when the wait count has reached zero, a bit of
                    // 0x10040 is set in STATUS1, and no error is held in _lerr. A warning is
                    // passed to ClearError and not kept, so a later poll can read again. Any other
                    // error is kept in _lerr, which blocks further reads until _lerr is null
                    // again.
                    if (_lmon.WaitCount == 0 && (status1 & 0x10040u) != 0 && _lerr == null)
                    {
                        // エラー情報の読み込み
                        LERR lerr = GetError();
                        if (lerr != null)
                        {
                            if (lerr.IsWarning())
                            {
                                ClearError();
                            }
                            else
                            {
                                _lerr = lerr;
                            }

                            // エラーイベントをスレッドに渡す
                            NotifyCbmError(0, lerr);
                        }
                    }

                    // Operation events are fetched only while STATUS4_LOGEVENT is set, and only a
                    // non-null LEVT is passed on.
                    if ((status4 & STATUS4_LOGEVENT) > 0)
                    {
                        // CBM上の操作情報を取得する
                        LEVT evt = GetKeyOperationEvent();
                        if (evt != null)
                        {
                            // イベントを通知する
                            NotifyCbmKeyOperation(evt);
                        }
                    }

                    // リンクの状態を更新する
                    CheckLinkStatus();

                    // MonitorDataReceived is raised synchronously on the polling thread, after the
                    // link state is updated, and only for a poll whose read succeeded.
                    if (MonitorDataReceived != null)
                    {
                        MonitorDataReceived();
                    }
                }
            }
        }

        /// <summary>
        /// CTOエラーをチェックする
        /// </summary>
        private void CheckCtoStatus()
        {
            // The oven-wait bit can be added only when _overrideWaitCto is set and the system
            // controller ID passes LCID.IsJasper.
            if (_overrideWaitCto && (LCID.IsJasper(_componentConfig.Syscon.ID)))
            {
                bool isSelectedCoolingMode = false;

                // カラムオーブンA(0)
                UInt32 status = _lmon.STATUS1;
                float ctoau = _lmon.GetR4(346);
                // Each of the four ovens counts when it is online, its STATUS1 bit is set, the
                // value at its first offset is non-zero, _ctoSel selects it, and the value at the
                // paired offset differs from it by 1 or more. For example, 40.0 against 39.5
                // differs by 0.5 and does not count, while 40.0 against 38.7 differs by 1.3 and
                // does.
                if (_componentConfig.Oven(0).IsOnline && (status & STATUS1_CTOAON) == STATUS1_CTOAON && ctoau != 0 && _ctoSel[0] && Math.Abs(_lmon.GetR4(14) - ctoau) >= 1)
                {
                    isSelectedCoolingMode = true;
                }

                // カラムオーブンB(1)
                float ctobu = _lmon.GetR4(1279);
                if (_componentConfig.Oven(1).IsOnline && (status & 0x08000000u) == 0x08000000u && ctobu != 0 && _ctoSel[1] && Math.Abs(_lmon.GetR4(1267) - ctobu) >= 1)
                {
                    isSelectedCoolingMode = true;
                }

                // カラムオーブンC(2)
                float ctocu = _lmon.GetR4(1283);
                if (_componentConfig.Oven(2).IsOnline && (status & 0x10000000u) == 0x10000000u && ctocu != 0 && _ctoSel[2] && Math.Abs(_lmon.GetR4(1271) - ctocu) >= 1)
                {
                    isSelectedCoolingMode = true;
                }

                // カラムオーブンD(3)
                float ctodu = _lmon.GetR4(1287);
                if (_componentConfig.Oven(3).IsOnline && (status & 0x20000000u) == 0x20000000u && ctodu != 0 && _ctoSel[3] && Math.Abs(_lmon.GetR4(1275) - ctodu) >= 1)
                {
                    isSelectedCoolingMode = true;
                }

                if (isSelectedCoolingMode)
                {
                    // The bit is only ever ORed in; this method never clears STATUS1_WAITCTO.
                    _lmon.STATUS1 |= STATUS1_WAITCTO;
                }
            }
        }

        /// <summary>
        /// リンクの状態を取得する
        /// </summary>
        private void CheckLinkStatus()
        {
            int notReady = 0;
            int error = 0;

            // _localTable has 12 slots, and slot idx is compared with the value GetUI1 returns at
            // IDX_LOCALTBL + idx. A negative slot is skipped, but iofIdx still advances, so the
            // later slots keep their offsets.
            int iofIdx = IDX_LOCALTBL;
            for (int idx = 0; idx < 12; idx++)
            {
                if (_localTable[idx] >= 0)
                {
                    Int32 linkStatus = _lmon.GetUI1(iofIdx);
                    // A change is reported once, when the read value first differs from the stored
                    // one. A new status of 0, 1 or 2 queues error code 1, 2 or 3 with a null LERR,
                    // and any other value is stored with no notification. For example, a slot
                    // going from 0 to 2 queues code 3 and then sets _errorStatus to 1 below.
                    if (_localTable[idx] != linkStatus)
                    {
                        if (linkStatus == 0)
                        {
                            NotifyCbmError(1, null);
                        }
                        else if (linkStatus == 1)
                        {
                            NotifyCbmError(2, null);
                        }
                        else if (linkStatus == 2)
                        {
                            NotifyCbmError(3, null);
                        }

                        _localTable[idx] = linkStatus;
                    }

                    if (_localTable[idx] == 1)
                    {
                        notReady = 1;
                    }
                    else if (_localTable[idx] == 2)
                    {
                        error = 1;
                    }
                }
                ++iofIdx;
            }

            // Both flags are rebuilt from scratch on every call, so each falls back to 0 as soon
            // as no slot holds 1 or 2.
            _notReadyStatus = notReady;
            _errorStatus = error;
        }

        /// <summary>
        /// パラメータチェック
        /// </summary>
        private void CheckParameter()
        {
            if (_cbmDevice.Opened)
            {
                int ret;
                bool needNotify = false;

                // Each flagged table is uploaded under the device lock. A non-zero return from
                // either upload only means that table does not set needNotify.
                if (_needsUpdateLPAR)
                {
                    lock (_cbmDevice)
                    {
                        ret = UploadLcPar();
                    }

                    if (ret == 0)
                    {
                        needNotify = true;
                    }
                }

                if (_needsUpdateLTBL)
                {
                    lock (_cbmDevice)
                    {
                        ret = UploadSilPar();
                    }

                    if (ret == 0)
                    {
                        needNotify = true;
                    }
                }

                // MethodDataReceived is raised at most once per call, even when both uploads
                // succeed, and it runs synchronously on the calling thread.
                if (needNotify)
                {
                    if (MethodDataReceived != null)
                    {
                        // メソッド状態変更を通知
                        MethodDataReceived();
                    }
                }
            }
        }

        /// <summary>
        /// 注入が始まったら、重複メソッドのロードを開始する。
        /// </summary>
        private void CheckInjection()
        {
            // An _overlapID of 0xFFFF skips the whole check. Once a download succeeds,
            // _overlapTableDownloaded blocks further attempts.
            if ((_overlapID != 0xFFFF) && (_overlapTableDownloaded == false))
            {
                // 対象の重複メソッドが有効中で重複メソッド未DL時にメソッドを確認する
                if ((_lmon.OVERLAPID == 0xFFFF) && ((_lmon.STATUS3 & ((uint)0x06 << 20)) == 0))
                {
                    // 重複メソッドをダウンロードを行う
                    int ret = DownloadOvlTbl();
                    // The download runs only when the monitor's OVERLAPID is 0xFFFF and bits 21
                    // and 22 of STATUS3 are clear (mask 0x06 << 20 = 0x600000). A failed download
                    // leaves the flag false, so the next call tries again under the same
                    // conditions.
                    if (ret == 0)
                    {
                        // 重複メソッドのダウンロードが完了した

                        // ダウンロードが完了した為にフラグを立てる
                        _overlapTableDownloaded = true;

                        // 重複メソッドを次のメソッドとする
                        _nextSilTbl = _ovlTbl;
                        // The downloaded table moves to _nextSilTbl and _ovlTbl is cleared, so the
                        // same table is not passed on twice.
                        _ovlTbl = null;
                    }
                }
            }
        }
    }
}
