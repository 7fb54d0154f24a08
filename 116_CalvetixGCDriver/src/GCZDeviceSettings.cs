/*
 * Holds the connection settings for one GC-Z device in a single flat record, where ConnectionType
 * selects whether the USB fields (product ID, serial number, speed, timeout) or the Ethernet
 * fields (address, port, option items, buffer size, T1–T3) apply. It also carries the two 16-bit
 * values that GCZProtocol writes into every packet header: CommandCode and DeviceInfo. Four copy
 * constructors build one from a full GC-Z source, a USB-only source or an Ethernet-only source,
 * and the partial ones keep field initializers for everything they don't copy. Properties store
 * values without validation. IsGCZUSBProductID is the product-ID filter used when listing USB
 * devices.
 */
using Calvetix.Driver.CommunicationInterfaces;

namespace Calvetix.GCDriver
{
    /// <summary>
    /// GC-Z接続方式を表す列挙型です。
    /// </summary>
    public enum GCZConnectionType
    {
        /// <summary>
        /// USB接続です。
        /// </summary>
        USB,

        /// <summary>
        /// Ethernet接続です。
        /// </summary>
        Ethernet
    }

    /// <summary>
    /// GC-Zとの接続設定を表すインターフェースです。
    /// </summary>
    public interface IGCZDeviceSettings : IUSBDeviceSettings, IEthernetDeviceSettings
    {
        /// <summary>
        /// 接続方式を取得または設定します。
        /// </summary>
        GCZConnectionType ConnectionType { get; set; }

        /// <summary>
        /// CommandCodeを取得または設定します。
        /// </summary>
        ushort CommandCode { get; set; }

        /// <summary>
        /// DeviceInfoを取得または設定します。
        /// </summary>
        ushort DeviceInfo { get; set; }
    }

    /// <summary>
    /// GC-Zとの接続設定です。
    /// </summary>
    public class GCZDeviceSettings : IGCZDeviceSettings
    {
        /// <summary>
        /// GC2030のUSBプロダクトID
        /// </summary>
        public static readonly uint USB_PRODUCT_ID_GC2030 = 0x1021;

        /// <summary>
        /// 指定したProductIDがGCZで使用するプロダクトIDかどうかを判定します。
        /// </summary>
        /// <param name="productID">判定対象のプロダクトID</param>
        /// <returns>GCZのプロダクトIDの場合はtrue、それ以外であればfalseを返却します。</returns>
        /// <remarks>
        /// 新GCに対応されたら、必ずメンテナンスする必要があることを留意する事。
        /// </remarks>
        public static bool IsGCZUSBProductID(uint productID)
        {
            // GC2030の場合
            if (productID == USB_PRODUCT_ID_GC2030)
            {
                // Only the GC2030 ID matches, so any other value, including 0, returns false;
                // GCZProtocol.GetList drops every USB device for which this is false, so a new
                // model's ID must be compared here before it can be listed.
                return true;
            }

            return false;
        }


        /// <summary>
        /// 通信に利用する接続方式。
        /// </summary>
        protected GCZConnectionType _connectionType;

        /// <summary>
        /// 通信に利用するCommandCode。
        /// </summary>
        protected ushort _commandCode = 0x9314;

        /// <summary>
        /// 通信に利用するDeviceInfo。
        /// </summary>
        protected ushort _deviceInfo = 0x3001;

        /// <summary>
        /// 使用をUSB通信とする場合におけるプロダクトID
        /// </summary>
        protected uint _productID = USB_PRODUCT_ID_GC2030;

		/// <summary>
		/// 使用をUSB通信とする場合におけるシリアル番号
		/// </summary>
		protected string _serialNo = string.Empty;
		
        /// <summary>
        /// 使用するデバイスをUSBとする場合のデバイスの最小動作速度。
		/// </summary>
        protected USBSpeed _minSpeed;

		/// <summary>
		/// ロック獲得に失敗した場合のリトライ間隔
		/// </summary>
        protected uint _timeOut = 3000;

		/// <summary>
		/// 使用をEthernet通信とする場合でのIPアドレス
		/// </summary>
        protected string _ipAddress = string.Empty;

		/// <summary>
		/// TCPもしくはUDPで使用するポート番号
		/// </summary>
        protected uint _portNo = 5000;

		/// <summary>
		/// 特殊なデータもしくはオプション的に利用するデータ
		/// </summary>
        protected EthernetDeviceSettingsOptionalItems _specifiedOptionItems;

