/*
 * Holds fraction settings as twelve float values plus a list of steps kept in Time order, and
 * serializes them into one buffer. AddStep keeps the list sorted as steps arrive. ToByteArray
 * writes the fixed floats, then a 16-bit step count, then each step through its own ToByteArray at
 * nine-byte spacing.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// 分取に関する設定をまとめたクラス
    /// </summary>
    public class LFRC
    {
        /// <summary>
        /// Kept in ascending Time order by AddStep, the only method that adds to it.
        /// </summary>
        private List<LprgStep> _steps;

        /// <summary>
        /// Widthを取得or設定します。
        /// </summary>
        public float Width { get; set; }

        /// <summary>
        /// Slopeを取得or設定します。
        /// </summary>
        public float Slope { get; set; }

        /// <summary>
        /// Levelを取得or設定します。
        /// </summary>
        public float Level { get; set; }

        /// <summary>
        /// Rack Codeを取得or設定します。
        /// </summary>
        public float RackCode { get; set; }

        /// <summary>
        /// Start Vialを取得or設定します。
        /// </summary>
        public float StartVial { get; set; }

        /// <summary>
        /// End Vialを取得or設定します。
        /// </summary>
        public float EndVial { get; set; }

        /// <summary>
        /// Vial Volumeを取得or設定します。
        /// </summary>
        public float VialVolume { get; set; }

        /// <summary>
        /// Auto Delay Offsetを取得or設定します。
        /// </summary>
        public float AutoDelayOffset { get; set; }

        /// <summary>
        /// Delay Volumeを取得or設定します。
        /// </summary>
        public float DelayVolume { get; set; }

        /// <summary>
        /// Flow Rateを取得or設定します。
        /// </summary>
        public float FlowRate { get; set; }

        /// <summary>
        /// Signal Delay Volumeを取得or設定します。
        /// </summary>
        public float SignalDelayVolume { get; set; }

        /// <summary>
        /// Responseを取得or設定します。
        /// </summary>
        public float Response { get; set; }

        /// <summary>
        /// Startに設定されている分取設定ステップ数を取得するプロパティ
        /// </summary>
        public int Count
        {
            // Number of steps added so far. ToByteArray writes it as a 16-bit value at offset 88.
            get { return _steps.Count; }
        }

        /// <summary>
        /// LFRCクラスのインスタンスを初期化します
        /// </summary>
        public LFRC()
        {
            _steps = new List<LprgStep>();
        }

        /// <summary>
        /// LFRCクラスのインスタンスからバイト配列を作成します。
        /// </summary>
        /// <returns>分取データ</returns>
        /// <remarks>
        /// 分取データの構築を行います。
        /// <para>デフォルト値は-999が設定されます。</para>
        /// <para>-999はCBM-101が無効と判断する値です。</para>
        /// </remarks>
        public byte[] ToByteArray()
        {
            // Fixed 90-byte head plus nine bytes per step. With two steps the array is 108 bytes,
            // and the steps sit at offsets 90 and 99.
            Byte[] ret = new Byte[90 + 9 * _steps.Count];

            // The twelve floats fill offsets 0 to 47 in property order, each in host byte order.
            // Bytes 48 to 87 are not written and stay zero. A property that was never set is
            // written as 0.
            Array.Copy(BitConverter.GetBytes(Width), 0, ret, 0, 4);
            Array.Copy(BitConverter.GetBytes(Slope), 0, ret, 4, 4);
            Array.Copy(BitConverter.GetBytes(Level), 0, ret, 8, 4);
            Array.Copy(BitConverter.GetBytes(RackCode), 0, ret, 12, 4);
            Array.Copy(BitConverter.GetBytes(StartVial), 0, ret, 16, 4);
            Array.Copy(BitConverter.GetBytes(EndVial), 0, ret, 20, 4);
            Array.Copy(BitConverter.GetBytes(VialVolume), 0, ret, 24, 4);
            Array.Copy(BitConverter.GetBytes(AutoDelayOffset), 0, ret, 28, 4);
            Array.Copy(BitConverter.GetBytes(DelayVolume), 0, ret, 32, 4);
            Array.Copy(BitConverter.GetBytes(FlowRate), 0, ret, 36, 4);
            Array.Copy(BitConverter.GetBytes(SignalDelayVolume), 0, ret, 40, 4);
            Array.Copy(BitConverter.GetBytes(Response), 0, ret, 44, 4);

            Array.Copy(BitConverter.GetBytes((UInt16)_steps.Count), 0, ret, 88, 2);

            int index = 90;
            foreach(LprgStep step in _steps)
            {
                // Each step writes itself into the shared array at index. It must use exactly nine
                // bytes to match the stride below and the size computed above.
                step.ToByteArray(ret, index);
                index += 9;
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
        public void AddStep(LprgStep step)
        {
            // Scans back from the end for the last step whose Time is not greater than the new
            // one, and inserts just after it, so steps with equal times keep their arrival order.
            // Example: with times 0, 10 and 20 and a new step at 10, the loop stops at i = 2, so
            // the new step lands between the existing 10 and 20. An empty list inserts at 0.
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
    }
}
