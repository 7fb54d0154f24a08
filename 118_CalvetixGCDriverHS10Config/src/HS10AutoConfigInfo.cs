/*
 * Groups the auto-recognition settings: a serial number of up to 16 characters, a registration
 * key, and the demo-only settings block, all created with empty values.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS10Config
{
    /// <summary>
    /// 自動認識設定値クラス。
    /// </summary>
    public class HS10AutoConfigInfo : StructDataBase<HS10AutoConfigInfo>
    {
        /// <summary>
        /// シリアル番号設定値
        /// </summary>
        public StringData SerialNo { get; private set; }

        /// <summary>
        /// Reg Key設定値
        /// </summary>
        public StringData RegKey { get; private set; }

        /// <summary>
        /// デモメソッドのみの設定項目
        /// </summary>
        public HS10DemoConfig DemomodeConfig { get; private set; }

        /// <summary>
        /// ID.
        /// </summary>
        public static readonly string ID = "HS10AutoConfigInfo";

        /// <summary>
        /// コンストラクター
        /// </summary>
        public HS10AutoConfigInfo()
            : base(ID, ConfigResource.AutoConfigInfo, true, false)
        {
            // The three properties have private setters, so they stay null unless Initialize runs
            // here.
            this.Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            this.SerialNo = new StringData("SerialNo", ConfigResource.SerialNumber, 16, string.Empty, true, false);
            // Unlike SerialNo, this uses the StringData overload that takes no maximum length.
            this.RegKey = new StringData("RegKey", ConfigResource.RegKey, string.Empty, true, false);
            this.DemomodeConfig = new HS10DemoConfig();
        }
    }
}
