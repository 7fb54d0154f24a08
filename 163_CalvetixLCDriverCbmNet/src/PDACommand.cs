/*
 * Packs the parameters of each device command into the shared send buffer and hands it to
 * PDADevice.ExecuteCommand through Send or Receive. When the call returns 0, the shared receive
 * buffer is decoded into the caller's result. Every public method returns the device's code
 * unchanged, and out values stay null or 0 unless that code is 0. Multi-byte fields are written
 * and read with BitConverter, so they follow the machine's byte order, which is little-endian on
 * x86 and x64. Only spectra use a separate RCVBLOCK buffer, which GetSpectrum fills.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// PDAからのデータ受信コマンドを提供するクラス（PDAConnection_LC2030が使用）
    /// </summary>
    /// <remarks>
    /// Each command is two ASCII letters sent through PDADevice.ExecuteCommand, the same command set
    /// as the older BELRARO generation, plus SetExMode and the StartAnalysis flag. The send and
    /// receive buffers are reused, so only one command may run at a time on an instance.
    /// </remarks>
    public class PDACommand
    {
        #region フィールド
        /// <summary>
        /// Every send here uses at most 0x70 bytes (SetMethod), well within this size.
        /// </summary>
        private const int SENDBUFFSIZE = 2048;//送信バッファサイズ
        /// <summary>
        /// The buffer is 8192 bytes, so the largest read fits: the 0x1F40 (8000) byte table in
        /// GetEleToWaveTable.
        /// </summary>
        private const int RECVBUFFSIZE = 1024 * 8;//データ送受信バッファサイズ
        /// <summary>
        /// Two bytes plus five spectra, which is the most GetSpectrum is meant to ask for.
        /// </summary>
        private const int SPECTRUMRECVBUFFSIZE = 2 + PdaSpectrum.BASIZE * 5;//スペクトル受信バッファサイズ
        /// <summary>
        /// Unix epoch in UTC; SetDateTime counts whole seconds from it.
        /// </summary>
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        PDADevice _device;
        byte[] _sendBuff;
        byte[] _recvBuff;
        RCVBLOCK _spectrumRecvBuff;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="device">コマンドの送信先インスタンス</param>
        public PDACommand(PDADevice device)
        {
            _device = device;
            _sendBuff = new byte[SENDBUFFSIZE];
            _recvBuff = new byte[RECVBUFFSIZE];
            _spectrumRecvBuff = new RCVBLOCK(SPECTRUMRECVBUFFSIZE);
        }

        #region メソッド
        /// <summary>
        /// 装置に時刻と時差を設定します。秒（UTC、1970年起点）4バイトと時差（分）2バイト。
        /// </summary>
        public int SetDateTime(DateTimeOffset time)
        {
            // UtcDateTime removes the offset first, and the int cast truncates. For example, a
            // time 90.7 seconds after the epoch in UTC, given with offset +09:00, sends 90 seconds
            // and 540 minutes.
            int utcSeconds = (int)(time.UtcDateTime.Subtract(Epoch).TotalSeconds);
            short offsetMinutes = (short)(time.Offset.TotalMinutes);
            // Bytes 0-3 hold the seconds and bytes 4-5 hold the offset, six bytes in all.
            Array.Copy(BitConverter.GetBytes(utcSeconds), 0, _sendBuff, 0, 4);
            Array.Copy(BitConverter.GetBytes(offsetMinutes), 0, _sendBuff, 4, 2);
            return Send("SA", 6);
        }

        /// <summary>
        /// 装置情報を取得します。失敗時はnull。
        /// </summary>
        public int GetInstInfo(out PdaInstInfo info)
        {
            info = null;
            // Reads up to 0x40 bytes; PdaInstInfo parses them from offset 0.
            int rt = Receive("ST", 0, 0x40);
            if (0 == rt) info = PdaInstInfo.FromByteArray(_recvBuff);
            return rt;
        }

        /// <summary>
        /// 装置ステータスを取得し、渡されたインスタンスを更新します。
        /// </summary>
        public int UpdateStatus(ref PdaStatusPC_BELRARO status)
        {
            int rt = Receive("SS", 0, 0x50);
            // The status object is filled in place; the method never assigns a new instance to the
            // reference.
            if (0 == rt) status.SetByteArray(_recvBuff);
            return rt;
        }

        /// <summary>
        /// エラー情報（件数2バイト＋16バイト×最大8件）を取得します。
        /// </summary>
        public int GetError(out PdaErrorInfo[] errors)
        {
            errors = null;
            int rt = Receive("SE", 0, 0x0082);
            if (0 == rt)
            {
                List<PdaErrorInfo> list = new List<PdaErrorInfo>();
                // The count is in the first two bytes, and 16-byte entries follow from offset 2.
                // Eight entries therefore fill exactly 2 + 8 × 16 = 130 = 0x82 bytes.
                int errorCount = BitConverter.ToUInt16(_recvBuff, 0);
                // A count above 8 would reach past the 0x82 bytes requested. It is treated as
                // zero, so an empty array comes back with code 0.
                if (errorCount > 8) { errorCount = 0; }
                for (int i = 0; i < errorCount; i++)
                {
                    list.Add(PdaErrorInfo.FromByteArray(_recvBuff, 0x02 + i * 0x10));
                }
                errors = list.ToArray();
            }
            return rt;
        }

        /// <summary>
        /// 装置に分析条件を設定します。
        /// </summary>
        public int SetMethod(PdaMethod_BELRARO method)
        {
            // ToByteArray fills the start of the send buffer, and exactly 0x70 bytes of it are
            // sent.
            method.ToByteArray(_sendBuff);
            return Send("AP", 0x0070);
        }

        /// <summary>
        /// 装置から分析条件を取得し、渡されたインスタンスを更新します。
        /// </summary>
        public int UpdateMethod(ref PdaMethod_BELRARO method)
        {
            int rt = Receive("AQ", 0, 0x0070);
            if (0 == rt) method.SetByteArray(_recvBuff);
            return rt;
        }

        /// <summary>
        /// ROMバージョンを取得します。受信した"123"は"1.23"になります。
        /// </summary>
        public int GetRomVersion(out string version)
        {
            version = null;
            int lc;
            ushort rc;
            // The reply is read into offset 1, leaving byte 0 free for the shift below.
            int rt = _device.ExecuteCommand("VV", null, 0, 0, _recvBuff, 1, 0x10, out lc, out rc);
            if (0 == rt)
            {
                // For a reply of "123", bytes 1-3 hold '1', '2', '3'. Moving '1' to byte 0 and
                // writing '.' at byte 1 leaves "1.23", and lc + 1 counts the added dot.
                _recvBuff[0] = _recvBuff[1];
                _recvBuff[1] = (byte)'.';
                version = Encoding.ASCII.GetString(_recvBuff, 0, lc + 1);
            }
            return rt;
        }

        /// <summary>
        /// シリアル番号を取得します。
        /// </summary>
        public int GetSerialNumber(out string serial)
        {
            serial = null;
            // The command takes one parameter byte, which is always 1 here; the serial number is
            // parsed from the 0x18 bytes returned.
            _sendBuff[0] = 1;
            int rt = Receive("SP", 1, 0x18);
            if (0 == rt) serial = PdaInstInfoPC.FromByteArray(_recvBuff, 0).SerialNumber;
            return rt;
        }

        /// <summary>
        /// 指定スリットの波長校正情報（エレメント→波長テーブル）を取得します。失敗時は元のまま。
        /// </summary>
        public int GetEleToWaveTable(int slit, ref PdaEleToWaveTable ele)
        {
            // The slit number is sent as one byte, so only its low 8 bits reach the device. The
            // table reply is up to 0x1F40 bytes.
            _sendBuff[0] = (byte)slit;
            int rt = Receive("WH", 1, 0x1F40);
            if (0 == rt) ele = PdaEleToWaveTable.FromByteArray(_recvBuff);
            return rt;
        }

        /// <summary>
        /// 全てのエラー性情報を消します。
        /// </summary>
        public int ClearError()
        {
            return Send("SX", 0);
        }

        /// <summary>
        /// 分析開始を指示します。8バイトのうち先頭1バイトが機器側の波長・バンド・レンジ演算を使うかどうか。
        /// </summary>
        /// <param name="useDeviceCalculation">機器からの波長、バンド、レンジの演算を使うならtrue</param>
        public int StartAnalysis(bool useDeviceCalculation)
        {
            // The buffer is shared between commands, so bytes 1-7 are zeroed to keep leftovers of
            // earlier commands out of the 8-byte block.
            Array.Clear(_sendBuff, 0, 8);
            _sendBuff[0] = (byte)(useDeviceCalculation ? 1 : 0);
            return Send("AS", 8);
        }

        /// <summary>
        /// 分析終了を指示します。
        /// </summary>
        public int StopAnalysis()
        {
            // The single parameter byte is the ASCII letter T.
            _sendBuff[0] = (byte)'T';
            return Send("AT", 1);
        }

        /// <summary>
        /// 通知コマンドの送信要否のビットパターン（下位8ビット）を設定します。
        /// </summary>
        public int SetEventMask(int mask)
        {
            // Bits above the low 8 are dropped, so 0x1FF sends 0xFF; the second byte is sent as
            // zero.
            _sendBuff[0] = (byte)mask;
            _sendBuff[1] = 0;
            return Send("AE", 2);
        }

        /// <summary>
        /// バッファリング方式を設定します。
        /// </summary>
        public int SetBufferingMode(int mode)
        {
            _sendBuff[0] = (byte)mode;
            return Send("AB", 1);
        }

        /// <summary>
        /// アナログ出力の割り込みモード（1: アナログch使用）を設定します。
        /// </summary>
        public int SetExMode(int mode)
        {
            _sendBuff[0] = (byte)mode;
            return Send("AX", 1);
        }

        /// <summary>
        /// スペクトルバッファから指定数（最大5）のスペクトルを取得します。
        /// </summary>
        public int GetSpectrum(int count, PdaSpectrumBuffer buff)
        {
            // count is sent as the low byte of a two-byte parameter and also sets the expected
            // reply length. For example, three spectra ask for 2 + 3 × BASIZE bytes, within a
            // buffer sized for five.
            _sendBuff[0] = (byte)count;
            _sendBuff[1] = 0;
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("AD", _sendBuff, 0, 2, _spectrumRecvBuff, 2 + PdaSpectrum.BASIZE * count, out lc, out rc);
            // Spectrum data are parsed from RCVBLOCK.HeaderSize, past the block header, not from
            // offset 0.
            if (0 == rt) buff.SetByteArray(_spectrumRecvBuff.Buffer, RCVBLOCK.HeaderSize);
            return rt;
        }

        /// <summary>
        /// 使用時間 [h] を取得します。
        /// </summary>
        public int GetOperatingTime(int code, out uint time)
        {
            time = 0;
            _sendBuff[0] = (byte)code;
            _sendBuff[1] = 0;
            // Sends the two-byte code (high byte zero) and reads the four-byte hour count.
            int rt = Receive("VE", 2, 4);
            if (0 == rt) time = BitConverter.ToUInt32(_recvBuff, 0);
            return rt;
        }

        /// <summary>
        /// ランプ種別 (PDALAMP) を取得します。bit1:D2ランプ、bit0:Wランプ (3:W有り, 2:W無し)。
        /// 使用時間でD2 (コード1) とW (コード2) を問い合わせ、Wが応答したらWランプ有りとします。
        /// </summary>
        public int GetLampAttribute(out int lampAttribute)
        {
            uint time;
            lampAttribute = 0;
            // Only the D2 query (code 1) decides the return value, and lampAttribute stays 0 if it
            // fails. The W query (code 2) only chooses between 3 and 2; its error code is never
            // returned.
            int rt = GetOperatingTime(1, out time);
            if (0 == rt) lampAttribute = (GetOperatingTime(2, out time) == 0) ? 3 : 2;
            return rt;
        }

        /// <summary>
        /// 制御しきい値（コード2バイト＋値4バイト）を設定します。
        /// </summary>
        public int SetSystemCheckThreshold(int code, uint value)
        {
            _sendBuff[0] = (byte)code;
            _sendBuff[1] = 0;
            // Bytes 0-1 hold the code with a zero high byte, and bytes 2-5 hold the value.
            Array.Copy(BitConverter.GetBytes(value), 0, _sendBuff, 0x02, 4);
            return Send("VI", 6);
        }

        /// <summary>
        /// サーバー情報を取得します。
        /// </summary>
        public int GetServerInfo(out PdaServerInfo info)
        {
            info = null;
            int rt = Receive("CG", 0, 0x0080);
            if (0 == rt) info = PdaServerInfo.FromByteArray(_recvBuff);
            return rt;
        }

        /// <summary>自己診断開始指示</summary>
        public int StartSystemCheck()
        {
            return Send("GS", 0);
        }

        /// <summary>自己診断終了指示</summary>
        public int StopSystemCheck()
        {
            return Send("GT", 0);
        }

        /// <summary>自己診断結果解析開始指示</summary>
        public int PrepareSystemCheckReport()
        {
            return Send("GM", 0);
        }

        /// <summary>
        /// 自己診断結果を1行（60バイト、最初のNULまで）取得します。
        /// </summary>
        public int GetSystemCheckReport(out string report)
        {
            report = null;
            int rt = Receive("GI", 0, 0x3C);
            if (0 == rt)
            {
                // All 60 bytes are always decoded, then the string is cut at the first NUL. With
                // no NUL, the full 60 characters are kept.
                report = Encoding.ASCII.GetString(_recvBuff, 0, 0x3C);
                int nT = report.IndexOf((char)0);
                if (nT >= 0) report = report.Remove(nT);
            }
            return rt;
        }
        #endregion

        /// <summary>送信バッファの先頭sendSizeバイトを送り、応答はコードのみ受け取る。</summary>
        private int Send(string cmd, int sendSize)
        {
            int lc;
            ushort rc;
            // A zero size passes null instead of the buffer. No receive buffer or read size is
            // given, so only the return code comes back.
            return _device.ExecuteCommand(cmd, sendSize == 0 ? null : _sendBuff, 0, sendSize, null, 0, 0, out lc, out rc);
        }

        /// <summary>送信バッファの先頭sendSizeバイトを送り、最大readSizeバイトを受信バッファに受け取る。</summary>
        private int Receive(string cmd, int sendSize, int readSize)
        {
            int lc;
            ushort rc;
            // Replies always land at offset 0 of the shared receive buffer, so a result must be
            // parsed before the next command runs on this instance.
            return _device.ExecuteCommand(cmd, sendSize == 0 ? null : _sendBuff, 0, sendSize, _recvBuff, 0, readSize, out lc, out rc);
        }
    }
}
