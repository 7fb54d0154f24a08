/*
 * Adds GC-Z framing on top of a USB or Ethernet byte transport: every packet starts with an 8-byte
 * header holding DeviceInfo (bytes 0–1), a command or answer code (bytes 2–3) and the payload
 * length (bytes 4–7), each written and read with BitConverter in machine byte order. Open
 * snapshots the settings, lazily creates the matching transport, claims a system-wide named mutex
 * for that device, opens the transport, and then exchanges the special Open command. Close sends
 * the Close command and then tears the connection down even if that command fails. Write frames
 * the caller's data with the configured CommandCode. Read collects a reply over as many transport
 * reads as needed, checks its header and copies out the payload. _settings, _connectingDevice,
 * _mutex and the receive buffers are shared by all calls, and nothing in the class serializes
 * concurrent calls on one instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

using Calvetix.Driver.CommunicationInterfaces;

namespace Calvetix.GCDriver
{
    /// <summary>
    /// GCZプロトコルを提供するクラスです。
    /// </summary>
    [ComVisible(true)]
    public class GCZProtocol : IDeviceNET, IUSBDeviceList
    {
        /// <summary>
        /// プログラム中で空シリアルナンバを表す文字列です。
        /// </summary>
        public const string USB_EMPTY_SERIALNO_REPLACE_STRING = "***Blank***";

        /// <summary>
        /// ヘッダーデータのサイズ
        /// </summary>
        private const int HEADER_SIZE = 8;

        /// <summary>
        /// デフォルトのバッファサイズ
        /// </summary>
        private const int DEFAULT_BUFFER_SIZE = 65536;

        /// <summary>
        /// GCZプロトコルの応答コードを表す列挙型です。
        /// </summary>
        private enum AnswerCode : ushort
        {
            /// <summary>
            /// 正常終了。
            /// </summary>
            OK = 0x0000,

            /// <summary>
            /// コマンドが却下された。
            /// </summary>
            FAIL_NotAccepted = 0x0001,

            /// <summary>
            /// デバイスコードが間違っている。
            /// </summary>
            FAIL_WrongDeviceCode = 0xFF01,

            /// <summary>
            /// コマンドが実行できない、不正終了。
            /// </summary>
            FAIL_CannotUseCommand = 0xFFFF,
        }

        /// <summary>
        /// GCで使用する特別なコマンドコードを表現した列挙型。
        /// </summary>
        private enum GCCommandCode : ushort
        {
            /// <summary>
            /// 通常のコマンド。
            /// </summary>
            Normal = 0x9314,

            /// <summary>
            /// 接続を開く時のコマンド。
            /// </summary>
            Open = 0x1001,

            /// <summary>
            /// 接続を閉じる時のコマンド。
            /// </summary>
            Close = 0x1002,
        }


        /// <summary>
        /// USBのデバイスライブラリのインターフェース
        /// </summary>
        private IDeviceNET _usbProtNET;

        /// <summary>
        /// Ethernetのデバイスライブラリのインターフェース
        /// </summary>
        private IDeviceNET _wsaProtNET;

        /// <summary>
        /// USB/Ethernet共用の設定
        /// </summary>
        private GCZDeviceSettings _settings;

        /// <summary>
        /// 接続中の通信インターフェース
        /// </summary>
        private IDeviceNET _connectingDevice;

        /// <summary>
        /// ミューテックスオブジェクト
        /// </summary>
        private Mutex _mutex;


        /// <summary>
        /// デバイスとの接続で使用する接続形式(Ethernet/USB)を取得します。
        /// </summary>
        public GCZConnectionType ConnectionType
        {
            get
            {
                // Before any Open this reports the default of a new GCZDeviceSettings, which is
                // USB; after Open it reports the type chosen from the settings passed in.
                return this._settings.ConnectionType;
            }
        }

        /// <summary>
        /// 現在使用しているコマンドコードを取得または設定します。
        /// </summary>
        public ushort CommandCode 
        {
            get
            {
                return this._settings.CommandCode;
            }
            set
            {
                // Changes only the internal copy, so it affects later Write headers; Open replaces
                // _settings, so a value set before Open is overwritten by the opened settings.
                this._settings.CommandCode = value;
            }
        }

        /// <summary>
        /// 接続先のDeviceInfoを取得または設定します。
        /// </summary>
        public ushort DeviceInfo
        {
            get
            {
                return this._settings.DeviceInfo;
            }
            set
            {
                // Used both in outgoing headers and to validate reply headers in Read, so changing
                // it mid-session also changes which replies are accepted.
                this._settings.DeviceInfo = value;
            }
        }

        /// <summary>
        /// 送信バッファ
        /// </summary>
        private byte[] _sendBuffer = new byte[DEFAULT_BUFFER_SIZE];

        /// <summary>
        /// 受信バッファ
        /// </summary>
        private byte[] _recvBuffer = new byte[DEFAULT_BUFFER_SIZE];

        /// <summary>
        /// 受信用サブバッファ
        /// </summary>
        private byte[] _recvBuffer_sub = new byte[DEFAULT_BUFFER_SIZE];


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GCZProtocol()
        {
            // Transports are created lazily by CreateUSBProtNET and CreateWSAProtNET and then
            // reused by every later Open.
            this._usbProtNET = null;
            this._wsaProtNET = null;
            this._settings = new GCZDeviceSettings();
        }

        /// <summary>
        /// 書きこみバッファを生成する。
        /// </summary>
        /// <param name="commandCode"></param>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <param name="writeData"></param>
        private void CreateWriteData(ushort commandCode, byte[] data, uint length, out byte[] writeData)
        {
            // Builds the packet. For example, DeviceInfo 0x3001, command 0x9314 and 4 data bytes
            // give a 12-byte array on a little-endian machine: 01 30, 14 93, 04 00 00 00, and then
            // the data.
            byte[] hDeviceInfo = BitConverter.GetBytes(this._settings.DeviceInfo);
            byte[] hCommandCode = BitConverter.GetBytes(commandCode);
            byte[] hlength = BitConverter.GetBytes(length);

            // A fresh array is allocated on every call, sized for the header plus exactly length
            // payload bytes.
            writeData = new byte[length + HEADER_SIZE];

            // Copy Header
            hDeviceInfo.CopyTo(writeData, 0);
            hCommandCode.CopyTo(writeData, 2);
            hlength.CopyTo(writeData, 4);

            // Copy Data
            if (0 < length)
            {
                // data is touched only when length is positive, so SendSpecialCommandCode can pass
                // null with length 0. If data holds fewer than length bytes, BlockCopy throws
                // ArgumentException.
                Buffer.BlockCopy(data, 0, writeData, HEADER_SIZE, (int)length);
            }
        }

        /// <summary>
        /// デバイスとの接続で現在設定されているパケットの最大サイズを取得します。
        /// デバイスとの接続が確立していない場合は0を返却します。
        /// </summary>
        public uint MaxPacketSize
        {
            get
            {
                if (this._connectingDevice == null)
                {
                    // Reports 0 instead of asking a transport when nothing is open.
                    return 0;
                }
                return this._connectingDevice.MaxPacketSize;
            }
        }

        /// <summary>
        /// デバイスとの接続を確立します。
        /// </summary>
        /// <param name="settings">デバイスとの通信で使用する設定</param>
        /// <exception cref="IDeviceException">デバイスドライバで発生したすべて例外は、このクラスが発生する例外の内部例外として格納されます。
        /// - settings == nullの場合
        /// - USB/Ethernetそれぞれの接続設定に間違いがあった場合。
        /// - すでに接続が確立している場合
        /// - 他のアプリケーションで排他制御を行っている場合
        /// </exception>
        public void Open(IDeviceSettings settings)
        {
            if (settings == null)
            {
                throw new IDeviceExceptionEx("Failed GCZProtocol.Open() <settings==null>", new ArgumentNullException());
            }
            
            // どちらの接続にしろ、新規に接続するときは接続を閉じる。
            try
            {
                // OpenConnection closes any existing connection itself, and every failure is
                // rewrapped here with the original exception as inner exception.
                OpenConnection(settings);
            }
            catch (Exception ex)
            {
                throw new IDeviceExceptionEx("Failed GCZProtocol.Open() <OpenConnection()>", ex);
            }

            // Open要求コードをデバイスに送信する。
            try
            {
                // The transport is already open at this point, so the Open command (0x1001) goes
                // out and its reply is read through Read; any failure closes the transport and
                // releases the mutex so the instance is left unconnected.
                SendSpecialCommandCode(GCCommandCode.Open);
            }
            catch (Exception ex)
            {
                CloseConnection();
                throw new IDeviceExceptionEx("Failed GCZProtocol.Open() <SendSpecialCommandCode(GCCommandCode.Open)>", ex);
            }
        }

        /// <summary>
        /// デバイスとの接続を確立する。
        /// </summary>
        /// <param name="settings"></param>
        /// <exception cref="IDeviceException">
        /// 接続に失敗した場合に発生する例外です。
        /// </exception>
        private void OpenConnection(IDeviceSettings settings)
        {
            if (settings == null)
            {
                // Repeats the null check because OpenConnection is private but may be reached
                // without the public guard.
                throw new IDeviceExceptionEx(
                    "Failed GCZProtocol.OpenConnection() <settings == null>",
                    new ArgumentNullException("settings"));
            }

            IDeviceNET targetDevice = null;

            // IGCZDeviceSettingsの場合
            IGCZDeviceSettings settingsGCZ = settings as IGCZDeviceSettings;
            if (settingsGCZ != null)
            {
                // IGCZDeviceSettings is tested first because it also implements both the USB and
                // the Ethernet interface and would otherwise be rejected below as ambiguous.
                this._settings = new GCZDeviceSettings(settingsGCZ);
                // USBの場合
                if (this._settings.ConnectionType == GCZConnectionType.USB)
                {
                    this.CreateUSBProtNET();
                    targetDevice = this._usbProtNET;
                    // The check runs after _settings has been replaced and the transport object
                    // created, but before any existing connection is closed, so a rejected serial
                    // number leaves the current transport open.
                    if (string.IsNullOrEmpty(this._settings.SerialNo))
                    {
                        throw new IDeviceExceptionEx(
                            "Failed GCZProtocol.OpenConnection() <SerialNo is null or Empty 1>",
                            new ArgumentException());
                    }
                }
                // Ethernetの場合
                else
                {
                    this.CreateWSAProtNET();
                    // The Ethernet branch has no matching check on IPAddress.
                    targetDevice = this._wsaProtNET;
                }
            }
            else
            {
                // USBの場合
                IUSBDeviceSettings settingsUSB = settings as IUSBDeviceSettings;
                if (settingsUSB != null)
                {
                    // For settings that are not GC-Z-specific, the USB and Ethernet branches both
                    // run; an object implementing both interfaces goes through both and is then
                    // rejected below.
                    this._settings = new GCZDeviceSettings(settingsUSB);
                    this.CreateUSBProtNET();
                    targetDevice = this._usbProtNET;
                    if (string.IsNullOrEmpty(this._settings.SerialNo))
                    {
                        throw new IDeviceExceptionEx(
                            "Failed GCZProtocol.OpenConnection() <SerialNo is null or Empty 2>",
                            new ArgumentException());
                    }
                }

                // Ethernetの場合
                IEthernetDeviceSettings settingsWSA = settings as IEthernetDeviceSettings;
                if (settingsWSA != null)
                {
                    this._settings = new GCZDeviceSettings(settingsWSA);
                    this.CreateWSAProtNET();
                    targetDevice = this._wsaProtNET;
                }

                // どちらでもない場合
                if ((settingsUSB == null && settingsWSA == null) ||
                    (settingsUSB != null && settingsWSA != null))
                {
                    // Exactly one of the two interfaces must be implemented: neither or both
                    // throws ArgumentException.
                    throw new IDeviceExceptionEx(
                        "Failed GCZProtocol.OpenConnection() <usbSettings and ethernetSettings are null or specified>",
                        new ArgumentException());
                }
            }


            // おかしな設定を除外したチェック
            if (targetDevice == null)
            {
                throw new IDeviceExceptionEx(
                    "Failed GCZProtocol.OpenConnection() <targetDevice == null>",
                    new InvalidOperationException());
            }

            // 新規に接続する前に接続を閉じておく。
            if (this._connectingDevice != null)
            {
                // Closing first releases this instance's own mutex, so reopening the same device
                // from the same instance does not collide with itself. CloseConnection does not
                // send the Close command; only Close does.
                CloseConnection();
            }

            // ミューテックスを確保する
            if (!this.CreateMutex()) 
            {
                // Fails when any other holder, in this or another process, still has a mutex of
                // the same name open.
                throw new IDeviceExceptionEx(
                    "Failed GCZProtocol.OpenConnection() <!CreateMutex()>",
                    new InvalidOperationException());
            }
            
            // 確保したデバイスのOpenを呼び出す。
            try
            {
                // The transport receives the whole GCZDeviceSettings, which satisfies both
                // settings interfaces, and reads whichever half it needs.
                targetDevice.Open(this._settings);
            }
            catch (Exception ex)
            {
                // The previous connection was already closed above, so on failure the instance is
                // left with no connection and no mutex.
                this._connectingDevice = null;
                this.ReleaseMutex();
                throw new IDeviceExceptionEx(
                "Failed GCZProtocol.OpenCnnection() <targetDevice.Open()>", ex);
            }

            // 接続中のデバイスとして確保する。
            this._connectingDevice = targetDevice;
        }

        /// <summary>
        /// デバイスとの接続状態を閉じ、解放します。
        /// </summary>
        private void CloseConnection()
        {
            if (this._connectingDevice != null)
            {
                try
                {
                    // Calls Close only on the transport and sends no GC-Z Close command.
                    this._connectingDevice.Close();
                }
                finally
                {
                    // Cleared in finally so the instance counts as unconnected even when the
                    // transport's Close throws.
                    this._connectingDevice = null;
                }
            }

            // Closeで失敗しても例外を投げずにミューテックスを開放して抜ける。
            ReleaseMutex();
        }

        /// <summary>
        /// デバイスとの接続を閉じます。
        /// </summary>
        /// <remarks>閉じる前にGCCommandCode.Closeを送信します。</remarks>
        public void Close()
        {
            // When nothing is connected, SendSpecialCommandCode returns quietly and
            // CloseConnection finds nothing to release, so Close on an unopened instance throws
            // nothing.
            try
            {
                // Closeコマンドコードを送信する。
                SendSpecialCommandCode(GCCommandCode.Close);
            }
            finally
            {
                // Closeコマンドでエラーになったとしても変わらず接続を閉じる。
                CloseConnection();
            }
        }
        
        /// <summary>
        /// 指定したデータをデバイスに送信します。
        /// </summary>
        /// <param name="data">送信するデータ</param>
        /// <param name="length">送信するデータ長</param>
        /// <param name="written">デバイスに送信されたデータ長</param>
        /// <exception cref="IDeviceException">
        /// デバイスドライバで発生したすべての例外は、このクラスが発生する例外の内部例外として格納されます。
        /// </exception>
        public void Write(byte[] data, uint length, out uint written)
        {
            if (this._connectingDevice == null)
            {
                // written is an out parameter and must be assigned before the throw.
                written = 0;
                string message = string.Format("Failed GCZProtocol.Write() <_connectingDevice == null>");
                LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Trace, message);
                throw new IDeviceExceptionEx(message, IDeviceException.Reason.USB_INTERFACE_ERROR);
            }

            // 送信データを構築する。
            byte[] writeData = null;
            // Uses the current CommandCode, which defaults to 0x9314. For example, length 10
            // yields an 18-byte packet.
            this.CreateWriteData(this._settings.CommandCode, data, length, out writeData);

            // 送信する。
            try
            {
                // written is the transport's count for the whole packet, so a complete send
                // reports length + 8, not length.
                this._connectingDevice.Write(writeData, (uint)writeData.Length, out written);
            }
            catch (Exception ex)
            {
                string message = "Failed GCZProtocol.Write() <_connectingDevice.Write()>";
                LoggerIDeviceNET.Logger.LogException(ELoggerLogLevel.Trace, message, ex);
                throw new IDeviceExceptionEx(message, ex);
            }
        }

        /// <summary>
        /// ドライバにデータを問い合わせます。
        /// </summary>
        /// <param name="data">受信データを格納するバッファ。</param>
        /// <param name="actual">実際に受信したデータ長</param>
        /// <exception cref="IDeviceException">
        /// - dataの長さが足りない場合
        /// - Read時の総受信長がGCZプロトコルで指定されているサイズに満たない場合。
        /// また、ドライバで発生する以下の例外が発生する場合があります。
        /// - 設定されているタイムアウト時間を経過しても受信データが存在しない場合
        /// </exception>
        public void Read(ref byte[] data, out uint actual)
        {
            // data must be non-null and sized for the largest expected payload, because its length
            // decides both buffer growth and the size check below.
            actual = 0;

            // バッファを拡張
            if (this._recvBuffer.Length < (data.Length + HEADER_SIZE))
            {
                // Both buffers only ever grow. For example, a 100000-byte data array makes them
                // 100008 bytes, and they keep that size for later reads.
                this._recvBuffer = new byte[data.Length + HEADER_SIZE];
                this._recvBuffer_sub = new byte[data.Length + HEADER_SIZE];
            }

            uint totalRecvLength = 0;
            uint recvDataLength = 0;
            uint recvDataLength2 = 0;

            // まずは受信を試みる
            try
            {
                // A single transport read may return only part of the header, exactly the header,
                // or the header together with some or all of the payload.
                this.Receive(ref this._recvBuffer, out recvDataLength);
                totalRecvLength += recvDataLength;
            }
            catch (Exception ex)
            {
                string message = "Failed GCZProtocol.Read() <Receive(1)>";
                LoggerIDeviceNET.Logger.LogException(ELoggerLogLevel.Trace, message, ex);
                throw new IDeviceExceptionEx(message, ex);
            }

            // 受信したデータで受信サイズが既定のサイズに達していない場合は、
            // 既定のサイズになるまで受信を繰り返す。
            if (recvDataLength < HEADER_SIZE)
            {
                // Further fragments are read into the sub-buffer and appended at the running
                // total. For example, a first read of 3 bytes and a second of 10 place the second
                // at offset 3, giving 13 bytes.
                while (totalRecvLength < HEADER_SIZE)
                {
                    uint subBufferOffset = totalRecvLength;
                    try
                    {
                        recvDataLength2 = 0;
                        this.Receive(ref this._recvBuffer_sub, out recvDataLength2);
                        // A zero-byte read is treated as an error rather than retried, so this
                        // loop cannot spin without progress.
                        if (recvDataLength2 == 0)
                        {
                            string message = string.Format("Failed GCZProtocol.Read() <recvDataLength == 0>");
                            LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Trace, message);
                            throw new IDeviceExceptionEx(message, IDeviceException.Reason.USB_READ_ERROR);
                        }
                        totalRecvLength += recvDataLength2;
                    }
                    catch (Exception ex)
                    {
                        string message = "Failed GCZProtocol.Read() <Receive(2)>";
                        LoggerIDeviceNET.Logger.LogException(ELoggerLogLevel.Trace, message, ex);
                        throw new IDeviceExceptionEx(message, ex);
                    }
                    Buffer.BlockCopy(this._recvBuffer_sub, 0, this._recvBuffer, (int)subBufferOffset, (int)recvDataLength2);
                }
            }

            // ヘッダーからデバイスの情報を取得する
            ushort receivedDeviceInfo = BitConverter.ToUInt16(this._recvBuffer, 0);

            /*
             * デバイスと接続性を確認し、
             *  - 同じデバイスである場合、または値が0xFFFFの場合は、そのままデータ取得へ進む。
             *  - それ以外の場合は例外を発生させる。
             */
            if (receivedDeviceInfo != this.DeviceInfo && receivedDeviceInfo != 0xFFFF)
            {
                // A reply passes only when its bytes 0–1 equal the configured DeviceInfo or are
                // 0xFFFF; anything else is reported as a read error before the answer code is
                // examined.
                string message = string.Format("Failed GCZProtocol.Read() <deviceInfo != _settings.DeviceInfo && deviceInfo != 0xFFFF>");
                LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Trace, message);
                throw new IDeviceExceptionEx(message, IDeviceException.Reason.USB_READ_ERROR);
            }

            // ヘッダーから応答コードを取得する
            int expectedDataLength = 0;
            // In replies, bytes 2–3 carry the answer code. Only 0x0000 continues; every other
            // value, including the named failure codes, ends in the else branch below.
            ushort answerCode = BitConverter.ToUInt16(this._recvBuffer, 2);

            // 応答コードから正常に処理中と判定した場合
            if (answerCode == (ushort)AnswerCode.OK)
            {
                // ヘッダーからデータ長を取得する
                expectedDataLength = BitConverter.ToInt32(this._recvBuffer, 4);
                
                // データ長が０を超える時は取り出す
                if (0 < expectedDataLength)
                {
                    // バッファサイズが小さい場合は例外を発生させる
                    if (data.Length < expectedDataLength)
                    {
                        // Because a too-small buffer throws here, the Math.Min that follows always
                        // yields expectedDataLength.
                        string message = string.Format("Failed GCZProtocol.Read() <data.Length < dataLength>");
                        LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Trace, message);
                        throw new IDeviceExceptionEx(message, IDeviceException.Reason.ARGUMENT_EXCEPTION);
                    }

                    // 受信したデータが期待値より大きい場合は、期待値に合わせる
                    uint copyLength = (uint)Math.Min(expectedDataLength, data.Length);
                    // Copies expectedDataLength bytes starting at offset 8, even when fewer have
                    // arrived so far. For example, with 100 expected and 68 bytes read in total,
                    // data[0..59] holds real payload, and the loop below then fills data from
                    // index 60 onward.
                    Buffer.BlockCopy(this._recvBuffer, HEADER_SIZE, data, 0, (int)copyLength);
                }
                // データ長が負の値の場合は例外を発生させる
                else if (expectedDataLength < 0)
                {
                    // The length is read as a signed 32-bit value, so header values of 0x80000000
                    // and above come out negative and are rejected.
                    string message = string.Format("Failed GCZProtocol.Read() <dataLength < 0>");
                    LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Trace, message);
                    throw new IDeviceExceptionEx(message, IDeviceException.Reason.USB_READ_ERROR);
                }
                // データ長が０の場合
                else
                {
                    // 受信した全体のデータ長がヘッダーサイズと一致していなければエラー
                    if (totalRecvLength != HEADER_SIZE)
                    {
                        // An empty reply must be exactly the 8-byte header; any extra byte already
                        // received counts as an error.
                        string message = string.Format("Failed GCZProtocol.Read() <totalRecvLength != HEADER_SIZE>");
                        LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Trace, message);
                        throw new IDeviceExceptionEx(message, IDeviceException.Reason.USB_READ_ERROR);
                    }
                }

                // データ長を受信するまで受信を繰り返す
                while (totalRecvLength - HEADER_SIZE < expectedDataLength)
                {
                    // Each further read is placed in data at its offset minus the header. The loop
                    // stops once the received payload reaches expectedDataLength, and a final read
                    // can push the total past that length.
                    uint dataOffset = totalRecvLength;
                    try
                    {
                        recvDataLength = 0;
                        // Reusing _recvBuffer from offset 0 overwrites the header, which has
                        // already been parsed.
                        this.Receive(ref this._recvBuffer, out recvDataLength);
                        if (recvDataLength == 0)
                        {
                            string message = string.Format("Failed GCZProtocol.Read() <recvDataLength == 0 (2)>");
                            LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Trace, message);
                            throw new IDeviceExceptionEx(message, IDeviceException.Reason.USB_READ_ERROR);
                        }
                        totalRecvLength += recvDataLength;
                    }
                    catch (Exception ex)
                    {
                        string message = "Failed GCZProtocol.Read() <Receive(3)>";
                        LoggerIDeviceNET.Logger.LogException(ELoggerLogLevel.Trace, message, ex);
                        throw new IDeviceExceptionEx(message, ex);
                    }
                    Buffer.BlockCopy(this._recvBuffer, 0, data, (int)dataOffset - HEADER_SIZE, (int)recvDataLength);
                }
            }
            // 応答コードから異常終了と判定した場合
            else
            {
                // Any non-zero answer code is reported with its decimal value in the message and
                // the GC_COMMAND_NOT_EXECUTED reason.
                string message = string.Format("Failed GCZProtocol.Read() <AnswerCode:{0}>", answerCode);
                LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Trace, message);
                throw new IDeviceExceptionEx(message, IDeviceException.Reason.GC_COMMAND_NOT_EXECUTED);
            }

            // 最終的な受信サイズを設定して終了。
            actual = totalRecvLength - HEADER_SIZE;
        }

        /// <summary>
        /// 接続しているデバイスの台数を取得します。
        /// </summary>
        /// <param name="count"></param>
        public void GetCount(out int count)
        {
            // Needs no Open, because only the USB transport object is created. The count covers
            // every device the transport lists, without the product-ID filter that GetList
            // applies.
            this.CreateUSBProtNET();
            IUSBDeviceList usbList = this._usbProtNET as IUSBDeviceList;
            usbList.GetCount(out count);
        }

        /// <summary>
        /// 接続しているデバイスの情報リストを取得します。
        /// </summary>
        /// <param name="list"></param>
        public void GetList(out List<IUSBDeviceInfo> list)
        {
            // 初期化
            list = new List<IUSBDeviceInfo>();

            // USB通信のプロダクト一覧を取得する
            this.CreateUSBProtNET();
            IUSBDeviceList usbList = this._usbProtNET as IUSBDeviceList;
            List<IUSBDeviceInfo> usbDeviceInfoList = null;
            usbList.GetList(out usbDeviceInfoList);

            // GCZのUSBプロダクトIDのみを抜き出す。
            foreach (IUSBDeviceInfo usbDeviceInfo in usbDeviceInfoList)
            {
                // Keeps only devices whose product ID IsGCZUSBProductID accepts, which at present
                // is the GC2030 ID alone.
                if (GCZDeviceSettings.IsGCZUSBProductID(usbDeviceInfo.ProductID))
                {
                    // シリアルナンバが空の場合
                    if (string.IsNullOrEmpty(usbDeviceInfo.SerialNo))
                    {
                        // 仮データを返しておく。
                        USBDeviceInfo replaceItem = new USBDeviceInfo();
                        replaceItem.ProductID = usbDeviceInfo.ProductID;
                        replaceItem.ProductName = usbDeviceInfo.ProductName;
                        // A device without a serial number is reported under the placeholder
                        // string, so callers always see a non-empty SerialNo; OpenConnection
                        // rejects only null or empty values, so it would accept the placeholder.
                        replaceItem.SerialNo = USB_EMPTY_SERIALNO_REPLACE_STRING;
                        replaceItem.Speed = usbDeviceInfo.Speed;
                        list.Add(replaceItem);
                        LoggerIDeviceNET.Logger.LogMessage(ELoggerLogLevel.Debug, "Existing Empty GC-Z Serial number");
                    }
                    // シリアルナンバに決まった値が設定されている場合
                    else
                    {
                        // Devices that have a serial number are added as the same instance the
                        // transport returned.
                        list.Add(usbDeviceInfo);
                    }
                }
            }
        }

        /// <summary>
        /// 未受信のデータを受信します。
        /// </summary>
        /// <param name="recvBuffer"></param>
        /// <param name="recvDataLength"></param>
        private void Receive(ref byte[] recvBuffer, out uint recvDataLength)
        {
            recvDataLength = 0;

            if (this._connectingDevice == null)
            {
                throw new IDeviceExceptionEx("Failed GCZProtocol.Receive() <_connectingDevice is null>", IDeviceException.Reason.USB_INTERFACE_ERROR);
            }
            try
            {
                // recvBuffer is passed by reference through to the transport, so if the transport
                // replaces the array, the caller's field, such as _recvBuffer, now refers to the
                // new array.
                this._connectingDevice.Read(ref recvBuffer, out recvDataLength);
            }
            catch (Exception ex)
            {
                throw new IDeviceExceptionEx("Failed GCZProtocol.Read() <_connectingDevice.Read()>", ex);
            }
        }

        /// <summary>
        /// 指定のGCCommandCodeを送信する。
        /// </summary>
        /// <param name="commandCode"></param>
        private void SendSpecialCommandCode(GCCommandCode commandCode)
        {
            if (this._connectingDevice == null)
            {
                // Returning quietly when unconnected lets Close run its teardown on an unopened
                // instance.
                return;
            }

            // A 16-byte buffer means an Open or Close reply may carry at most 16 payload bytes; a
            // longer one makes Read throw ARGUMENT_EXCEPTION.
            byte[] recvData = new byte[HEADER_SIZE * 2];
            int recvSize = 0;
            try
            {
                // No payload is sent, so the packet is just the 8-byte header with the special
                // command code in bytes 2–3.
                this.ExecCommand((ushort)commandCode, null, 0, ref recvData, out recvSize);
            }
            catch (Exception ex)
            {
                throw new IDeviceExceptionEx(string.Format("Failed GCZProtocol.SendSpecialCommandCode() <CommandCode:{0}>", commandCode.ToString()), ex);
            }
        }

        /// <summary>
        /// 指定したコマンドコード、データをデバイスに送信し、応答データを受信します。
        /// </summary>
        /// <param name="commandCode">送信するコマンドコード</param>
        /// <param name="sendData">送信データ</param>
        /// <param name="sendDataLen">送信のデータ長</param>
        /// <param name="recvData">受信データ</param>
        /// <param name="recvDataLen">受信のデータ長</param>
        private void ExecCommand(ushort commandCode, byte[] sendData, int sendDataLen, ref byte[] recvData, out int recvDataLen)
        {
            if (this._connectingDevice == null)
            {
                // Called only from SendSpecialCommandCode, which has already returned when nothing
                // is connected.
                throw new IDeviceExceptionEx("Failed GCZProtocol.ExecCommand() <_connectionDevice == null>",  IDeviceException.Reason.USB_INTERFACE_ERROR);
            }

            // 送信データを構築する。
            byte[] writeData = null;
            // Writes straight to the transport instead of through Write, so the header carries the
            // given command code rather than _settings.CommandCode.
            this.CreateWriteData(commandCode, sendData, (uint)sendDataLen, out writeData);

            uint recvSize = 0;
            
            // 送信する。
            this._connectingDevice.Write(writeData, (uint)writeData.Length, out recvSize);

            // 受信する。
            uint recvDataLen_u = 0;
            // The reply goes through the same Read as user data, so the checks on device info,
            // answer code and length all apply to special commands too.
            this.Read(ref recvData, out recvDataLen_u);
            recvDataLen = (int)recvDataLen_u;
        }


        /// <summary>
        /// USBプロトコルの通信オブジェクトを作成する。
        /// </summary>
        private void CreateUSBProtNET()
        {
            if (this._usbProtNET != null)
            {
                return;
            }
            // Created once and kept for the lifetime of this instance, including across Close and
            // later Opens.
            this._usbProtNET = new USBProtNET();
        }

        /// <summary>
        /// WSAプロトコルの通信オブジェクトを作成する。
        /// </summary>
        private void CreateWSAProtNET()
        {
            if (this._wsaProtNET != null)
            {
                return;
            }
            this._wsaProtNET = new WSAProtNET();
        }

        #region ミューテックス操作

        /// <summary>
        /// Builds a name such as Global\GCZMutex_USB_ followed by the serial number, or Ethernet
        /// followed by the IP address, visible across sessions. The mutex is never waited on:
        /// whether this call created the named object is itself the exclusion test.
        /// </summary>
        private bool CreateMutex()
        {
            // ミューテックスを生成する。
            string serverStr = this._settings.ConnectionType.ToString();
            string terminalStr = (this._settings.ConnectionType == GCZConnectionType.USB ? this._settings.SerialNo : this._settings.IPAddress);
            string mutexName = string.Format("Global\\GCZMutex_{0}_{1}", serverStr, terminalStr);

            bool created = false;
            this._mutex = new Mutex(false, mutexName, out created);
            
            // 確保に失敗した場合は、一旦確保を解除しておく。
            if (!created)
            {
                // Closes the handle just opened on the existing object, so a failed attempt does
                // not keep that object alive and the current holder's release can remove it.
                this.ReleaseMutex();
            }
            
            // 確保の可否を返却
            return created;
        }

        private void ReleaseMutex()
        {
            if (this._mutex == null) 
            {
                return;
            }
            // Closes this instance's handle; once the last handle to the name is closed, the named
            // object disappears and a later CreateMutex can create it again.
            this._mutex.Close();
            this._mutex = null;
        }

        #endregion
    }
}
