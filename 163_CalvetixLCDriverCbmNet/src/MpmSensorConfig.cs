/*
 * Reads fields from a 408-byte record at fixed offsets from a start index. These are two 32-bit
 * integers at 0 and 4, a NUL-terminated UTF-16 solvent name in 122 bytes from 8, a memo in 202
 * bytes from 130, a float at 332 and an integer at 340. Eight 8-byte MpmConnectInfo records follow
 * from 344 to the end. Values are decoded on each read rather than cached, except the connect-info
 * array.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// Class MPMセンサ設定
    /// </summary>
    public class MpmSensorConfig
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        internal MpmSensorConfig(byte[] data, int index = 0)
        {
            this._baData = data;
            this._index = index;
        }

        /// <summary>
        /// バイト配列からデバイス情報を取得する
        /// </summary>
        /// <param name="buffer">バイトデータ</param>
        /// <param name="index"></param>
        /// <returns>デバイス情報を返す。</returns>
        public static MpmSensorConfig FromByteArray(byte[] buffer, int index = 0)
        {
            if (buffer == null || index < 0)
            {
                return null;
            }

            if (buffer.Length - index < BASIZE)
            {
                return null;
            }

            byte[] baData = new byte[BASIZE];
            // Copied so that later changes to the caller's buffer do not affect this object.
            Array.Copy(buffer, index, baData, 0, BASIZE);

            return new MpmSensorConfig(baData);
        }


        /// <summary>
        /// 閾値上限（単位はmL）
        /// </summary>
        public int Threshold1 { get { return BitConverter.ToInt32(this._baData, this._index); } }

        /// <summary>
        /// 閾値下限（単位はmL）
        /// </summary>
        public int Threshold2 { get { return BitConverter.ToInt32(this._baData, this._index + 4); } }

        /// <summary>
        /// 溶媒名（Unicode形式でのNULL文字終了文字列（最大60文字））
        /// </summary>
        public string SolventName
        {
            get
            {
                // The 122 bytes decode to 61 UTF-16 characters; the text stops at the first NUL,
                // and with no NUL all 61 characters are returned.
                string solvent = Encoding.Unicode.GetString(this._baData, this._index + 8, 122);
                int nullIndex = solvent.IndexOf('\0');
                if (nullIndex >= 0)
                {
                    solvent = solvent.Remove(nullIndex);
                }
                return solvent;
            }
        }

        /// <summary>
        /// メモ（Unicode形式でのNULL文字終了文字列）
        /// </summary>
        public string Memo
        {
            get
            {
                // The 202 bytes decode to 101 characters, cut at the first NUL.
                string memo = Encoding.Unicode.GetString(this._baData, this._index + 130, 202);
                int nullIndex = memo.IndexOf('\0');
                if (nullIndex >= 0)
                {
                    memo = memo.Remove(nullIndex);
                }
                return memo;
            }
        }

        /// <summary>
        /// 圧縮率（0～100%を1～0.0に相当）
        /// </summary>
        public float Comp { get { return BitConverter.ToSingle(this._baData, this._index + 332); } }

        /// <summary>
        /// 設定済みタスク番号XXX（0～）
        /// </summary>
        public int InfoNum { get { return BitConverter.ToInt32(this._baData, this._index + 340); } }



        /// <summary>
        /// 設定済みMT個数分の連携情報
        /// </summary>
        public MpmConnectInfo[] ConnectInfo
        {
            get
            {
                // The views are made on first access and cached; they share this buffer rather
                // than copying it.
                if (this._connectInfo == null)
                {
                    this._connectInfo = new MpmConnectInfo[CONNECTINFONUM];

                    for (int i = 0; i < CONNECTINFONUM; i++)
                    {
                        // Record i starts at 344 + 8 * i, so the last one (i = 7) ends at byte
                        // 408, the record size.
                        this._connectInfo[i] = new MpmConnectInfo(this._baData, this._index + 344 + 8 * i);
                    }
                }

                // A new array is returned each time, so replacing an element does not change the
                // cache, though the elements themselves are shared.
                return (MpmConnectInfo[]) this._connectInfo.Clone();
            }
        }


        private const int BASIZE = 408;
        private byte[] _baData;
        private int _index;
        private MpmConnectInfo[] _connectInfo;
        private const int CONNECTINFONUM = 0x08;
    }
}
