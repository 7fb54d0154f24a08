using System;
using System.Collections.Generic;
using System.Text;
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.CBM20A.CbmNet
{
    /// <summary>
    /// PDA(M20A互換コマンド)との送受信コマンドを提供するクラス
    /// </summary>
    /// <remarks>
    /// The commands shared with the other PDAs (time, instrument info, ROM version, serial number,
    /// operating time, error clear, event mask, buffering and Ex mode, analysis start and stop,
    /// thresholds, self-check report) come from PDACommand; for the M20A the StartAnalysis flag
    /// byte asks for the dark measurement before the run. The device must be in M20AMode before
    /// Open. The M20A records are the shorter ones of CbmNet: status 68 bytes, method 64 bytes,
    /// one spectrum 2056 bytes (512 elements), errors as 16-bit M20A codes that
    /// PdaErrorInfo.FromM20ACode turns into code and level. Only one command may run at a time.
    /// </remarks>
    public class PDACommand_M20A : PDACommand
    {
        #region フィールド
        private const int SENDBUFFSIZE = 2048;//送信バッファサイズ
        private const int RECVBUFFSIZE = 1024 * 8;//データ送受信バッファサイズ
        private const int STATUSSIZE = 68;//ステータスサイズ
        private const int METHODSIZE = 64;//メソッドサイズ
        private const int ERRORMAX = 8;//エラー情報の最大数
        private const int ELEMENTNUM = 512;//波長エレメント数
        private const int SPECTRUMMAX = 5;//一度に回収できるスペクトル数

        PDADevice _device;
        byte[] _sendBuff;
        byte[] _recvBuff;
        byte[] _spectrumRecvBuff;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="device">コマンドの送信先インスタンス</param>
        public PDACommand_M20A(PDADevice device)
            : base(device)
        {
            _device = device;
            _sendBuff = new byte[SENDBUFFSIZE];
            _recvBuff = new byte[RECVBUFFSIZE];
            // A 2-byte count and up to five 2056-byte spectra.
            _spectrumRecvBuff = new byte[2 + PdaSpectrum.BASIZE_M20A * SPECTRUMMAX];
        }
        #endregion

        #region 装置情報
        /// <summary>
        /// 装置の略称を取得します。(装置パラメータ2)
        /// </summary>
        /// <param name="shortName">略称</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetShortName(out string shortName)
        {
            shortName = null;
            _sendBuff[0] = 2;
            int rt = Receive("SP", 1, 0x18);
            if (0 == rt)
            {
                // The parameter text ends at the first NUL.
                shortName = Encoding.ASCII.GetString(PdaInstInfoPC.FromByteArray(_recvBuff, 0).Param).Split('\0')[0];
            }
            return rt;
        }

        /// <summary>
        /// 波長校正情報(エレメント－波長テーブル)を取得します。
        /// </summary>
        /// <param name="slit">スリット幅 (0:1nm, 1:2nm)</param>
        /// <param name="ele">波長校正情報</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetEleToWaveTable(int slit, out PdaEleToWaveTable ele)
        {
            ele = null;
            _sendBuff[0] = (byte)slit;
            // A 2-byte count and 512 wavelengths of 4 bytes.
            int rt = Receive("WH", 1, 2 + ELEMENTNUM * 4);
            if (0 == rt)
            {
                ele = PdaEleToWaveTable.FromByteArray(_recvBuff);
            }
            return rt;
        }
        #endregion

        #region 状態・エラー
        /// <summary>
        /// 装置ステータスを取得し、渡されたインスタンスを更新します。
        /// </summary>
        /// <param name="status">更新するステータス(null 不可)</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int UpdateStatus(ref PdaStatusPC_M20A status)
        {
            int rt = Receive("SS", 0, STATUSSIZE);
            if (0 == rt)
            {
                status.SetByteArray(_recvBuff);
            }
            return rt;
        }

        /// <summary>
        /// 装置のエラー情報を取得します。
        /// </summary>
        /// <param name="errors">エラー情報の配列</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public new int GetError(out PdaErrorInfo[] errors)
        {
            errors = null;
            // A 2-byte count, then up to 8 M20A codes of 2 bytes. A count over 8 is taken as no
            // errors.
            int rt = Receive("SE", 0, 2 + ERRORMAX * 2);
            if (0 == rt)
            {
                List<PdaErrorInfo> list = new List<PdaErrorInfo>();
                int num = BitConverter.ToUInt16(_recvBuff, 0);
                if (num > ERRORMAX) { num = 0; }
                for (int i = 0; i < num; i++)
                {
                    list.Add(PdaErrorInfo.FromM20ACode(BitConverter.ToUInt16(_recvBuff, 2 + i * 2)));
                }
                errors = list.ToArray();
            }
            return rt;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 装置に分析条件を設定します。
        /// </summary>
        /// <param name="method">分析条件</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int SetMethod(PdaMethod_M20A method)
        {
            method.ToByteArray(_sendBuff);
            return Send("AP", METHODSIZE);
        }

        /// <summary>
        /// 装置から分析条件を取得します。
        /// </summary>
        /// <param name="method">分析条件(失敗時は null)</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetMethod(out PdaMethod_M20A method)
        {
            method = null;
            int rt = Receive("AQ", 0, METHODSIZE);
            if (0 == rt)
            {
                method = PdaMethod_M20A.FromByteArray(_recvBuff);
            }
            return rt;
        }

        /// <summary>
        /// 装置から分析条件を取得し、渡されたインスタンスを更新します。
        /// </summary>
        /// <param name="method">更新する分析条件(null 不可)</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int UpdateMethod(ref PdaMethod_M20A method)
        {
            int rt = Receive("AQ", 0, METHODSIZE);
            if (0 == rt)
            {
                method.SetByteArray(_recvBuff);
            }
            return rt;
        }
        #endregion

        #region 分析
        /// <summary>
        /// スペクトルバッファから指定数のスペクトルを取得します。
        /// </summary>
        /// <param name="count">読み出すスペクトル数 (1-5)</param>
        /// <param name="buff">取得したスペクトルを記入するインスタンス</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public new int GetSpectrum(int count, PdaSpectrumBuffer buff)
        {
            if (count < 1 || count > SPECTRUMMAX)
            {
                return CRError.E_INVALIDARG;
            }
            _sendBuff[0] = (byte)count;
            _sendBuff[1] = 0;
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("AD", _sendBuff, 0, 2, _spectrumRecvBuff, 0, 2 + PdaSpectrum.BASIZE_M20A * count, out lc, out rc);
            if (0 == rt)
            {
                buff.SetByteArray_M20A(_spectrumRecvBuff);
            }
            return rt;
        }
        #endregion

        #region システムチェック用測定
        /// <summary>
        /// ダークスペクトルを測定します。
        /// </summary>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int MeasureDarkSpectrum()
        {
            return Send("MD", 0);
        }

        /// <summary>
        /// エネルギースペクトルを測定します。
        /// </summary>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int MeasureEnergySpectrum()
        {
            return Send("ME", 0);
        }

        /// <summary>
        /// 吸光度スペクトルを測定します。
        /// </summary>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int MeasureAbsorbanceSpectrum()
        {
            return Send("MA", 0);
        }

        /// <summary>
        /// 測定したダークスペクトルを回収します。
        /// </summary>
        /// <param name="spectrum">スペクトルを記入するインスタンス</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetDarkSpectrum(PdaSpectrum spectrum)
        {
            return ReceiveSpectrum("RD", spectrum);
        }

        /// <summary>
        /// 測定したシングル(エネルギー/吸光度)スペクトルを回収します。
        /// </summary>
        /// <param name="spectrum">スペクトルを記入するインスタンス</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetSingleSpectrum(PdaSpectrum spectrum)
        {
            return ReceiveSpectrum("RS", spectrum);
        }

        /// <summary>
        /// フィルタ/シャッターの状態を設定します。
        /// </summary>
        /// <param name="state">0:通常 2:フィルタ</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int SetFilterShutterState(int state)
        {
            SetCode(state);
            return Send("FS", 2);
        }

        /// <summary>
        /// 指定スリット幅のD2ランプ露光時間を取得します。
        /// </summary>
        /// <param name="slit">0:1nm, 1:2nm</param>
        /// <param name="time">露光時間 [ms]</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetD2ExposureTime(int slit, out int time)
        {
            time = 0;
            SetCode(slit);
            int rt = Receive("XG", 2, 4);
            if (0 == rt)
            {
                time = BitConverter.ToInt32(_recvBuff, 0);
            }
            return rt;
        }

        /// <summary>
        /// 指定スリット幅のD2ランプ露光時間を設定します。
        /// </summary>
        /// <param name="slit">0:1nm, 1:2nm</param>
        /// <param name="time">露光時間 (20-100 ms)</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int SetD2ExposureTime(int slit, int time)
        {
            SetCode(slit);
            Array.Copy(BitConverter.GetBytes(time), 0, _sendBuff, 2, 4);
            return Send("XS", 6);
        }

        /// <summary>
        /// 波長精度検査結果を装置に設定します。
        /// </summary>
        /// <param name="result">検査結果</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int SetWavelengthCheckResult(PdaWavelengthCheckResult result)
        {
            byte[] data = result.ToByteArray();
            Array.Copy(data, _sendBuff, data.Length);
            return Send("VW", data.Length);
        }

        /// <summary>
        /// ランプエネルギー検査結果を装置に設定します。
        /// </summary>
        /// <param name="result">検査結果</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int SetLampEnergyCheckResult(PdaLampEnergyCheckResult result)
        {
            byte[] data = result.ToByteArray();
            Array.Copy(data, _sendBuff, data.Length);
            return Send("VL", data.Length);
        }

        /// <summary>
        /// 可変スリット検査結果を装置に設定します。
        /// </summary>
        /// <param name="result">1:合格 0:不合格</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int SetVariableSlitCheckResult(int result)
        {
            SetCode(result);
            return Send("VS", 2);
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// 2バイトのコードを送信バッファの先頭に置く
        /// </summary>
        private void SetCode(int code)
        {
            _sendBuff[0] = (byte)code;
            _sendBuff[1] = 0;
        }

        /// <summary>
        /// 送信バッファの先頭 size バイトを送り、応答データは受け取らない
        /// </summary>
        private int Send(string cmd, int size)
        {
            int lc;
            ushort rc;
            return _device.ExecuteCommand(cmd, _sendBuff, 0, size, null, 0, 0, out lc, out rc);
        }

        /// <summary>
        /// 送信バッファの先頭 size バイトを送り、応答データを受信バッファの先頭に受け取る
        /// </summary>
        private int Receive(string cmd, int size, int readSize)
        {
            int lc;
            ushort rc;
            // The receive buffer is cleared first, so a short reply leaves zeros, not old data.
            Array.Clear(_recvBuff, 0, readSize);
            return _device.ExecuteCommand(cmd, _sendBuff, 0, size, _recvBuff, 0, readSize, out lc, out rc);
        }

        /// <summary>
        /// 1本のスペクトル(2056バイト)を受け取る
        /// </summary>
        private int ReceiveSpectrum(string cmd, PdaSpectrum spectrum)
        {
            int rt = Receive(cmd, 0, PdaSpectrum.BASIZE_M20A);
            if (0 == rt)
            {
                spectrum.SetByteArray_M20A(_recvBuff);
            }
            return rt;
        }
        #endregion
    }
}
