// ストレージ構造体名：：HW_CONF

using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    /// <summary>
    ///  装置構成情報		HW_CONF
    ///  NCB専用
    /// </summary>
    internal class HwConf
    {
        /// <summary>接続タイプ</summary>
        private HWConnectType _hwType;
        /// <summary>アドレス</summary>
        /// <remarks>USBとEthernetで使い分けする</remarks>
        private string _addr;
        /// <summary>接続オプション</summary>
        private string _option;

        /// <summary>接続タイプを取得・設定する</summary>
        public HWConnectType HWType
        {
            // Holds the enum's zero value until set, because the field has no initializer.
            get { return this._hwType; }
            set { this._hwType = value; }
        }

        /// <summary>アドレスを取得・設定する</summary>
        /// <remarks>USBとEthernetで使い分けする</remarks>
        public string Addr
        {
            // Stored as given with no format check, so null or empty is kept.
            get { return this._addr; }
            set { this._addr = value; }
        }

        /// <summary>接続オプションを取得・設定する</summary>
        public string Option
        {
            // Same as Addr: no validation, and it stays null until assigned.
            get { return this._option; }
            set { this._option = value; }
        }
    }
}
