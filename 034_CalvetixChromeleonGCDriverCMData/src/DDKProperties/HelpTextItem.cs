namespace Calvetix.ChromeleonGCDriver.CMDataHelper.DDKProperties
{
    /// <summary>
    /// CBMHelpTexts.xmlよりHelpTextをParseした値を保持する
    /// </summary>
    public class HelpTextItem
    {
        /// <summary> PropertyID. </summary>
        private string _propertyID;
        /// <summary> Key value. </summary>
        private string _helpText;
        /// <summary> 代替Key value. </summary>
        private string _altText;

        /// <summary>
        /// Constructor
        /// </summary>
        private HelpTextItem() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="propertyID">PropertyID</param>
        /// <param name="helpText">keyValue</param>
        /// <param name="altText">代替Key value.</param>
        public HelpTextItem(string propertyID, string helpText, string altText)
        {
            // Stored as given and read-only after construction. AlternativeText holds the
            // alternative text.
            _propertyID = propertyID;
            _helpText = helpText;
            _altText = altText;
        }

        /// <summary>
        /// PropertyID
        /// </summary>
        public string PropertyID
        {
            get { return _propertyID; }
        }

        /// <summary>
        /// keyValue
        /// </summary>
        public string HelpText
        {
            get { return _helpText; }
        }

        /// <summary>
        /// 代替Key value.
        /// </summary>
        public string AlternativeText
        {
            get { return _altText; }
        }
    }
}
