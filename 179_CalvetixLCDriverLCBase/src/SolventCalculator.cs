/*
 * Computes how much of each of up to four solvents, A to D, an LC pump consumes over a run, and
 * the flow of each solvent at the moment the run stops. The public getters compute lazily: the
 * first read runs CalcAmount, which turns the info's flow program into a list of FlowSection time
 * spans, asks each span for its four volumes and sums them. The results stay cached until setting
 * the info or the stop time calls Reset. Each FlowSection counts time in whole 0.01-minute ticks,
 * integrates flow exactly, integrates solvent percentages either in closed form or by per-tick
 * sums through GradientCurveCalculator, and gives solvent A whatever volume B, C and D leave over.
 */
using System.Collections.Generic;

using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// LC の溶媒消費量算出クラス
    /// </summary>
    public class SolventCalculator
    {
        /// <summary>
        /// 計算済みフラグ
        /// </summary>
        private bool _calc = false;

        /// <summary>
        /// 溶媒Aの消費量
        /// </summary>
        private double _solventA_Amount = 0;
        /// <summary>
        /// 溶媒Bの消費量
        /// </summary>
        private double _solventB_Amount = 0;
        /// <summary>
        /// 溶媒Cの消費量
        /// </summary>
        private double _solventC_Amount = 0;
        /// <summary>
        /// 溶媒Dの消費量
        /// </summary>
        private double _solventD_Amount = 0;

        /// <summary>
        /// 溶媒Aの停止時流量
        /// </summary>
        private double _stopFlowA = 0;
        /// <summary>
        /// 溶媒Bの停止時流量
        /// </summary>
        private double _stopFlowB = 0;
        /// <summary>
        /// 溶媒Cの停止時流量
        /// </summary>
        private double _stopFlowC = 0;
        /// <summary>
        /// 溶媒Dの停止時流量
        /// </summary>
        private double _stopFlowD = 0;

        /// <summary>
        /// ComponentID
        /// </summary>
        private EnumComponentID _componentID;

        /// <summary>
        /// SolventCalculatorInfo
        /// </summary>
        private SolventCalculatorInfo _info = null;

        /// <summary>
        /// システム停止時間
        /// </summary>
        private double _systemStopTime = 0;

        /// <summary>
        /// 溶媒Aの消費量を取得する。
        /// </summary>
        public double SolventA_Amount
        {
            get
            {
                // Every getter shares this guard, so whichever property is read first triggers the
                // single calculation and the rest return cached fields; while the info is null,
                // CalcAmount leaves the flag false, so the getter returns 0 and tries again on the
                // next read.
                if (!_calc)
                {
                    CalcAmount();
                }

                return _solventA_Amount;
            }
        }

        /// <summary>
        /// 溶媒Bの消費量を取得する。
        /// </summary>
        public double SolventB_Amount
        {
            get
            {
                if (!_calc)
                {
                    CalcAmount();
                }

                return _solventB_Amount;
            }
        }

        /// <summary>
        /// 溶媒Cの消費量を取得する。
        /// </summary>
        public double SolventC_Amount
        {
            get
            {
                if (!_calc)
                {
                    CalcAmount();
                }

                return _solventC_Amount;
            }
        }

        /// <summary>
        /// 溶媒Dの消費量を取得する。
        /// </summary>
        public double SolventD_Amount
        {
            get
            {
                if (!_calc)
                {
                    CalcAmount();
                }

                return _solventD_Amount;
            }
        }

        /// <summary>
        /// 溶媒Aの停止時流量を取得する。
        /// </summary>
        public double StopFlowA
        {
            get
            {
                if (!_calc)
                {
                    CalcAmount();
                }

                // Stop flows are filled in the same CalcAmount pass as the amounts, so reading a
                // stop flow first also fills every amount field.
                return _stopFlowA;
            }
        }

        /// <summary>
        /// 溶媒Bの停止時流量を取得する。
        /// </summary>
        public double StopFlowB
        {
            get
            {
                if (!_calc)
                {
                    CalcAmount();
                }

                return _stopFlowB;
            }
        }

        /// <summary>
        /// 溶媒Cの停止時流量を取得する。
        /// </summary>
        public double StopFlowC
        {
            get
            {
                if (!_calc)
                {
                    CalcAmount();
                }

                return _stopFlowC;
            }
        }

        /// <summary>
        /// 溶媒Dの停止時流量を取得する。
        /// </summary>
        public double StopFlowD
        {
            get
            {
                if (!_calc)
                {
                    CalcAmount();
                }

                return _stopFlowD;
            }
        }

        /// <summary>
        /// ComponentIDを設定する。
        /// </summary>
        public EnumComponentID ComponentID
        {
            set
            {
                // Unlike the info and stop-time setters, this one does not call Reset, so a new ID
                // is only used by a calculation that runs after the next Reset.
                _componentID = value;
            }
        }

        /// <summary>
        /// SolventCalculatorInfoを設定する。
        /// </summary>
        public SolventCalculatorInfo SolventCalculatorInfo
        {
            set
            {
                _info = value;

                // Reset is required because CalcAmount adds section volumes onto the amount fields
                // with +=; without clearing them, a recalculation would add to the previous
                // totals.
                Reset();
            }
        }

        /// <summary>
        /// システム停止時間を設定する。
        /// </summary>
        public double SystemStopTime
        {
            set
            {
                _systemStopTime = value;

                // The stop time is only read when method stop time is disabled in
                // OptionalSettings, but any change still clears the cached results.
                Reset();
            }
        }

        public SolventCalculator()
        {
            // Starts in the uncalculated state so the first getter read runs CalcAmount.
            Reset();
        }

        /// <summary>
        /// 退避データをクリアする。
        /// </summary>
        private void Reset()
        {
            // Clearing the flag alone would not be enough, since the amounts below are accumulated
            // rather than assigned.
            _calc = false;

            _solventA_Amount = 0;
            _solventB_Amount = 0;
            _solventC_Amount = 0;
            _solventD_Amount = 0;

            _stopFlowA = 0;
            _stopFlowB = 0;
            _stopFlowC = 0;
            _stopFlowD = 0;
        }

        /// <summary>
        /// 消費量の算出
        /// </summary>
        private void CalcAmount()
        {
            // Without info there is nothing to integrate; returning before _calc is set keeps
            // every getter at 0 and makes each later read try again.
            if (_info == null)
            {
                return;
            }

            int signalCount;
            // Sets how many solvents the pump mixes. BGE and BINPUMP use A and B, TGE uses A to C,
            // LPGE uses A to D, and any other ID uses A only.
            switch (_componentID)
            {
                // Example: TGE gives signalCount 3, so PercentB and PercentC are read below and
                // every D percent stays at -1.
                case EnumComponentID.BGE:
                case EnumComponentID.BINPUMP:
                    signalCount = 2;
                    break;
                case EnumComponentID.TGE:
                    signalCount = 3;
                    break;
                case EnumComponentID.LPGE:
                    signalCount = 4;
                    break;
                default:
                    signalCount = 1;
                    break;
            }

            double stopTime = 0;
            // When the global option enables method stop time, the info's own StopTime bounds the
            // run; otherwise the value given through SystemStopTime does, and only that case cuts
            // flow-program entries short in the loop below.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                stopTime = _systemStopTime;
            }
            else
            {
                stopTime = _info.StopTime;
            }
            double startFlow = _info.Flow;
            // -1 marks a solvent the pump does not use; FlowSection skips any solvent whose start
            // percent is negative and the stop-flow lines give it 0, so with signalCount 1 all
            // flow is counted as A.
            double startPercentB = (signalCount >= 2) ? _info.PercentB : -1;
            double startPercentC = (signalCount >= 3) ? _info.PercentC : -1;
            double startPercentD = (signalCount >= 4) ? _info.PercentD : -1;
            // Curves are read regardless of signalCount; they only affect solvents whose percent
            // is not -1.
            int curveB = _info.CurveB;
            int curveC = _info.CurveC;
            int curveD = _info.CurveD;

            // Sections are built first and integrated afterward in a single summing loop.
            List<FlowSection> secData = new List<FlowSection>();

            // フローリストが空の場合、イソクラティック流量として算出
            List<FlowProgramData> flowList = _info.FlowProgram;
            // A null list and an empty list both take the constant-flow path.
            if ((flowList == null) || (flowList.Count == 0))
            {
                // One section from time 0 to stopTime at the starting flow and percents, with each
                // solvent's start and end values equal.
                secData.Add(new FlowSection(stopTime, startFlow, startFlow,
                    startPercentB, startPercentB, curveB,
                    startPercentC, startPercentC, curveC,
                    startPercentD, startPercentD, curveD));

                // Example: flow 1.0, B 30, C 20 and D -1 give stop flows of 0.3 for B, 0.2 for C
                // and 0 for D, leaving A the remainder of 0.5.
                _stopFlowB = (startPercentB >= 0) ? startFlow * (startPercentB / 100) : 0;
                _stopFlowC = (startPercentC >= 0) ? startFlow * (startPercentC / 100) : 0;
                _stopFlowD = (startPercentD >= 0) ? startFlow * (startPercentD / 100) : 0;
                _stopFlowA = startFlow - (_stopFlowB + _stopFlowC + _stopFlowD);
            }
            else
            {
                // These hold the values at the end of the previous section, which are the start of
                // the next one; the first section starts at time 0 with the info's flow, percents
                // and curves.
                double startTime = 0;
                double endFlow = startFlow;
                double endPercentB = startPercentB;
                double endPercentC = startPercentC;
                double endPercentD = startPercentD;
                int endCurveB = curveB;
                int endCurveC = curveC;
                int endCurveD = curveD;
                // Each entry is a time point that closes the section begun at the previous point;
                // that section runs from the previous values to this entry's values along the
                // previous point's curve.
                foreach (FlowProgramData data in flowList)
                {
                    // When method stop time is enabled, no entry is cut short, so entries later
                    // than stopTime still add full sections.
                    double val_Time = data.Time;
                    double val_Flow = data.Flow;
                    double val_PercentB = (signalCount >= 2) ? data.PercentB : -1;
                    double val_PercentC = (signalCount >= 3) ? data.PercentC : -1;
                    double val_PercentD = (signalCount >= 4) ? data.PercentD : -1;

                    // システム停止時間を超える場合、ここで一端計算を終了
                    if (!OptionalSettings.Settings.MethodStopTimeEnabled && val_Time > stopTime)
                    {
                        // システム停止時間を区切りとした区間を追加
                        val_Flow = endFlow + (val_Flow - endFlow) * ((stopTime - startTime) / (val_Time - startTime));
                        val_PercentB = GradientCurveCalculator.GetGradientCurve(stopTime - startTime, endCurveB, startTime, endPercentB, val_Time, val_PercentB);
                        val_PercentC = GradientCurveCalculator.GetGradientCurve(stopTime - startTime, endCurveC, startTime, endPercentC, val_Time, val_PercentC);
                        val_PercentD = GradientCurveCalculator.GetGradientCurve(stopTime - startTime, endCurveD, startTime, endPercentD, val_Time, val_PercentD);
                        // The shortened section spans stopTime minus startTime and ends at the
                        // values interpolated at the stop time; example: previous point at time 0
                        // with flow 1.0, entry at time 10 with flow 2.0 and stop time 5 give a
                        // stop flow of 1.0 + 1.0 × 5/10 = 1.5.
                        secData.Add(new FlowSection(stopTime - startTime, endFlow, val_Flow,
                            endPercentB, val_PercentB, endCurveB,
                            endPercentC, val_PercentC, endCurveC,
                            endPercentD, val_PercentD, endCurveD));

                        // システム停止時間区間の停止時流量を算出
                        startTime = stopTime;
                        _stopFlowB = (val_PercentB >= 0) ? val_Flow * (val_PercentB / 100) : 0;
                        _stopFlowC = (val_PercentC >= 0) ? val_Flow * (val_PercentC / 100) : 0;
                        _stopFlowD = (val_PercentD >= 0) ? val_Flow * (val_PercentD / 100) : 0;
                        _stopFlowA = val_Flow - (_stopFlowB + _stopFlowC + _stopFlowD);

                        // Later entries are ignored, and since startTime now equals stopTime, no
                        // tail section is added after the loop.
                        break;
                    }

                    // 区間を追加
                    secData.Add(new FlowSection(val_Time - startTime, endFlow, val_Flow,
                        endPercentB, val_PercentB, endCurveB,
                        endPercentC, val_PercentC, endCurveC,
                        endPercentD, val_PercentD, endCurveD));

                    // 次の区間開始データを更新
                    startTime = val_Time;
                    // Curves come from the entry itself, not from the info, so the curve set at a
                    // time point shapes the section that follows it.
                    endPercentB = val_PercentB;
                    endPercentC = val_PercentC;
                    endPercentD = val_PercentD;
                    endCurveB = data.CurveB;
                    endCurveC = data.CurveC;
                    endCurveD = data.CurveD;

                    // 直前区間の流量を更新
                    endFlow = val_Flow;

                    // 最後の区間を計算したら停止時流量を算出
                    _stopFlowB = (val_PercentB >= 0) ? val_Flow * (val_PercentB / 100) : 0;
                    // Overwritten on every entry, so after the loop these hold the values of the
                    // last entry processed.
                    _stopFlowC = (val_PercentC >= 0) ? val_Flow * (val_PercentC / 100) : 0;
                    _stopFlowD = (val_PercentD >= 0) ? val_Flow * (val_PercentD / 100) : 0;
                    _stopFlowA = val_Flow - (_stopFlowB + _stopFlowC + _stopFlowD);
                }

                // 計算終了時間がシステム停止時間に満たない場合、最後の流量を維持するデータを追加
                if (startTime < stopTime)
                {
                    // A flat tail from the last point to stopTime keeps the last flow and
                    // percents; example: a last point at 8 min with a stop time of 10 adds a
                    // 2-minute section, while a last point at or beyond stopTime adds nothing.
                    secData.Add(new FlowSection(stopTime - startTime, endFlow, endFlow,
                        endPercentB, endPercentB, endCurveB,
                        endPercentC, endPercentC, endCurveC,
                        endPercentD, endPercentD, endCurveD));
                }
            }

            // 計算する
            foreach (FlowSection section in secData)
            {
                double amountA;
                double amountB;
                double amountC;
                double amountD;
                // Each section returns volumes already converted back from its internal units, so
                // they can be summed directly.
                section.CalcAmount(out amountA, out amountB, out amountC, out amountD);

                _solventA_Amount += amountA;
                _solventB_Amount += amountB;
                _solventC_Amount += amountC;
                _solventD_Amount += amountD;
            }

            // Set only after every section has been summed.
            _calc = true;
        }

        /// <summary>
        /// 溶媒消費量算出用の指定時間区間クラス
        /// </summary>
        private class FlowSection
        {
            /// <summary>
            /// 時間 [0.01min]
            /// </summary>
            private int _timeSpan;

            /// <summary>
            /// 開始 流量 [uL/min]
            /// </summary>
            private double _startFlow;
            /// <summary>
            /// 開始 溶媒Bの濃度 [%]
            /// </summary>
            private double _startConcB;
            /// <summary>
            /// 開始 溶媒Cの濃度 [%]
            /// </summary>
            private double _startConcC;
            /// <summary>
            /// 開始 溶媒Dの濃度 [%]
            /// </summary>
            private double _startConcD;

            /// <summary>
            /// 終了 流量 [uL/min]
            /// </summary>
            private double _endFlow;
            /// <summary>
            /// 終了 溶媒Bの濃度 [%]
            /// </summary>
            private double _endConcB;
            /// <summary>
            /// 終了 溶媒Cの濃度 [%]
            /// </summary>
            private double _endConcC;
            /// <summary>
            /// 終了 溶媒Dの濃度 [%]
            /// </summary>
            private double _endConcD;

            /// <summary>
            /// 溶媒Bの濃度カーブ
            /// </summary>
            private int _curveB;
            /// <summary>
            /// 溶媒Cの濃度カーブ
            /// </summary>
            private int _curveC;
            /// <summary>
            /// 溶媒Dの濃度カーブ
            /// </summary>
            private int _curveD;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="timeSpan">時間</param>
            /// <param name="startFlow">開始 流量</param>
            /// <param name="endFlow">終了 流量</param>
            /// <param name="startConcB">開始 溶媒Bの濃度</param>
            /// <param name="endConcB">終了 溶媒Bの濃度</param>
            /// <param name="curveB">溶媒Bの濃度カーブ</param>
            /// <param name="startConcC">開始 溶媒Cの濃度</param>
            /// <param name="endConcC">終了 溶媒Cの濃度</param>
            /// <param name="curveC">溶媒Cの濃度カーブ</param>
            /// <param name="startConcD">開始 溶媒Dの濃度</param>
            /// <param name="endConcD">終了 溶媒Dの濃度</param>
            /// <param name="curveD">溶媒Dの濃度カーブ</param>
            public FlowSection(double timeSpan, double startFlow, double endFlow,
                double startConcB = -1, double endConcB = -1, int curveB = 0,
                double startConcC = -1, double endConcC = -1, int curveC = 0,
                double startConcD = -1, double endConcD = -1, int curveD = 0)
            {
                // 計算に使うため、小数点以下を切り捨てて整数化
                this._timeSpan = (int)(timeSpan * 100);

                // 使用しやすいように、uLに単位変更
                this._startFlow = startFlow * 1000;
                // Example: a span of 2.345 min becomes 234 ticks, dropping the remaining 0.005
                // min, and a flow of 1.5 is stored as 1500; any span under 0.01 min becomes 0
                // ticks and yields no volume.
                this._endFlow = endFlow * 1000;

                // The default -1 concentrations and curve 0 match the unused-solvent marker,
                // though every call in SolventCalculator passes all arguments.
                this._startConcB = startConcB;
                this._endConcB = endConcB;
                this._curveB = curveB;

                this._startConcC = startConcC;
                this._endConcC = endConcC;
                this._curveC = curveC;

                this._startConcD = startConcD;
                this._endConcD = endConcD;
                this._curveD = curveD;
            }

            /// <summary>
            /// 指定時間の各溶媒の消費量を算出
            /// </summary>
            /// <param name="amountA">溶媒Aの消費量</param>
            /// <param name="amountB">溶媒Bの消費量</param>
            /// <param name="amountC">溶媒Cの消費量</param>
            /// <param name="amountD">溶媒Dの消費量</param>
            public void CalcAmount(out double amountA, out double amountB, out double amountC, out double amountD)
            {
                amountA = 0;
                amountB = 0;
                amountC = 0;
                amountD = 0;

                // With no ticks every volume stays 0, so the integration and unit conversion are
                // skipped.
                if (_timeSpan == 0)
                {
                    return;
                }

                // 指定時間、指定流量の体積計算
                if (_endFlow == _startFlow)
                {
                    // Exact equality of the scaled flows selects the constant-flow path; a section
                    // whose flow changes even slightly goes through the per-tick loops of
                    // CalcGrad.
                    CalcIso(out amountA, out amountB, out amountC, out amountD);
                }
                // 指定時間、流量が変動する場合の体積計算
                else
                {
                    CalcGrad(out amountA, out amountB, out amountC, out amountD);
                }

                // 算出時は、[uL/min] * [0.01min] で体積が出るので、単位変更
                amountA = amountA / 100000;
                // Flow scaled by 1000 times ticks of 1/100 minute is 100000 times the volume in
                // the flow's input unit; example: flow 1.0 is stored as 1000, and over 100 ticks
                // that gives 100000, reported as 1.0.
                amountB = amountB / 100000;
                amountC = amountC / 100000;
                amountD = amountD / 100000;
            }

            /// <summary>
            /// イソクラティック溶媒の消費量を算出
            /// </summary>
            /// <param name="amountA">溶媒Aの消費量</param>
            /// <param name="amountB">溶媒Bの消費量</param>
            /// <param name="amountC">溶媒Cの消費量</param>
            /// <param name="amountD">溶媒Dの消費量</param>
            private void CalcIso(out double amountA, out double amountB, out double amountC, out double amountD)
            {
                // Total volume at constant flow; example: 1000 × 200 ticks gives 200000 before
                // conversion.
                double amount = this._startFlow * _timeSpan;

                amountA = amount;
                amountB = 0;
                amountC = 0;
                amountD = 0;

                // 流量と濃度から、体積を計算する。
                if (this._startConcD >= 0)
                {
                    // Curve 0 means a straight percent ramp computed in closed form; any other
                    // curve value is sampled tick by tick.
                    if (this._curveD == 0)
                    {
                        // 直線
                        amountD = CalcLinear(_timeSpan, _startFlow, _startConcD, _endConcD);
                    }
                    else
                    {
                        // カーブ
                        amountD = CalcCurve(this._curveD, _timeSpan, _startFlow, _startConcD, _endConcD);
                    }
                }
                if (this._startConcC >= 0)
                {
                    if (this._curveC == 0)
                    {
                        // 直線
                        amountC = CalcLinear(_timeSpan, _startFlow, _startConcC, _endConcC);
                    }
                    else
                    {
                        // カーブ
                        amountC = CalcCurve(this._curveC, _timeSpan, _startFlow, _startConcC, _endConcC);
                    }
                }
                if (this._startConcB >= 0)
                {
                    if (this._curveB == 0)
                    {
                        // 直線
                        amountB = CalcLinear(_timeSpan, _startFlow, _startConcB, _endConcB);
                    }
                    else
                    {
                        // カーブ
                        amountB = CalcCurve(this._curveB, _timeSpan, _startFlow, _startConcB, _endConcB);
                    }
                }

                // 溶媒A の消費量を算出
                double remainderA = amount - (amountB + amountC + amountD);

                // A negative remainder means B, C and D together exceed the total volume; A gets 0
                // and the excess comes out of B first, then C, with D kept unless it alone exceeds
                // the total.
                if (remainderA < 0)
                {
                    amountA = 0;

                    // BCDの体積の方が流量体積よりも大きい場合、各溶媒の体積を算出しなおす。
                    // BC を 0 にするパターン
                    if (-remainderA > amountB)
                    {
                        // Example: a total of 100 with B 10, C 60 and D 50 leaves a remainder of
                        // -20; the 20 exceeds B, so B becomes 0 and C becomes 100 - 50 = 50.
                        amountB = 0;

                        // D でアウトするパターン
                        if (amount < amountD)
                        {
                            amountC = 0;
                            // If D alone exceeds the total, D is capped at the total and B and C
                            // get nothing, so the four amounts still add up to the total.
                            amountD = amount;
                        }
                        // C でアウトするパターン
                        else
                        {
                            amountC = amount - amountD;
                        }
                    }
                    // B で調整して終了するパターン
                    else
                    {
                        // Example: a total of 100 with B 30, C 40 and D 50 leaves a remainder of
                        // -20, which B can absorb, so B becomes 10 and the amounts add up to 100.
                        amountB = amountB + remainderA;
                    }
                }
                // 溶媒A の消費量が算出できる場合
                else
                {
                    // Normal case: A takes what B, C and D leave; example: a total of 100 with B
                    // 30 and C 20 leaves A 50.
                    amountA = amountA - (amountB + amountC + amountD);
                }
            }

            /// <summary>
            /// 上昇（下降）勾配溶媒の消費量を算出
            /// </summary>
            /// <param name="amountA">溶媒Aの消費量</param>
            /// <param name="amountB">溶媒Bの消費量</param>
            /// <param name="amountC">溶媒Cの消費量</param>
            /// <param name="amountD">溶媒Dの消費量</param>
            private void CalcGrad(out double amountA, out double amountB, out double amountC, out double amountD)
            {
                double amount = this._startFlow * _timeSpan;
                // The total is the exact area under a linear flow ramp; example: flow 1000 to 2000
                // over 100 ticks gives 100000 + 50000 = 150000.
                amount += (this._endFlow - this._startFlow) * (_timeSpan) / 2;

                amountA = amount;
                amountB = 0;
                amountC = 0;
                amountD = 0;

                // 濃度カーブを考慮して、体積を計算・累積する。
                if (this._startConcD >= 0)
                {
                    // Solvent volumes are a left Riemann sum over ticks 0 to _timeSpan - 1, each
                    // using the interpolated flow and the curve percent at the tick's start; end
                    // values are never sampled, so the sum can differ slightly from the exact
                    // total above.
                    for (int i = 0; i < _timeSpan; i++)
                    {
                        // Example: flow 1000 to 2000 over 100 ticks gives 1000 at tick 0 and 1500
                        // at tick 50.
                        double flow = _startFlow + (_endFlow - _startFlow) * (i / (double)(_timeSpan));
                        // The curve runs from the start concentration at tick 0 to the end
                        // concentration at tick _timeSpan, so the tick index is the position along
                        // it.
                        double percent = GradientCurveCalculator.GetGradientCurve((double)i, this._curveD, 0, _startConcD,
                                                                                  (double)_timeSpan, _endConcD);

                        amountD += flow * (percent / 100);
                    }
                }
                if (this._startConcC >= 0)
                {
                    for (int i = 0; i < _timeSpan; i++)
                    {
                        double flow = _startFlow + (_endFlow - _startFlow) * (i / (double)(_timeSpan));
                        double percent = GradientCurveCalculator.GetGradientCurve((double)i, this._curveC, 0, _startConcC,
                                                                                  (double)_timeSpan, _endConcC);

                        amountC += flow * (percent / 100);
                    }
                }
                if (this._startConcB >= 0)
                {
                    for (int i = 0; i < _timeSpan; i++)
                    {
                        double flow = _startFlow + (_endFlow - _startFlow) * (i / (double)(_timeSpan));
                        double percent = GradientCurveCalculator.GetGradientCurve((double)i, this._curveB, 0, _startConcB,
                                                                                  (double)_timeSpan, _endConcB);

                        amountB += flow * (percent / 100);
                    }
                }

                // 溶媒A の消費量を算出
                double remainderA = amount - (amountB + amountC + amountD);

                // Same trimming order as in CalcIso when B, C and D add up to more than the ramped
                // total.
                if (remainderA < 0)
                {
                    amountA = 0;

                    // BCDの体積の方が流量体積よりも大きい場合、各溶媒の体積を算出しなおす。
                    // BC を 0 にするパターン
                    if (-remainderA > amountB)
                    {
                        amountB = 0;

                        // D でアウトするパターン
                        if (amount < amountD)
                        {
                            amountC = 0;
                            amountD = amount;
                        }
                        // C でアウトするパターン
                        else
                        {
                            amountC = amount - amountD;
                        }
                    }
                    // B で調整して終了するパターン
                    else
                    {
                        amountB = amountB + remainderA;
                    }
                }
                // 溶媒A の消費量が算出できる場合
                else
                {
                    // A is the remainder of the trapezoid total after B, C and D.
                    amountA = amountA - (amountB + amountC + amountD);
                }
            }

            /// <summary>
            /// 直線の体積を算出
            /// </summary>
            /// <param name="timeSpan">時間</param>
            /// <param name="startFlow">開始 流量</param>
            /// <param name="startConc">開始 濃度</param>
            /// <param name="endConc">終了 濃度</param>
            /// <returns></returns>
            private double CalcLinear(int timeSpan, double startFlow, double startConc, double endConc)
            {
                double amount = 0;

                // カーブが直線（カーブ０）の場合は、開始と終了から算出
                amount = startFlow * (startConc / 100) * timeSpan
                        + startFlow * ((endConc - startConc) / 100) * timeSpan / 2;

                // The first term is the rectangle at the start percent and the second is the
                // triangle of the percent change; example: flow 1000 from 10% to 30% over 100
                // ticks gives 10000 + 10000 = 20000, and a falling percent makes the second term
                // negative.
                return amount;
            }

            /// <summary>
            /// カーブの体積を算出
            /// </summary>
            /// <param name="curve">カーブ</param>
            /// <param name="timeSpan">時間</param>
            /// <param name="startFlow">開始 流量</param>
            /// <param name="startConc">開始 濃度</param>
            /// <param name="endConc">終了 濃度</param>
            /// <returns></returns>
            private double CalcCurve(int curve, int timeSpan, double startFlow, double startConc, double endConc)
            {
                double amount = 0;

                // カーブは、単位時間単位で演算して積算する。
                for (int i = 0; i < timeSpan; i++)
                {
                    // Each tick uses the curve percent at its start at constant flow, so the end
                    // percent is never sampled; 100 ticks make 100 calls.
                    double percent = GradientCurveCalculator.GetGradientCurve((double)i, curve, 0, startConc, (double)timeSpan, endConc);
                    amount += startFlow * (percent / 100);
                }

                // Returned in the same flow-times-ticks units as the total in CalcIso, so the
                // remainder there can be taken directly.
                return amount;
            }
        }
    }
}
