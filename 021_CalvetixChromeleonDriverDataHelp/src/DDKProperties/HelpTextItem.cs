namespace Calvetix.ChromeleonDriver.DataHelper.DDKProperties
{
    /// <summary>
    /// ヘルプテキストマップアイテムを保持するクラスです
    /// </summary>
    public class HelpTextItem
    {
        /// <summary>
        /// PropertyID
        /// </summary>
        private string _propertyID;

        /// <summary>
        /// Help文字列
        /// </summary>
        private string _helpText;

        /// <summary>
        /// AlternativeText
        /// </summary>
        private string _altText;

        /// <summary>
        /// 新規HelpTextItemを初期化します。
        /// </summary>
        private HelpTextItem()
        {
        }

        /// <summary>
        /// ヘルプテキスト項目を初期化します。
        /// </summary>
        /// <param name="propertyID">PropertyID</param>
        /// <param name="helpText">Help文字列</param>
        /// <param name="altText">AlternativeText</param>
        public HelpTextItem(string propertyID, string helpText, string altText)
        {
            // GetHelpTextMap always passes non-null strings for the help and alternative text,
            // using empty strings when either is absent.
            _propertyID = propertyID;
            _helpText = helpText;
            _altText = altText;
        }

        /// <summary>
        /// PropertyID
        /// </summary>
        public string PropertyID
        {
            get
            {
                return _propertyID;
            }
        }

        /// <summary>
        /// Help文字列
        /// </summary>
        public string HelpText
        {
            get
            {
                return _helpText;
            }
        }

        /// <summary>
        /// AlternativeText
        /// </summary>
        public string AlternativeText
        {
            get
            {
                return _altText;
            }
        }
    }
}
