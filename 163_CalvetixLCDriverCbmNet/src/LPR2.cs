/*
 * Builds a time program as a list of twelve-byte steps kept in ascending Time order, and
 * serializes it as a 16-bit step count followed by the steps. Steps arrive through AddStep or by
 * merging another program. Merge collapses all Stop steps (function 0x61) into one, placed at the
 * time of the last Stop in the merged list. IsOverStopTime and GetTimeOfLastStep inspect the last
 * step, which the ordering makes the latest.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// LPR2ファイル
    /// </summary>
    public class LPR2
    {
        private List<Lpr2Step> _steps;

        /// <summary>
        /// Stopステップコマンド
        /// </summary>
        /// <remarks>ファイル上に記載されるべき最終コマンド。</remarks>
        public static byte StopCode { get { return 0x61; } }

        /// <summary>
        /// Count
        /// </summary>
        public int Count
        {
            get
            {
                return _steps.Count;
            }
        }

        /// <summary>
        /// LPR2クラスを初期化します
        /// </summary>
        public LPR2()
        {
            _steps = new List<Lpr2Step>();
        }

        /// <summary>
        /// LPR2クラスのインスタンスからバイト配列を作成します。
        /// </summary>
        /// <returns>LPR2のバイト配列</returns>
        public byte[] ToByteArray()
        {
            // Two count bytes plus twelve per step. Three steps give 38 bytes, with the steps at
            // 2, 14 and 26.
            Byte[] ret = new Byte[2 + 12 * _steps.Count];

            Array.Copy( BitConverter.GetBytes((UInt16)_steps.Count), 0, ret, 0, 2);

            int index = 2;
            foreach (Lpr2Step step in _steps)
            {
                step.ToByteArray(ret, index);
                index += 12;
            }
            return ret;
        }

        /// <summary>
        /// ステップの予約を行います
        /// </summary>
        /// <param name="step">予約設定</param>
        /// <remarks>
        /// 時間(Time)順にソートされます。
        /// 昇順
        /// </remarks>
        public void AddStep(Lpr2Step step)
        {
            // The new step goes after every step whose Time is not greater than its own, so ties
            // keep arrival order, and an empty list inserts at 0.
            int i;
            for (i = _steps.Count; i > 0; i--)
            {
                if (_steps[i - 1].Time <= step.Time)
                {
                    break;
                }
            }

            _steps.Insert(i, step);
        }

        /// <summary>
        /// 他の分析条件を現在のステップに組み合わせます。
        /// </summary>
        /// <param name="program">組み合わせるプログラム</param>
        /// <remarks>
        /// Mergeメソッドを実行する場合は、プログラムの最終ステップとなるStopステップを予約しないでください。
        /// 他プログラムに設定されている最終ステップを無視します。
        /// </remarks>
        public void Merge(LPR2 program)
        {
            // The cursor only moves forward, which relies on the other program's steps being in
            // ascending Time, as AddStep keeps them. Each incoming step is placed after all
            // current steps with an equal or earlier Time. The step objects are shared with the
            // other program, not copied.
            int i = 0;
            foreach (Lpr2Step step2 in program._steps)
            {
                for (; i < _steps.Count && _steps[i].Time <= step2.Time; i++) { }

                _steps.Insert(i, step2);
            }

            //stepの最終に0x61が設定されている場合は作成してはいけない
            //Mergeにより、必ずStopコマンドが挿入される結果に
            if (_steps.Exists(x => (x.Func == 0x61)))
            {
                //記載のStopコマンドは一個なので、今回はそれを除去する必要がある
                var stopTime = _steps.Last(x => (x.Func == 0x61)).Time;
                //除去後、合成先のLPR2終了時間にStopステップを挿入
                _steps.RemoveAll(x => (x.Func == 0x61));
                // Example: if this program stops at 30 and the merged one at 50, the last Stop in
                // the sorted list is at 50, so exactly one Stop step remains, at 50.
                AddStep(new Lpr2Step(stopTime, 0x61, 0.0F) );
            }
        }

        /// <summary>
        /// LPR2に設定されている時間が0になっても終わらないかどうか
        /// </summary>
        /// <returns></returns>
        public bool IsOverStopTime()
        {
            // An empty program counts as not running past its stop.
            if( _steps.Count == 0 ) { return false; }

            // True only when the final step is something other than Stop.
            if (_steps.Last().Func == 0x61)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// グラジエントが終了するまでの時間が計算されて入っている
        /// </summary>
        /// <returns>LPR2最終ステップの設定時間(sec)</returns>
        /// <remarks>sec単位なので小数点以下は入っていない</remarks>
        public int GetTimeOfLastStep()
        {
            if( _steps.Count == 0 ) { return 0; }

            // The last step carries the greatest Time because of the sort order. An empty program
            // returns 0.
            return (int)_steps.Last().Time;
        }

    } // public class LPR2
}
