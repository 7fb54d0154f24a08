/*
 * Holds one fixed pair: a per-device ID string and its auto-config setting string.
 * AutoConfigInfoHelper builds these pairs from parallel arrays or XML and turns them back into
 * those shapes. Both values can be set only through the two-argument constructor, because the
 * properties have no setters. The parameterless constructor leaves both values as empty strings.
 */
namespace Calvetix.ChromeleonDriver.InstrumentDomain
{
    /// <summary>
    /// AutoConfigInfo情報を格納するクラス
    /// </summary>
    public class AutoConfigInfo
    {
        #region Field ==================================================================================
        /// <summary>
        /// デバイスごとにひも付けされたIDを格納するフィールド
        /// </summary>
        /// <remarks>UnitIDとは異なる</remarks>
        private string _autoConfigID = string.Empty;
        /// <summary>
        /// AutoConfig 設定情報
        /// </summary>
        private string _autoConfigSetting = string.Empty;
        #endregion =====================================================================================

        #region Life Cycle =============================================================================
        /// <summary>
        /// .Ctor
        /// </summary>
        public AutoConfigInfo() { }

        /// <summary>
        /// .Ctor
        /// </summary>
        /// <param name="id">デバイスごとにひも付けされたID</param>
        /// <param name="autoConfig">Auto Config 情報</param>
        public AutoConfigInfo(string id, string autoConfig)
        {
            // The values are stored exactly as passed. A null ID or setting therefore stays null,
            // unlike the empty-string defaults of the parameterless constructor.
            this._autoConfigID = id;
            this._autoConfigSetting = autoConfig;
        }
        #endregion =====================================================================================

        #region Property ===============================================================================
        /// <summary>
        /// デバイスごとにひも付けされたID
        /// </summary>
        /// <remarks>UnitIDとは異なる</remarks>
        public string ID
        {
            get
            {
                return _autoConfigID;
            }
        }

        /// <summary>
        /// AutoConfig 情報
        /// </summary>
        public string AutoConfigSetting
        {
            get
            {
                // The setting is returned as an opaque string; nothing in this type parses or
                // checks its contents.
                return _autoConfigSetting;
            }
        }
        #endregion =====================================================================================
    }
}
