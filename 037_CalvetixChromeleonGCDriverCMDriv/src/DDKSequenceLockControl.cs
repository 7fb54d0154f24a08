using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
    /// <summary>
    /// Sequence lock 状態の制御
    /// </summary>
    public class DDKSequenceLockControl : ISequenceLockControl
    {
        /// <summary>
        /// シーケンス情報
        /// </summary>
        private Dionex.Chromeleon.Symbols.ISequencePreflight _sequencePreflight = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sequencePreflight">シーケンス情報</param>
        public DDKSequenceLockControl(Dionex.Chromeleon.Symbols.ISequencePreflight sequencePreflight)
        {
            this._sequencePreflight = sequencePreflight;
        }

        /// <summary>
        /// 装置 ID の取得
        /// </summary>
        /// <returns>装置 ID</returns>
        public string GetInstrumentID()
        {
            return this._sequencePreflight.InstrumentID.ToString();
        }

        /// <summary>
        /// 次のサンプルの Prepare を終了する(それ以降のサンプルがロックされる)
        /// </summary>
        /// <remarks>
        /// Colect を開始しても、次のサンプルの Prepare が開始されるだけで、Collect が開始されるわけではない。
        /// (ただし「Return control to driver during sample preparation in sequence」が有効であることが条件)
        /// 
        /// サンプルフローを前単に整理すると
        /// [Connecting]→[Initializing]→[Waiting for sample]→[Transporting & preparing]→[Running]→...
        /// この状態で、次のサンプルの Prepare をロック状態にすると、次のように進む
        /// [Running]→[Transporting & preparing]→[Running]→...
        /// </remarks>
        public void LockNextSample()
        {
            if (this._sequencePreflight == null)
            {
                return;
            }

            // Allows preparation up to the sample after the running one; for example RunningIndex
            // 3 gives LastPreparingIndex 4.
            this._sequencePreflight.LastPreparingIndex = this._sequencePreflight.RunningIndex + 1;
        }

        /// <summary>
        /// シーケンスの全サンプルについて、 Prepare を終了する(実際の注入は続く)
        /// </summary>
        public void LockAllSamples()
        {
            if (this._sequencePreflight == null)
            {
                return;
            }

            // The last index of the sample list, so every sample can be prepared; an empty list
            // gives -1.
            this._sequencePreflight.LastPreparingIndex = this._sequencePreflight.Samples.Count - 1;
        }
    }
}
