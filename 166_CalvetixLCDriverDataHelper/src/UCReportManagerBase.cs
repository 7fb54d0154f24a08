/*
 * Shared base for report managers over one data-object type. It holds the property manager, a
 * default data object loaded from XML, an audit-trail flag and a system-type string, and it
 * defines the hooks that a derived class overrides. SetDefaultData asks GetSerializer for a
 * serializer; the base returns null, so the default XmlSerializer for TDataObject is used.
 * CreateReportData returns null in the base, so a derived class must override it before its result
 * can be handed to CreateReportText.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Calvetix.LCDriver.Logger;

namespace Calvetix.LCDriver.DataHelper
{
    // ########################################################################
    ////* IUCReportManager多重定義防止用クラス *////
    //*********************************************************************
    /// <summary>
    /// 派生クラスの基底クラス
    /// </summary>
    // =====================================================================
    public class UCReportManagerBase<TDataObject, TPropertyManager> where TDataObject : class, ICloneable
                                                        where TPropertyManager : UCPropertiyManager<TDataObject>
    {
        /// <summary>
        /// Stored as given by SetPropertyManager and null until that call is made.
        /// </summary>
        protected TPropertyManager _propertyManager;
        /// <summary>
        /// Null until SetDefaultData succeeds; a failed parse keeps whatever value it held before.
        /// </summary>
        protected TDataObject _defaultData;

        protected bool _isAuditTrailMode;

        /// <summary>
        /// Defaults to "CalvetixLC" and can be replaced through the internal SystemType property by
        /// code in the same assembly.
        /// </summary>
        protected string _systemType = "CalvetixLC";
        internal string SystemType
        {
            get
            {
                return this._systemType;
            }
            set
            {
                this._systemType = value;
            }
        }

        // ********************************************************************
        /// <summary>
        /// プロパティマネージャを設定する
        /// </summary>
        /// <param name="propertyManager">マネージャオブジェクト</param>
        // ====================================================================
        public void SetPropertyManager(TPropertyManager propertyManager)
        {
            this._propertyManager = propertyManager;
        }

        // ********************************************************************
        /// <summary>
        /// デフォルトデータを設定する
        /// </summary>
        /// <param name="defaultXML">XMLデータ</param>
        // ====================================================================
        public void SetDefaultData(string defaultXML)
        {
            StringReader sr = new StringReader(defaultXML);
            XmlSerializer serializer = this.GetSerializer();
            // A null serializer from GetSerializer is logged as a warning and replaced by an
            // XmlSerializer built for TDataObject, so loading still goes ahead.
            if (serializer == null)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, "There is no custom serializer on UCProcessIFBase.SetDefaultData. type:" + typeof(TDataObject).ToString());
                serializer = new XmlSerializer(typeof(TDataObject));
            }
            try
            {
                // Any exception from deserialization or the cast is caught and dropped, which
                // leaves _defaultData as it was. The finally block closes the reader in both
                // cases.
                this._defaultData = (TDataObject)serializer.Deserialize(sr);
            }
            catch
            {
            }
            finally
            {
                sr.Close();
            }
        }

        // ********************************************************************
        /// <summary>
        /// Audit trail生成モードに設定する
        /// </summary>
        // =====================================================================
        public void SetAuditTrailMode()
        {
            // The flag is one-way: this class offers no call that sets it back to false.
            this._isAuditTrailMode = true;
        }

        // ********************************************************************
        /// <summary>
        /// レポートデータを作成する
        /// </summary>
        /// <param name="dataObj">データオブジェクト</param>
        /// <returns>レポートデータ</returns>
        // ====================================================================
        public virtual ReportData CreateReportData(TDataObject dataObj)
        {
            return null;
        }

        // ********************************************************************
        /// <summary>
        /// レポートデータを文字列化する
        /// </summary>
        /// <param name="reportData">レポートデータ</param>
        /// <returns>レポートテキスト</returns>
        // ====================================================================
        public virtual string CreateReportText(ReportData reportData)
        {
            // reportData must not be null, since the text comes from calling its
            // GetAllReportString.
            return reportData.GetAllReportString();
        }

        // ********************************************************************
        /// <summary>
        /// シリアライザーを返却する
        /// </summary>
        /// <returns></returns>
        // ====================================================================
        protected virtual XmlSerializer GetSerializer()
        {
            return null;
        }
    }
}
