/*
 * Turns each PDA operation into one PDADevice.ExecuteCommand call with a two-letter command code.
 * Arguments are packed into the shared _sendBuff, and replies land in the shared _recvBuff or the
 * spectrum block. A reply is parsed into a Pda object only when the call returns 0, and each
 * method returns that result, except that the cell-memory reads remap one failure. The Get and
 * Update pairs differ only in building a new object (FromByteArray) or refilling an existing one
 * (SetByteArray). Every method shares the buffers without locking, so calls on one instance must
 * not overlap.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// PDAからのデータ受信コマンドを提供するクラス
    /// </summary>
    public class PDACommand
    {
        #region フィールド
        /// <summary>
        /// 2048 bytes; the longest request length sent here is 112 bytes, in SetMethod.
        /// </summary>
        private const int SENDBUFFSIZE = 2048;//送信バッファサイズ
        /// <summary>
        /// 8192 bytes holds the largest fixed-size reply, the 8000-byte wavelength table from WH.
        /// </summary>
        private const int RECVBUFFSIZE = 1024 * 8;//データ送受信バッファサイズ
        /// <summary>
        /// Used only by GetSpectrum: five spectra need 2 + 4104 × 5 = 20522 bytes.
        /// </summary>
        private const int SPECTRUMRECVBUFFSIZE = 20528;//データ送受信バッファサイズ
        /// <summary>
        /// Unix epoch in UTC; SetDateTime counts seconds from it.
        /// </summary>
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        PDADevice _device;
        byte[] _sendBuff;
        byte[] _recvBuff;
        RCVBLOCK _spectrumRecvBuff;
        #endregion

        #region コンストラクタ、デストラクタ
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


        #endregion


        #region メソッド

        /// <summary>
        /// 装置に時刻と時差を設定します。
        /// </summary>
        /// <param name="time">現在時刻</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int SetDateTime(DateTimeOffset time)
        {
            DateTime time1sec = time.UtcDateTime;
            int t;
            short gm;
            int lc;
            ushort rc;
            int rt;

            // Whole seconds since the epoch, truncated by the int cast. The local offset is sent
            // separately in minutes, so +09:00 becomes 540. BitConverter writes in the machine's
            // byte order, giving a 6-byte request with seconds at bytes 0–3 and the offset at
            // bytes 4–5.
            t = (int)(time1sec.Subtract(Epoch).TotalSeconds);
            gm = (short)(time.Offset.TotalMinutes);
            Array.Copy(BitConverter.GetBytes(t), 0, _sendBuff, 0, 4);
            Array.Copy(BitConverter.GetBytes(gm), 0, _sendBuff, 4, 2);

            rt = _device.ExecuteCommand("SA", _sendBuff, 0, 6, null, 0, 0, out lc, out rc);

            return rt;
        }
        /// <summary>
        /// 装置から装置情報を取得し引数で渡されたインスタンスに取得した内容を記入します。
        /// </summary>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetInstInfo(out PdaInstInfo info)
        {
            info = null;
            int lc;
            ushort rc;
            int rt;
            // Asks for a 64-byte (0x40) reply; info stays null unless the call returns 0.
            rt = _device.ExecuteCommand("ST", null, 0, 0, _recvBuff, 0, 0x40, out lc, out rc);
            if (0 == rt)
            {
                info = PdaInstInfo.FromByteArray(_recvBuff);
            }
            return rt;
        }

        /// <summary>
        /// 装置から装置ステータスを取得し引数で渡されたインスタンスに取得した内容を記入します。
        /// </summary>
        /// <param name="status">装置情報が記入されるインスタンス</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetStatus(out PdaStatusPC_BELRARO status)
        {
            status = null;
            int lc;
            ushort rc;
            // 80-byte (0x50) reply parsed into a new status object.
            int rt = _device.ExecuteCommand("SS", null, 0, 0, _recvBuff, 0, 0x50, out lc, out rc);
            if (0 == rt)
            {
                status = PdaStatusPC_BELRARO.FromByteArray(_recvBuff);
            }
            return rt;
        }

        /// <summary>
        /// 装置から装置ステータスを取得し引数で渡されたインスタンスに取得した内容を記入します。
        /// </summary>
        /// <param name="status">装置情報が記入されるインスタンス</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int UpdateStatus(ref PdaStatusPC_BELRARO status)
        {
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("SS", null, 0, 0, _recvBuff, 0, 0x50, out lc, out rc);
            if (0 == rt)
            {
                // Refills the caller's object in place, so status must be non-null; on failure it
                // keeps its old values.
                status.SetByteArray(_recvBuff);
            }
            return rt;
        }

        /// <summary>
        /// 装置からエラー情報を取得し引数で渡されたインスタンスに取得した内容を記入します。
        /// </summary>
        /// <param name="errors">エラー情報が記入される配列</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetError(out PdaErrorInfo[] errors)
        {
            errors = null;
            int lc;
            ushort rc;
            // 0x82 = 130 bytes: a 2-byte entry count followed by room for eight 16-byte entries (2
            // + 8 × 16).
            int rt = _device.ExecuteCommand("SE", null, 0, 0, _recvBuff, 0, 0x0082, out lc, out rc);
            if (0 == rt)
            {
                List<PdaErrorInfo> list = new List<PdaErrorInfo>();

                int errorCount = BitConverter.ToUInt16(_recvBuff, 0);
                // Only counts of at most eight fit the 130-byte reply; a larger count gives an
                // empty array.
                if (errorCount < 0 || errorCount > 8) { errorCount = 0; }
                int index = 0x02;
                for (int i = 0; i < errorCount; i++)
                {
                    // Entries start at offset 2 and step by 16: 2, 18, 34, and so on.
                    PdaErrorInfo info = PdaErrorInfo.FromByteArray(_recvBuff, index);
                    list.Add(info);
                    index += 0x10;
                }
                errors = list.ToArray();
            }
            return rt;
        }

        /// <summary>
        /// 装置に分析条件を設定します。
        /// </summary>
        /// <param name="method">分析条件</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int SetMethod(PdaMethod_BELRARO method)
        {
            // The method object fills _sendBuff itself; the first 0x70 = 112 bytes are sent.
            method.ToByteArray(_sendBuff);
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("AP", _sendBuff, 0, 0x0070, null, 0, 0, out lc, out rc);
            return rt;
        }

        /// <summary>
        /// 装置から分析条件を取得し引数で渡されたインスタンスに取得した内容を記入します。
        /// </summary>
        /// <param name="method">分析条件が記入されるインスタンス</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetMethod(out PdaMethod_BELRARO method)
        {
            method = null;
            int lc;
            ushort rc;
            // Reads back the same 112-byte layout that SetMethod sends.
            int rt = _device.ExecuteCommand("AQ", null, 0, 0, _recvBuff, 0, 0x0070, out lc, out rc);
            if (0 == rt)
            {
                method = PdaMethod_BELRARO.FromByteArray(_recvBuff);
            }
            return rt;
        }

        /// <summary>
        /// 装置から分析条件を取得し引数で渡されたインスタンスの内容を更新します。
        /// </summary>
        /// <param name="method">分析条件が記入されるインスタンス</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int UpdateMethod(ref PdaMethod_BELRARO method)
        {
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("AQ", null, 0, 0, _recvBuff, 0, 0x0070, out lc, out rc);
            if (0 == rt)
            {
                method.SetByteArray(_recvBuff);
            }
            return rt;
        }

        /// <summary>
        /// 装置のROMバージョンを取得します。
        /// </summary>
        /// <param name="version">取得したROMバージョン</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetRomVersion(out string version)
        {
            version = null;
            int lc;
            ushort rc;
            // The reply, 16 bytes requested, is stored from offset 1, leaving byte 0 free for the
            // rewrite below.
            int rt = _device.ExecuteCommand("VV", null, 0, 0, _recvBuff, 1, 0x10, out lc, out rc);
            if (0 == rt)
            {
                // Moves the first character to the front and puts a dot after it; the rest of the
                // reply stays from offset 2. With the characters "123" and lc equal to 3, the
                // buffer reads "1.23" and lc + 1 = 4 bytes are decoded.
                _recvBuff[0] = _recvBuff[1];
                _recvBuff[1] = (byte)'.';
                version = Encoding.ASCII.GetString(_recvBuff, 0, lc + 1);
            }
            return rt;
        }


        /// <summary>
        /// 装置のシリアル番号を取得します。
        /// </summary>
        /// <param name="serial">取得したシリアル番号</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetSerialNumber(out string serial)
        {
            serial = null;
            // Single request byte 1. The 24-byte (0x18) reply is parsed by PdaInstInfoPC, and only
            // SerialNumber is kept.
            _sendBuff[0] = 1;
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("SP", _sendBuff, 0, 1, _recvBuff, 0, 0x18, out lc, out rc);
            if (0 == rt)
            {
                PdaInstInfoPC obj = PdaInstInfoPC.FromByteArray(_recvBuff, 0);
                serial = obj.SerialNumber;
            }
            return rt;
        }

        /// <summary>
        /// 波長校正情報の送信用コマンド
        /// </summary>
        /// <param name="slit">スリット幅</param>
        /// <param name="ele">波長校正情報が記入されるインスタンス</param>
        /// <returns></returns>
        public int GetEleToWaveTable(int slit, out PdaEleToWaveTable ele)
        {
            ele = null;
            // slit is cast to byte, so only its low 8 bits are sent; the reply is 0x1F40 = 8000
            // bytes.
            _sendBuff[0] = (byte)slit;
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("WH", _sendBuff, 0, 1, _recvBuff, 0, 0x1F40, out lc, out rc);
            if (0 == rt)
            {
                ele = PdaEleToWaveTable.FromByteArray(_recvBuff);
            }
            return rt;
        }

        /// <summary>
        /// 装置から全てのエラー性情報を消してエラーが出てない状態にします。
        /// </summary>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int ClearError()
        {
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("SX", null, 0, 0, null, 0, 0, out lc, out rc);
            return rt;
        }

        /// <summary>
        /// 装置に対し分析開始の指示を出します。
        /// </summary>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int StartAnalysis()
        {
            // Sends eight zero bytes; the clear is needed because _sendBuff still holds data from
            // earlier commands.
            Array.Clear(_sendBuff, 0, 8);
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("AS", _sendBuff, 0, 8, null, 0, 0, out lc, out rc);
            return rt;
        }

        /// <summary>
        /// 装置に対し分析終了の指示を出します。
        /// </summary>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int StopAnalysis()
        {
            // Single-byte argument 'T'.
            _sendBuff[0] = (byte)'T';//'T'
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("AT", _sendBuff, 0, 1, null, 0, 0, out lc, out rc);
            return rt;
        }

        /// <summary>
        /// 通知コマンドを送信する/しないを設定できるビットパターンを装置に送信します。
        /// </summary>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int SetEventMask(int mask)
        {
            // Only the low byte of mask goes out, followed by a zero byte, so 0x1FF is sent as FF
            // 00.
            _sendBuff[0] = (byte)mask;
            _sendBuff[1] = 0;
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("AE", _sendBuff, 0, 2, null, 0, 0, out lc, out rc);
            return rt;
        }

        /// <summary>
        /// バッファリング方式を設定します。
        /// </summary>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int SetBufferingMode(int mode)
        {
            _sendBuff[0] = (byte)mode;
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("AB", _sendBuff, 0, 1, null, 0, 0, out lc, out rc);
            return rt;
        }

        /// <summary>
        /// スペクトルバッファから指定数分のスペクトルを取得します。
        /// </summary>
        /// <param name="count">読み出すスペクトル数</param>
        /// <param name="buff">取得したスペクトルを記入するインスタンス</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetSpectrum(int count, PdaSpectrumBuffer buff)
        {
            _sendBuff[0] = (byte)count;
            _sendBuff[1] = 0;
            // A 2-byte prefix plus 8 + 0x1000 = 4104 bytes per spectrum: count 1 asks for 4106
            // bytes, count 5 for 20522. count is also cast to byte for the request.
            int size = 2 + (8 + 0x1000) * count;
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("AD", _sendBuff, 0, 2, _spectrumRecvBuff, size, out lc, out rc);
            if (0 == rt)
            {
                // Parsing skips the first RCVBLOCK.HeaderSize bytes of the block.
                buff.SetByteArray(_spectrumRecvBuff.Buffer, RCVBLOCK.HeaderSize);
            }
            return rt;
        }

        /// <summary>
        /// 光学セルの情報を読み出す
        /// </summary>
        /// <param name="cellMemory">読み出したセル情報</param>
        /// <returns></returns>
        public int GetCellMemory(out PdaCellMemory cellMemory)
        {
            cellMemory = null;
            _sendBuff[0] = 2;
            _sendBuff[1] = 0;
            int lc;
            ushort rc;
            // Request bytes 2 and 0; the 256-byte (0x100) reply matches the size PdaCellMemory
            // requires.
            int rt = _device.ExecuteCommand("EB", _sendBuff, 0, 2, _recvBuff, 0, 0x0100, out lc, out rc);
            if (0 == rt)
            {
                cellMemory = PdaCellMemory.FromByteArray(_recvBuff, 0);
            }
            else if (rc == 0xFFFF)
            {
                // A failure whose response code is 0xFFFF is reported as 1 instead of the device
                // result; other failures pass through unchanged.
                rt = 1;
            }
            return rt;
        }

        /// <summary>
        /// 光学セル情報を読み出し引数で渡されたインスタンスの内容を更新します。
        /// </summary>
        /// <param name="cellMemory">セル情報が記入されるインスタンス</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int UpdateCellMemory(ref PdaCellMemory cellMemory)
        {
            _sendBuff[0] = 2;
            _sendBuff[1] = 0;
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("EB", _sendBuff, 0, 2, _recvBuff, 0, 0x0100, out lc, out rc);
            if (0 == rt)
            {
                cellMemory.SetByteArray(_recvBuff);
            }
            else if (rc == 0xFFFF)
            {
                // Same 0xFFFF mapping as GetCellMemory.
                rt = 1;
            }
            return rt;
        }

        /// <summary>
        /// 使用時間を取得する
        /// </summary>
        /// <param name="code">使用時間コード</param>
        /// <param name="time">取得した使用時間 [h]</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetOperatingTime(int code, out uint time)
        {
            time = 0;
            _sendBuff[0] = (byte)code;
            _sendBuff[1] = 0;
            int lc;
            ushort rc;
            // Two request bytes (code and 0) and a 4-byte reply read as an unsigned count.
            int rt = _device.ExecuteCommand("VE", _sendBuff, 0, 2, _recvBuff, 0, 4, out lc, out rc);
            if (0 == rt)
            {
                time = BitConverter.ToUInt32(_recvBuff, 0);
            }
            return rt;
        }

        /// <summary>
        /// 制御しきい値を設定する
        /// </summary>
        /// <param name="code">制御しきい値コード</param>
        /// <param name="value">制御しきい値</param>
        /// <returns></returns>
        public int SetSystemCheckThreshold(int code, uint value)
        {
            _sendBuff[0] = (byte)code;
            _sendBuff[1] = 0;
            // The request is 6 bytes: code and a zero byte, then the 4-byte value at offset 2.
            Array.Copy(BitConverter.GetBytes(value), 0, _sendBuff, 0x02, 4);//参照データ
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("VI", _sendBuff, 0, 6, null, 0, 0, out lc, out rc);
            return rt;
        }

        /// <summary>
        /// 制御しきい値を取得する
        /// </summary>
        /// <param name="code">制御しきい値コード</param>
        /// <param name="value">取得した制御しきい値</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetSystemCheckThreshold(int code, out uint value)
        {
            value = 0;
            _sendBuff[0] = (byte)code;
            _sendBuff[1] = 0;
            int lc;
            ushort rc;
            // Counterpart of SetSystemCheckThreshold: sends only the 2-byte code header and reads
            // 4 bytes back.
            int rt = _device.ExecuteCommand("VJ", _sendBuff, 0, 2, _recvBuff, 0, 4, out lc, out rc);
            if (0 == rt)
            {
                value = BitConverter.ToUInt32(_recvBuff, 0);
            }
            return rt;
        }

       
        /// <summary>
        /// サーバー情報を取得する。
        /// </summary>
        /// <param name="info">サーバー情報が記入されるインスタンス</param>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetServerInfo(out PdaServerInfo info)
        {
            info = null;
            int lc;
            ushort rc;
            // 128-byte (0x80) reply.
            int rt = _device.ExecuteCommand("CG", null, 0, 0, _recvBuff, 0, 0x0080, out lc, out rc);
            if (0 == rt)
            {
                info = PdaServerInfo.FromByteArray(_recvBuff);
            }
            return rt;
        }

        /// <summary>
        /// 装置で指定されたランプを点灯する。
        /// </summary>
        /// <returns></returns>
        public int LampOn(int lamp)
        {
            // Lamp number as one byte plus a zero byte.
            _sendBuff[0] = (byte)lamp;
            _sendBuff[1] = 0;
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("LD", _sendBuff, 0, 2, null, 0, 0, out lc, out rc);
            return rt;
        }

        /// <summary>
        /// 自己診断開始指示
        /// </summary>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int StartSystemCheck()
        {
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("GS", null, 0, 0, null, 0, 0, out lc, out rc);
            return rt;
        }

        /// <summary>
        /// 自己診断終了指示
        /// </summary>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int StopSystemCheck()
        {
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("GT", null, 0, 0, null, 0, 0, out lc, out rc);
            return rt;
        }

        /// <summary>
        /// 自己診断結果解析開始指示
        /// </summary>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int PrepareSystemCheckReport()
        {
            int lc;
            ushort rc;
            int rt = _device.ExecuteCommand("GM", null, 0, 0, null, 0, 0, out lc, out rc);
            return rt;
        }

        /// <summary>
        /// 自己診断結果取得
        /// </summary>
        /// <returns>コマンド応答種別(コマンドが正常終了した場合は0)</returns>
        public int GetSystemCheckReport(out string report)
        {
            report = null;
            int lc;
            ushort rc;
            // Fixed 60-byte (0x3C) reply, decoded as ASCII and cut at the first NUL; without a NUL
            // all 60 characters are kept.
            int rt = _device.ExecuteCommand("GI", null, 0, 0, _recvBuff, 0, 0x3C, out lc, out rc);
            if (0 == rt)
            {
                report = Encoding.ASCII.GetString(_recvBuff, 0, 0x3C);
                int nT;
                nT = report.IndexOf((char)0);
                if (nT >= 0)
                {
                    report = report.Remove(nT);
                }
            }
            return rt;
        }
        #endregion
    }
}
