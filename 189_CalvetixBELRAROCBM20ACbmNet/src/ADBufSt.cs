/*
 * Fans device buffer data out to twenty ADBuf channels. SetData reads each point from an LBufSt as
 * an array with one value per channel plus a shared flag, and gives value ch to channel ch. Every
 * Start, Stop and Rate event is copied to all channels, so their timing stays identical. The use
 * flags do not limit where data goes; they only decide BufUse and which channels EndOfData waits
 * for.
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// 波形データを保持するバッファ構造
    /// チャンネル単位に実現したが全チャンネル共有とした。
    /// </summary>
    public class ADBufSt
    {
        private const int CH_COUNT = 20;  // チャンネル数

        private ADBuf[] _adBuf;         // AD波形データバッファ配列
        private bool[] _useFlag;        // 使用フラグ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ADBufSt()
        {
            // AD波形データバッファ配列
            _adBuf = new ADBuf[CH_COUNT];
            // 使用フラグ配列
            _useFlag = new bool[CH_COUNT];

            // AD波形データバッファの生成
            for (int i = 0; i < CH_COUNT; i++)
            {
                _adBuf[i] = new ADBuf();
                _useFlag[i] = false;
            }
        }

        /// <summary>
        /// データをクリアする(開始)
        /// </summary>
        public void Reset()
        {
            // 全チャンネル
            for (int ch = 0; ch < CH_COUNT; ch++)
            {
                // Every channel is reset, used or not.
                _adBuf[ch].Reset();
            }
        }

        /// <summary>
        /// ADBufのチャンネルを有効にする
        /// CBM20AのためADBufStは全チャンネル共用で製作した。
        /// 以下に制御パラメータがあるが処理は変えていない。
        /// </summary>
        /// <param name="index">チャンネル番号</param>
        /// <param name="bufUse">チャンネル有効フラグ</param>
        public void EnableADBuf(int index, bool bufUse = true)
        {
            // Only recorded; SetData still feeds this channel either way.
            _useFlag[index] = bufUse;
        }

        /// <summary>
        /// ADBufインスタンスを取得する
        /// </summary>
        /// <param name="index">チャンネル番号</param>
        /// <returns>波形データ保持のインスタンス</returns>
        public ADBuf GetADBuf(int index)
        {
            // index must be 0 to CH_COUNT - 1.
            return _adBuf[index];
        }

        /// <summary>
        /// 波形データを設定する
        /// </summary>
        /// <param name="lbuf">ディスティネーションバッファ</param>
        /// <returns>波形開始したかどうか</returns>
        public bool SetData(LBufSt lbuf)
        {
            bool traceStart = false;

            while (lbuf.Size > 0)
            {
                double[] data;
                byte flag;
                EnumCbmDataEvent evt;

                // data must hold at least CH_COUNT values, one per channel, and the one flag goes
                // to all of them.
                if (lbuf.GetDataPoint(out data, out flag, out evt))
                {
                    for (int ch = 0; ch < CH_COUNT; ch++)
                    {
                        // 全チャンネルにセットする
                        _adBuf[ch].SetData(data[ch], flag);
                    }
                }
                else if (evt != EnumCbmDataEvent.None)
                {
                    // None events are skipped; every other event reaches all channels with the
                    // same period and start time from lbuf.
                    for (int ch = 0; ch < CH_COUNT; ch++)
                    {
                        // 微分データは全チャンネルにセットすること！
                        _adBuf[ch].SetDataEvent(evt, lbuf.SamplingPeriod, lbuf.FirstRT);
                    }

                    // Reported once per call however many Start events the batch held.
                    if (evt == EnumCbmDataEvent.Start)
                    {
                        // この検知器で波形取得開始した
                        traceStart = true;
                    }
                }
            }

            return traceStart;
        }

        /// <summary>
        /// EndOfDataを設定する
        /// </summary>
        public void SetEndOfData()
        {
            for (int ch = 0; ch < CH_COUNT; ch++)
            {
                // Ends every channel, including unused ones.
                _adBuf[ch].SetEndOfData();
            }
        }

        /// <summary>
        /// 使用フラグ
        /// いずれかのチャンネルが使用されているかどうか
        /// </summary>
        public bool BufUse
        {
            get 
            {
                for (int ch = 0; ch < CH_COUNT; ch++)
                {
                    if (_useFlag[ch])
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 終了しているかどうか
        /// 使用中の全チャンネルが終了していればtrue
        /// </summary>
        public bool EndOfData
        {
            get
            {
                for (int ch = 0; ch < CH_COUNT; ch++)
                {
                    // Unused channels are skipped, so with no channel marked used this returns
                    // true.
                    if (_useFlag[ch] && !_adBuf[ch].EndOfData)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