		/// <summary>
		/// ソケットのバッファサイズ
		/// </summary>
        protected uint _socketBufferSize;

		/// <summary>
		/// TCP/IPのソケットを通常に受信するためのディレイ
		/// </summary>
        protected uint _T1;

		/// <summary>
		/// TCP/IPのソケットを通常に送信するためのディレイ
		/// </summary>
        protected uint _T2;

		/// <summary>
		/// TCP/IPのソケットのリカバリーのためのディレイ
		/// </summary>
        protected uint _T3;

        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public GCZDeviceSettings()
        {
        }

        /// <summary>
        /// コピーコンストラクタです。
        /// </summary>
        /// <param name="src">コピー元の設定</param>
        public GCZDeviceSettings(GCZDeviceSettings src)
        {
            // Reads every value through the source's public properties, so the new object matches
            // the source field for field; a null src throws NullReferenceException on this first
            // access.
            this._connectionType = src.ConnectionType;

            this._commandCode = src.CommandCode;
            this._deviceInfo = src.DeviceInfo;

            this._productID = src.ProductID;
            this._serialNo = src.SerialNo;

            this._minSpeed = src.MinSpeed;

            this._timeOut = src.Timeout;

            this._ipAddress = src.IPAddress;
            this._portNo = src.PortNo;
            this._specifiedOptionItems = src.SpecifiedOptionalItems;
            this._socketBufferSize = src.SocketBufferSize;
            this._T1 = src.T1;
            this._T2 = src.T2;
            this._T3 = src.T3;
        }

        /// <summary>
        /// コピーコンストラクタです。
        /// </summary>
        /// <param name="src">コピー元の設定</param>
        public GCZDeviceSettings(IGCZDeviceSettings src)
        {
            // GCZProtocol.OpenConnection uses this overload to take its own settings object, so
            // later property changes on the caller's object do not reach _settings.
            this._connectionType = src.ConnectionType;

            this._commandCode = src.CommandCode;
            this._deviceInfo = src.DeviceInfo;

            this._productID = src.ProductID;
            this._serialNo = src.SerialNo;

            this._minSpeed = src.MinSpeed;

            this._timeOut = src.Timeout;

            this._ipAddress = src.IPAddress;
            this._portNo = src.PortNo;
            this._specifiedOptionItems = src.SpecifiedOptionalItems;
            this._socketBufferSize = src.SocketBufferSize;
            this._T1 = src.T1;
            this._T2 = src.T2;
            this._T3 = src.T3;
        }

        /// <summary>
        /// コピーコンストラクタです。
        /// </summary>
        /// <param name="src">コピー元の設定</param>
        public GCZDeviceSettings(IUSBDeviceSettings src)
        {
            // A USB-only source has no type field, so USB is forced here. CommandCode, DeviceInfo
            // and every Ethernet field keep their initializers: 0x9314, 0x3001, an empty address,
            // port 5000 and zero for the rest.
            this._connectionType = GCZConnectionType.USB;

            this._productID = src.ProductID;
            this._serialNo = src.SerialNo;

            this._minSpeed = src.MinSpeed;

            this._timeOut = src.Timeout;
        }

        /// <summary>
        /// コピーコンストラクタです。
        /// </summary>
        /// <param name="src">コピー元の設定</param>
        public GCZDeviceSettings(IEthernetDeviceSettings src)
        {
            // Ethernet is forced for the same reason. ProductID stays the GC2030 ID, SerialNo
            // stays empty, Timeout stays 3000, and CommandCode and DeviceInfo keep their defaults.
            this._connectionType = GCZConnectionType.Ethernet;
            
            this._ipAddress = src.IPAddress;
            this._portNo = src.PortNo;

            this._specifiedOptionItems = src.SpecifiedOptionalItems;
            this._socketBufferSize = src.SocketBufferSize;

            this._T1 = src.T1;
            this._T2 = src.T2;
            this._T3 = src.T3;
        }

        #region IGCZDeviceSettings メンバ

        /// <summary>
        /// 接続方式を取得または設定します。
        /// </summary>
        public GCZConnectionType ConnectionType
        {
            get
            {
                // The field is never initialized, so a new object reports USB, the enum's zero
                // member; GCZProtocol reads this to pick the transport and to build the mutex
                // name.
                return this._connectionType;
            }
            set
            {
                this._connectionType = value;
            }
        }

