/*
 * Stores a config XML string and a package key, and round-trips them through XMLStore as
 * serialized XML text. When the parsing constructor gets an empty or unreadable string, both
 * values become empty strings, so the getters return "" rather than failing. The two-argument
 * constructor stores its arguments unchanged.
 */
namespace Calvetix.ChromeleonGCDriver.Infrastructure
{
    /// <summary>
    /// シンボルのAdditionalInfo追加項目を文字列に変換する
    /// </summary>
    public class SymbolAdditionalInfo
    {
        private SymbolAdditionalInfoXMLData _data;

        /// <summary>
        /// XML文字列からデータをセット
        /// </summary>
        /// <param name="additionalInfoString"></param>
        public SymbolAdditionalInfo(string additionalInfoString)
        {
            var store = new XMLStore();
            // An empty or malformed string makes XMLStore log a warning or error and return null
            // instead of throwing.
            var data = store.ToObject<SymbolAdditionalInfoXMLData>(additionalInfoString);

            _data = data ?? new SymbolAdditionalInfoXMLData 
                { 
                    ConfigXML = string.Empty, 
                    PackageKey = string.Empty
                };
        }
        /// <summary>
        /// データからインスタンス生成
        /// </summary>
        /// <param name="configXML"></param>
        /// <param name="packageKey"></param>
        public SymbolAdditionalInfo(string configXML, string packageKey) 
        {
            // Null arguments make the getters return null, and XmlSerializer omits null string
            // properties from ToXML's output.
            _data = new SymbolAdditionalInfoXMLData 
            {
                ConfigXML = configXML,
                PackageKey = packageKey
            };
        }

        /// <summary>
        /// XMLに変換
        /// </summary>
        /// <returns></returns>
        public string ToXML()
        {
            var store = new XMLStore();

            if (null == _data)
            {
                return string.Empty;
            }

            // The output's root element is named after SymbolAdditionalInfoXMLData, which is the
            // form the string constructor reads back.
            return store.ToXML(_data);
        }

        /// <summary>
        /// パッケージキーを返す
        /// </summary>
        /// <returns></returns>
        public string GetPackageKey()
        {
            return _data.PackageKey;
        }
        /// <summary>
        /// 設定XMLを返す
        /// </summary>
        /// <returns></returns>
        public string GetConfigXML()
        {
            return _data.ConfigXML;
        }
    }

    /// <summary>
    /// シンボルのAdditionalInfoに登録するデータ
    /// </summary>
    public class SymbolAdditionalInfoXMLData
    {
        /// <summary>
        /// 設定XML
        /// </summary>
        public string ConfigXML
        {
            get;
            set;
        }

        /// <summary>
        /// パッケージキー
        /// </summary>
        public string PackageKey
        {
            get;
            set;
        }
    }
}
