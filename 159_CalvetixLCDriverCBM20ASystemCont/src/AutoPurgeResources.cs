/*
 * Exposes an automatic purge function of a controller connection as six named resources: the
 * commands DoAutoPurge and CancelAutoPurge, the read-only RunState and Status, and the read-write
 * Method and Debug. Descriptions and availability checks are fixed lookups by ID, and each batch
 * method loops over its single-ID counterpart, collecting one result per ID and returning true
 * only if every one is OK. Purge parameters are kept in _methodData, which is filled by writing
 * Method as XML (or by Debug value 1). They are handed to the connection only when DoAutoPurge
 * runs, so Method must be set before DoAutoPurge can succeed. Status and Method are read back as
 * XML text produced by the data classes' shared serializers.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.Xml.Serialization;

using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// AutoPurge用ResourceInterfaces実装
    /// </summary>
    class AutoPurgeResources : IUCResourceDescriptions, IUCResources
    {
        /// <summary>機器インスタンス</summary>
        private ControlIF _control;
        /// <summary>自動ブリーディングメソッドパラメータ</summary>
        private AutoPurgeMethodData _methodData;
        /// <summary>デバッグ用設定</summary>
        private int _debug;

        #region IUCResourceDescriptions implements

        /// <summary>
        /// IDからリソース記述を取得
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public IUCKeyIdentification GetResourceDescription(string ID)
        {
            // The six IDs here are the same six that CheckResource accepts; any other ID yields a
            // null description rather than an error result.
            switch (ID)
            {
                case "DoAutoPurge":
                    return UCPropertyDescription.CreateCommand(ID, "DoAutoPurge");
                case "CancelAutoPurge":
                    List<IUCKeyIdentification> list = new List<IUCKeyIdentification>();
                    // The bounds -3 and 7 given here match the range ExecuteResourceAction checks
                    // before cancelling.
                    list.Add(UCPropertyDescription.CreateIntMinmax("Line", "Line", "", 1, -3, 7, 0, eKeyIdentificationAccessModeTypes.ReadWrite));
                    // CancelAutoPurge is described with one input collection holding Line and no
                    // output collection, which matches ExecuteResourceAction always returning null
                    // output.
                    return UCPropertyDescription.CreateExecutable(ID, "CancelAutoPurge",
                            DataFactory.CreateKeyIdentificationCollection("InParameters", "InParameters", list),
                            null);
                case "RunState":
                    return UCPropertyDescription.CreateString(ID, "RunState", eKeyIdentificationAccessModeTypes.ReadOnly);
                case "Status":
                    return UCPropertyDescription.CreateString(ID, "Status", eKeyIdentificationAccessModeTypes.ReadOnly);
                case "Method":
                    return UCPropertyDescription.CreateString(ID, "Method", eKeyIdentificationAccessModeTypes.ReadWrite);
                case "Debug":
                    return UCPropertyDescription.CreateIntMinmax(ID, "Debug", "", 1, 0, 65535, 0, eKeyIdentificationAccessModeTypes.ReadWrite);
                default:
                    return null;
            }
        }

        /// <summary>
        /// カテゴリの属するリソース記述配列を取得
        /// </summary>
        /// <param name="strCategory"></param>
        /// <returns></returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            // The category argument is not consulted, so every category yields the same six
            // descriptions in this order.
            List<IUCKeyIdentification> list = new List<IUCKeyIdentification>()
            {
                GetResourceDescription("DoAutoPurge"),
                GetResourceDescription("CancelAutoPurge"),
                GetResourceDescription("RunState"),
                GetResourceDescription("Status"),
                GetResourceDescription("Method"),
                GetResourceDescription("Debug"),
            };
            return list.ToArray();
        }

        /// <summary>
        /// IDからリソース記述配列を取得
        /// </summary>
        /// <param name="IDs"></param>
        /// <returns></returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
        {
            List<IUCKeyIdentification> list = new List<IUCKeyIdentification>();
            // Unknown IDs add null entries, so the returned array stays the same length as IDs
            // with matching positions.
            foreach (string id in IDs)
            {
                list.Add(GetResourceDescription(id));
            }
            return list.ToArray();
        }

        #endregion

        #region IUCResources implements

        /// <summary>
        /// IDの可用性確認
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public IUCResourceResult CheckResource(string ID)
        {
            // Availability depends only on the ID, not on whether a connection exists; missing
            // connections or method data surface later as Unavailable.
            switch (ID)
            {
                case "DoAutoPurge":
                case "CancelAutoPurge":
                case "RunState":
                case "Status":
                case "Method":
                case "Debug":
                    return UCResourceResult.OK;
                default:
                    return UCResourceResult.UnknownID;
            }
        }

        /// <summary>
        /// IDの配列の可用性確認
        /// </summary>
        /// <param name="IDs"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            // Every ID is checked even after a failure. For example, ["Status","Foo"] gives [OK,
            // UnknownID] and returns false.
            results = null;
            bool rc = true;
            List<IUCResourceResult> list = new List<IUCResourceResult>();
            foreach (string id in IDs)
            {
                IUCResourceResult result = CheckResource(id);
                if (result.ResourceResult != EResourceResult.OK)
                {
                    rc = false;
                }
                list.Add(result);
            }
            results = list.ToArray();
            return rc;
        }

        /// <summary>
        /// アクションリソースの実行
        /// </summary>
        /// <param name="resourceID"></param>
        /// <param name="inParameters"></param>
        /// <param name="outParameters"></param>
        /// <returns></returns>
        public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            // Neither action produces output, so outParameters is null on every path.
            outParameters = null;
            switch (resourceID)
            {
                case "DoAutoPurge":
                    if (_control.CbmConnection == null)
                    {
                        return UCResourceResult.Unavailable;
                    }
                    // _methodData starts null and is only filled by writing Method or Debug value
                    // 1, so DoAutoPurge is Unavailable until then.
                    if (_methodData == null)
                    {
                        return UCResourceResult.Unavailable;
                    }
                    // The stored method is assigned to the connection immediately before starting.
                    // Later writes to Method reach the connection only on the next DoAutoPurge.
                    _control.CbmConnection.AutoPurge.Method = _methodData;
                    // A false return from the connection's DoAutoPurge is reported as
                    // AccessDenied.
                    if (!_control.CbmConnection.AutoPurge.DoAutoPurge(true))
                    {
                        return UCResourceResult.AccessDenied;
                    }
                    return UCResourceResult.OK;
                case "CancelAutoPurge":
                    if (_control.CbmConnection == null)
                    {
                        return UCResourceResult.Unavailable;
                    }
                    // Only the first entry is used and its key is not checked, so any single int
                    // entry is taken as the line.
                    if (inParameters == null || inParameters.Entries == null || inParameters.Entries.Length < 1)
                    {
                        return UCResourceResult.InvalidArgument;
                    }
                    IUCKeyValueInt line = inParameters.Entries[0] as IUCKeyValueInt;
                    // The same -3..7 range advertised in the description. For example, 8 or a
                    // string entry gives InvalidArgument and nothing is cancelled.
                    if (line == null || line.Value < -3 || line.Value > 7)
                    {
                        return UCResourceResult.InvalidArgument;
                    }
                    // The result becomes OK once this call returns; no outcome from the connection
                    // is examined.
                    _control.CbmConnection.AutoPurge.CancelAutoPurge(line.Value);
                    return UCResourceResult.OK;
            }
            // Property IDs such as RunState or Method also land here and give UnknownID, since
            // they are not actions.
            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// リソースの値取得
        /// </summary>
        /// <param name="IDs"></param>
        /// <param name="values"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            // values and results stay parallel to IDs; a failed ID contributes a null value next
            // to its non-OK result.
            values = null;
            results = null;
            bool rc = true;
            List<IUCKeyValue> valuesList = new List<IUCKeyValue>();
            List<IUCResourceResult> resultsList = new List<IUCResourceResult>();
            foreach (string id in IDs)
            {
                IUCKeyValue value;
                IUCResourceResult result = GetResourceProperty(id, out value);
                if (result.ResourceResult != EResourceResult.OK)
                {
                    rc = false;
                }
                valuesList.Add(value);
                resultsList.Add(result);
            }
            values = valuesList.ToArray();
            results = resultsList.ToArray();
            return rc;
        }

        /// <summary>
        /// リソースの値取得
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
        {
            // value stays null on every non-OK return, so callers get no partial value.
            value = null;
            if (ID == "RunState")
            {
                if (_control.CbmConnection == null)
                {
                    return UCResourceResult.Unavailable;
                }
                value = DataFactory.CreateKeyValueString();
                value.ID = ID;
                ((IUCKeyValueString)value).Value = _control.CbmConnection.AutoPurge.State.ToString();
                return UCResourceResult.OK;
            }
            if (ID == "Status")
            {
                if (_control.CbmConnection == null)
                {
                    return UCResourceResult.Unavailable;
                }
                AutoPurgeStatusData status = _control.CbmConnection.AutoPurge.Status;
                // A connection without status data is reported as Unavailable, not as an empty
                // string.
                if (status == null)
                {
                    return UCResourceResult.Unavailable;
                }
                value = DataFactory.CreateKeyValueString();
                value.ID = ID;
                // The serializer comes from the data class itself, so the XML shape follows that
                // class. Writing Method back uses the matching serializer on AutoPurgeMethodData.
                XmlSerializer serializer = AutoPurgeStatusData.Serializer;
                using (System.IO.StringWriter writer = new System.IO.StringWriter())
                {
                    try
                    {
                        serializer.Serialize(writer, status);
                        ((IUCKeyValueString)value).Value = writer.ToString();
                    }
                    catch (Exception)
                    {
                        // The half-built value is discarded so a serialization failure returns no
                        // value together with Unavailable.
                        value = null;
                        return UCResourceResult.Unavailable;
                    }
                }
                return UCResourceResult.OK;
            }
            if (ID == "Method")
            {
                // Reading Method requires a connection even though it only serializes the locally
                // held _methodData.
                if (_control.CbmConnection == null)
                {
                    return UCResourceResult.Unavailable;
                }
                if (_methodData == null)
                {
                    return UCResourceResult.Unavailable;
                }
                value = DataFactory.CreateKeyValueString();
                value.ID = ID;
                XmlSerializer serializer = AutoPurgeMethodData.Serializer;
                using (System.IO.StringWriter writer = new System.IO.StringWriter())
                {
                    try
                    {
                        serializer.Serialize(writer, _methodData);
                        ((IUCKeyValueString)value).Value = writer.ToString();
                    }
                    catch (Exception)
                    {
                        value = null;
                        return UCResourceResult.Unavailable;
                    }
                }
                return UCResourceResult.OK;
            }
            // Debug is readable without a connection and returns the last stored integer, 0 before
            // any write.
            if (ID == "Debug")
            {
                value = DataFactory.CreateKeyValueInt();
                value.ID = ID;
                ((IUCKeyValueInt)value).Value = _debug;
                return UCResourceResult.OK;
            }
            // The commands DoAutoPurge and CancelAutoPurge are not readable and also fall through
            // to UnknownID.
            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// リソースの値配列の設定
        /// </summary>
        /// <param name="values"></param>
        /// <param name="rollbackOnUnavailableProperties"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            // rollbackOnUnavailableProperties is not consulted. Values are applied one by one in
            // order, and earlier successes stay applied when a later one fails.
            bool rc = true;
            List<IUCResourceResult> resultList = new List<IUCResourceResult>();
            foreach (IUCKeyValue value in values)
            {
                IUCResourceResult result = SetResourceProperty(value);
                if (result.ResourceResult != EResourceResult.OK)
                {
                    rc = false;
                }
                resultList.Add(result);
            }
            results = resultList.ToArray();
            return rc;
        }

        /// <summary>
        /// リソースの値の設定
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            if (value.ID == "Method")
            {
                IUCKeyValueString v = value as IUCKeyValueString;
                // A non-string value and an empty string are both reported as InvalidType.
                if (v == null || string.IsNullOrEmpty(v.Value))
                {
                    return UCResourceResult.InvalidType;
                }
                AutoPurgeMethodData methodData =  null;
                System.IO.StringReader reader = new System.IO.StringReader(v.Value);
                XmlSerializer serializer = AutoPurgeMethodData.Serializer;
                XmlReaderSettings settings = new XmlReaderSettings();
                // DtdProcessing.Prohibit makes the reader throw on any DOCTYPE, and a null
                // XmlResolver stops it from fetching external resources. Either failure falls into
                // the catch below as InvalidValue.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                try
                {
                    methodData = (AutoPurgeMethodData)serializer.Deserialize(XmlReader.Create(reader, settings));
                }
                catch (Exception)
                {
                    // On malformed XML or a type mismatch, _methodData keeps its previous value.
                    return UCResourceResult.InvalidValue;
                }
                if (methodData == null)
                {
                    return UCResourceResult.InvalidValue;
                }
                // The stored method is replaced only after a non-null parse succeeds. It takes
                // effect on the device at the next DoAutoPurge.
                _methodData = methodData;
                return UCResourceResult.OK;
            }
            else if (value.ID == "Debug")
            {
                IUCKeyValueInt v = value as IUCKeyValueInt;
                if (v == null)
                {
                    return UCResourceResult.InvalidType;
                }
                // Any integer is stored and read back unchanged. Only values 1 to 4 also trigger
                // an action, and other values are just stored.
                _debug = v.Value;
                switch (_debug)
                {
                    case 1: // create data <- 内製用
                        AutoPurgeMethodData methodData = new AutoPurgeMethodData();
                        methodData.PurgeLine[0] = 1;
                        methodData.PurgeLine[1] = 2;
                        methodData.PurgeTime[0] = 1;
                        methodData.PurgeTime[1] = 1;
                        _methodData = methodData;
                        break;
                    case 2: // do auto purge <- 内製用
                        // Performs the same steps as the DoAutoPurge action, but without its
                        // connection and method checks and without looking at the returned flag.
                        _control.CbmConnection.AutoPurge.Method = _methodData;
                        _control.CbmConnection.AutoPurge.DoAutoPurge(true);
                        break;
                    case 3: // cancel current line <- 内製用
                        // Cancels with line argument 0 here and 1 in the next case, both inside
                        // the -3..7 range the CancelAutoPurge action accepts.
                        _control.CbmConnection.AutoPurge.CancelAutoPurge(0);
                        break;
                    case 4: // cancel reserved line <- 内製用
                        _control.CbmConnection.AutoPurge.CancelAutoPurge(1);
                        break;
                }
                // OK is returned for any integer, whatever the triggered action did.
                return UCResourceResult.OK;
            }
            return UCResourceResult.UnknownID;
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        public AutoPurgeResources(ControlIF control)
        {
            // The method data starts empty, so DoAutoPurge and reading Method return Unavailable
            // until Method or Debug value 1 has been written.
            _control = control;
            _methodData = null;
        }
    }
}