        /// <summary>
        /// CommandCodeを取得または設定します。
        /// </summary>
        public ushort CommandCode
        {
            get
            {
                // GCZProtocol.Write copies this value into header bytes 2–3 of every outgoing
                // packet.
                return this._commandCode;
            }
            set
            {
                this._commandCode = value;
            }
        }

        /// <summary>
        /// DeviceInfoを取得または設定します。
        /// </summary>
        public ushort DeviceInfo
        {
            get
            {
                // Goes into header bytes 0–1 of every packet, and GCZProtocol.Read rejects replies
                // whose first two bytes match neither this value nor 0xFFFF.
                return this._deviceInfo;
            }
            set
            {
                this._deviceInfo = value;
            }
        }

        #endregion

        #region IUSBDeviceSettings メンバー
        /// <summary>
		/// 使用をUSB通信とする場合におけるプロダクトID
		/// </summary>
        public uint ProductID
        {
            get
            {
                return this._productID;
            }
            set
            {
                // Stored without checking it against IsGCZUSBProductID, so any ID is accepted
                // here.
                this._productID = value;
            }
        }

		/// <summary>
		/// 使用をUSB通信とする場合におけるシリアル番号
		/// </summary>
        public string SerialNo
        {
            get
            {
                return this._serialNo;
            }
            set
            {
                // For USB connections GCZProtocol.OpenConnection throws when this is null or
                // empty, and the value becomes part of the system-wide mutex name that blocks a
                // second open of the same device.
                this._serialNo = value;
            }
        }

		/// <summary>
		/// 使用するデバイスをUSBとする場合のデバイスの最小動作速度。
		/// </summary>
        public USBSpeed MinSpeed
        {
            get
            {
                return this._minSpeed;
            }
            set
            {
                // Copied only by the full and USB-only constructors; the Ethernet-only constructor
                // leaves it at the enum's default.
                this._minSpeed = value;
            }
        }

		/// <summary>
		/// ロック獲得に失敗した場合のリトライ間隔
		/// </summary>
        public uint Timeout
        {
            get
            {
                // Defaults to 3000 and is handed to the transport as part of the settings; this
                // class gives it no unit or range.
                return this._timeOut;
            }
            set
            {
                this._timeOut = value;
            }
        }
        #endregion

        #region IEthernetDeviceSettings メンバー

		/// <summary>
		/// 使用をEthernet通信とする場合でのIPアドレス
		/// </summary>
        public string IPAddress
        {
            get
            {
                return this._ipAddress;
            }
            set
            {
                // For Ethernet connections this string is used as-is in the mutex name, so two
                // spellings of one address yield two different mutexes; OpenConnection never
                // checks it for emptiness.
                this._ipAddress = value;
            }
        }

		/// <summary>
		/// TCPもしくはUDPで使用するポート番号
		/// </summary>
        public uint PortNo
        {
            get
            {
                // Defaults to 5000; the full range of uint is accepted without checking.
                return this._portNo;
            }
            set
            {
                this._portNo = value;
            }
        }

		/// <summary>
		/// 特殊なデータもしくはオプション的に利用するデータ
		/// </summary>
        public EthernetDeviceSettingsOptionalItems SpecifiedOptionalItems
        {
            get
            {
                return this._specifiedOptionItems;
            }
            set
            {
                // Stored as given by the assignment; no check on null.
                this._specifiedOptionItems = value;
            }
        }

		/// <summary>
		/// ソケットのバッファサイズ
		/// </summary>
        public uint SocketBufferSize
        {
            get
            {
                return this._socketBufferSize;
            }
            set
            {
                // Starts at zero unless copied from a source; GCZProtocol does not read it and
                // passes it on only inside the settings object.
                this._socketBufferSize = value;
            }
        }

		/// <summary>
		/// TCP/IPのソケットを通常に受信するためのディレイ
		/// </summary>
        public uint T1
        {
            get
            {
                return this._T1;
            }
            set
            {
                // Like T2 and T3, starts at zero unless copied from a source; this class attaches
                // no unit to it.
                this._T1 = value;
            }
        }

		/// <summary>
		/// TCP/IPのソケットを通常に送信するためのディレイ
		/// </summary>
        public uint T2
        {
            get
            {
                return this._T2;
            }
            set
            {
                this._T2 = value;
            }
        }

		/// <summary>
		/// TCP/IPのソケットのリカバリーのためのディレイ
		/// </summary>
        public uint T3
        {
            get
            {
                return this._T3;
            }
            set
            {
                this._T3 = value;
            }
        }

        #endregion
    }
}
