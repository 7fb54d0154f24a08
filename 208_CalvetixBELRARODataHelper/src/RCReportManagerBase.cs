/*
 * Serves as the base for report managers that hold a property manager, a default data object read
 * from XML, and an audit-trail flag for subclasses. SetDefaultData turns an XML string into a
 * TDataObject. It uses the serializer from GetSerializer when a subclass supplies one and a plain
 * XmlSerializer for TDataObject otherwise. CreateReportData returns null unless overridden, and
 * CreateReportText asks the given ReportData for its full text.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// RCReportManagerの基本クラス
    /// </summary>
    /// <typeparam name="TDataObject"></typeparam>
    /// <typeparam name="TPropertyManager"></typeparam>
    public class RCReportManagerBase<TDataObject, TPropertyManager> where TDataObject : class, System.ICloneable where TPropertyManager : RCPropertiyManager<TDataObject>
    {
        protected TPropertyManager _propertyManager;
        protected TDataObject _defaultData;
        protected bool _isAuditTrailMode;

        /// <summary>
        /// RCPropertyManagerを格納する
        /// </summary>
        /// <param name="propertyManager"></param>
        public void SetPropertyManager(TPropertyManager propertyManager)
        {
            _propertyManager = propertyManager;
        }

        /// <summary>
        /// デフォルトXMLを指定する
        /// </summary>
        /// <param name="defaultXML"></param>
        public void SetDefaultData(string defaultXML)
        {
            // A null defaultXML makes this constructor throw ArgumentNullException before the try
            // block, so the catch below doesn't cover that case.
            StringReader sr = new StringReader(defaultXML);
            XmlSerializer serializer = GetSerializer();
            if (serializer == null) //Serializerをオーバーライドする所を設けました
            {
                //固有のSerializerが無い場合は生成する
                DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, "There is no custom serializer on RCProcessIFBase.SetDefaultData. type:" + typeof(TDataObject).ToString());
                serializer = new XmlSerializer(typeof(TDataObject));
            }
            // On any parse or cast failure the exception is dropped, and _defaultData keeps
            // whatever it held before, which is null on first use.
            try
            {
                // DTDs are refused and no resolver is set, so the reader loads no external
                // entities or DTDs while parsing.
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(sr, settings))
                {
                    this._defaultData = (TDataObject)serializer.Deserialize(reader);
                }
            }
            catch
            {
                //Deserialize出来ない物は無視する
            }
            finally
            {
                sr.Close();
            }
        }

        /// <summary>
        /// ReportDataの生成
        /// </summary>
        /// <returns></returns>
        public virtual ReportData CreateReportData(TDataObject dataObj)
        {
            return null;
        }

        /// <summary>
        /// 帳票データをレポートに出力する文字列を生成
        /// </summary>
        /// <returns></returns>
        public virtual string CreateReportText(ReportData reportData)
        {
            // A null reportData throws NullReferenceException here.
            return reportData.GetAllReportString();
        }
        
        /// <summary>
        /// 固有それぞれのSerializerに対応できるoverride
        /// </summary>
        protected virtual XmlSerializer GetSerializer()
        {
            return null;
        }

        /// <summary>
        /// Audit Trail Modeをオンにする
        /// </summary>
        public void SetAuditTrailMode()
        {
            // Nothing here sets the flag back to false, so it stays on for this instance.
            _isAuditTrailMode = true;
        }
    }
}
