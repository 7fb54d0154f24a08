/*
 * Exposes the autosampler's per-rack needle stroke settings as one read-write string resource,
 * "RackInfo", through the resource description and resource interfaces. A read asks the CBM
 * connection for its rack table, places each rack's code, stroke and memo into a seven-slot
 * RackInfoData by rack ID, and serializes it to XML. A write deserializes that XML and sends the
 * seven slots back as RckDef entries through SetRckInf. The batch methods loop over the
 * single-item ones, keep results in input order and return false if any item is not OK. The
 * control object given at construction is the only stored state, and its connection is looked up
 * again on every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.Autosampler;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// ニードルストロークリソースの設定
    /// </summary>
    class NeedleStrokeSettingsResources: IUCResourceDescriptions, IUCResources
    {
        #region 宣言

        /// <summary>
        /// 制御クラス
        /// </summary>
        private ControlIF _control;

        #endregion

        public NeedleStrokeSettingsResources(ControlIF control)
        {
            // Only the control object is kept, not its connection, so each property call sees
            // whatever CbmConnection is current at that moment and can notice a connection that
            // has been dropped or replaced.
            this._control = control;
        }

        #region IUCResourceDescriptions メンバー

        public IUCKeyIdentification GetResourceDescription(string ID)
        {
            // Only "RackInfo" is described; it is a string property that can be both read and
            // written.
            switch (ID)
            {
                case RackInfo:
                    return UCPropertyDescription.CreateString(ID, RackInfo, eKeyIdentificationAccessModeTypes.ReadWrite);
                default:
                    // Unknown IDs give null rather than an exception, so callers must check the
                    // returned description.
                    return null;
            }
        }

        #endregion

        #region IUCResourceDescriptions メンバー

        /// <summary>
        /// The category argument is not consulted: every call returns the same one-element array
        /// describing RackInfo.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            List<IUCKeyIdentification> results = new List<IUCKeyIdentification>();
            results.Add(UCPropertyDescription.CreateString(RackInfo, RackInfo, eKeyIdentificationAccessModeTypes.ReadWrite));

            return results.ToArray();
        }

        /// <summary>
        /// The output has one entry per input ID in the same order, with null in the slot of each
        /// unknown ID; for example, {"RackInfo", "X"} gives {description, null}.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
        {
            List<IUCKeyIdentification> results = new List<IUCKeyIdentification>();
            foreach (string id in IDs)
            {
                results.Add(this.GetResourceDescription(id));
            }

            return results.ToArray();
        }

        #endregion

        #region IUCResources メンバー

        /// <summary>
        /// 指定したリソースIDが使用可能かを判定する
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public IUCResourceResult CheckResource(string ID)
        {
            // RackInfo is reported as OK here even when there is no connection; the missing
            // connection is only detected when the property is actually read or written.
            switch (ID)
            {
                case RackInfo:
                    return UCResourceResult.OK;
                default:
                    return UCResourceResult.UnknownID;
            }
        }

        /// <summary>
        /// 指定したリソースIDが使用可能かを判定する
        /// </summary>
        /// <param name="IDs"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            results = null;
            bool rtn = true;
            List<IUCResourceResult> lstResults = new List<IUCResourceResult>();
            // Every ID is checked even after a failure, so results always lines up with IDs; an
            // empty array returns true with an empty results array.
            foreach (string id in IDs)
            {
                IUCResourceResult r = this.CheckResource(id);
                if (r.ResourceResult != EResourceResult.OK)
                    rtn = false;
                lstResults.Add(r);
            }
            results = lstResults.ToArray();
            return rtn;
        }

        /// <summary>
        /// 指定したリソースIDにアクションを実行する
        /// </summary>
        /// <param name="resourceID">リソースID</param>
        /// <param name="inParameters">入力パラメータ</param>
        /// <param name="outParameters">出力パラメータ</param>
        /// <returns></returns>
        public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            outParameters = null;
            // There are no action cases, so every resource ID, RackInfo included, answers
            // UnknownID with outParameters left null.
            switch (resourceID)
            {
                default:
                    return UCResourceResult.UnknownID;
            }
        }

        /// <summary>
        /// プロパティを取得する
        /// </summary>
        /// <param name="IDs"></param>
        /// <param name="values"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            values = null;
            results = null;
            bool rtn = true;
            List<IUCKeyValue> lstValues = new List<IUCKeyValue>();
            List<IUCResourceResult> lstResults = new List<IUCResourceResult>();
            // Both output arrays are filled in step with IDs, so values[i] and results[i] belong
            // to IDs[i]; a failed entry contributes a null value.
            foreach (string id in IDs)
            {
                IUCKeyValue v;
                IUCResourceResult r = this.GetResourceProperty(id, out v);
                if (r.ResourceResult != EResourceResult.OK)
                    rtn = false;
                lstValues.Add(v);
                lstResults.Add(r);
            }
            values = lstValues.ToArray();
            results = lstResults.ToArray();
            return rtn;
        }

        /// <summary>
        /// プロパティを取得する
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
        {
            value = null;
            switch (ID)
            {
                case RackInfo:
                    {
                        // This check must come before GetRackInfoData, which reads the
                        // connection's rack table without testing the connection itself.
                        if (this._control.CbmConnection == null)
                            return UCResourceResult.Unavailable;

                        RackInfoData infoData = this.GetRackInfoData();
                        if (infoData == null)
                            return UCResourceResult.Unavailable;

                        value = DataFactory.CreateKeyValueString();
                        value.ID = ID;
                        // Serialization uses the shared serializer exposed by RackInfoData, so the
                        // XML produced here has the same shape that SetResourceProperty expects to
                        // read back.
                        XmlSerializer serializer = RackInfoData.Serializer;
                        using (StringWriter sw = new StringWriter())
                        {
                            try
                            {
                                serializer.Serialize(sw, infoData);
                                ((IUCKeyValueString)value).Value = sw.ToString();
                            }
                            catch (Exception)
                            {
                                // The value object was already created above, so it is reset to
                                // null to avoid handing back a half-filled key value alongside the
                                // Unavailable result.
                                value = null;
                                return UCResourceResult.Unavailable;
                            }
                        }
                    }
                    break;
                default:
                    return UCResourceResult.UnknownID;
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// プロパティを設定する
        /// </summary>
        /// <param name="values"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            bool rtn = true;
            List<IUCResourceResult> lstResults = new List<IUCResourceResult>();
            // Values are applied one at a time in order, and a failed value does not stop the
            // later ones.
            foreach (IUCKeyValue value in values)
            {
                IUCResourceResult r = this.SetResourceProperty(value);
                if (r.ResourceResult != EResourceResult.OK)
                    rtn = false;
                lstResults.Add(r);
            }
            results = lstResults.ToArray();
            return rtn;
        }

        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            switch (value.ID)
            {
                case RackInfo:
                    {
                        IUCKeyValueString strValue = value as IUCKeyValueString;
                        // A value that is not a string key value, or whose text is null or empty,
                        // counts as a wrong type rather than a wrong value.
                        if (strValue == null || string.IsNullOrEmpty(strValue.Value))
                            return UCResourceResult.InvalidType;

                        RackInfoData rackInfoData = null;
                        StringReader strReader = new StringReader(strValue.Value);
                        XmlSerializer serializer = RackInfoData.Serializer;
                        try
                        {
                            // 読み込み
                            rackInfoData = (RackInfoData)serializer.Deserialize(strReader);
                        }
                        catch (Exception)
                        {
                            return UCResourceResult.InvalidValue;
                        }
                        if (rackInfoData == null)
                            return UCResourceResult.InvalidValue;
                        else if (!ValidateRackInfoData(rackInfoData))
                            return UCResourceResult.InvalidValue;

                        // The slot order here, Rack1 to Rack6 followed by STD, matches the index
                        // mapping in GetRackInfoData, so a read-modify-write round trip puts each
                        // slot back under the same rack ID.
                        byte[] cbmIDList = new byte[] { (byte)MPRackID.Rack1, (byte)MPRackID.Rack2, (byte)MPRackID.Rack3, (byte)MPRackID.Rack4, (byte)MPRackID.Rack5, (byte)MPRackID.Rack6, (byte)MPRackID.STD };
                        List<RckDef> mpRacks = new List<RckDef>();
                        // Entries 0 through 6 of NeedleStrokeData are read by position, and each
                        // one becomes the RckDef for the rack ID in the same position of
                        // cbmIDList.
                        for (int i = 0; i < cbmIDList.Length; i++)
                        {
                            RckDef rckDef = new RckDef();
                            rckDef.ID = cbmIDList[i];
                            rckDef.CODE = (byte)rackInfoData.NeedleStrokeData[i].RackCode;
                            rckDef.NDLSTK = (byte)rackInfoData.NeedleStrokeData[i].NeedleStroke;
                            rckDef.MEMO = rackInfoData.NeedleStrokeData[i].Comment;
                            mpRacks.Add(rckDef);
                        }
                        // The connection is checked only after parsing, so malformed XML is
                        // reported as InvalidValue even while disconnected.
                        if (this._control.CbmConnection == null)
                            return UCResourceResult.Unavailable;
                        // A false result from the device write is reported as AccessDenied, not
                        // Unavailable.
                        if(!this._control.CbmConnection.SetRckInf(mpRacks))
                            return UCResourceResult.AccessDenied;
                    }
                    break;
                default:
                    return UCResourceResult.UnknownID;
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// ラック情報を取得
        /// </summary>
        private RackInfoData GetRackInfoData()
        {
            // The caller has already made sure CbmConnection is not null; a null rack table makes
            // the caller report Unavailable.
            LRCK mpRacks = this._control.CbmConnection.Rck;
            if (mpRacks == null)
                return null;

            RackInfoData infoData = new RackInfoData();
            foreach (RckDef rck in mpRacks.Rack)
            {
                // IDs outside the seven known racks keep the index at -1 and are skipped, so their
                // data is dropped.
                int Index = -1;
                switch (rck.ID)
                {
                    case (byte)MPRackID.Rack1:
                        Index = 0;
                        break;
                    case (byte)MPRackID.Rack2:
                        Index = 1;
                        break;
                    case (byte)MPRackID.Rack3:
                        Index = 2;
                        break;
                    case (byte)MPRackID.Rack4:
                        Index = 3;
                        break;
                    case (byte)MPRackID.Rack5:
                        Index = 4;
                        break;
                    case (byte)MPRackID.Rack6:
                        Index = 5;
                        break;
                    case (byte)MPRackID.STD:
                        Index = 6;
                        break;
                }
                // If the table holds the same rack ID twice, the later entry overwrites the
                // earlier one, and slots whose ID is absent are left as the RackInfoData
                // constructor made them.
                if (Index >= 0)
                {
                    MPRackNeedleStroke rr = new MPRackNeedleStroke();
                    rr.RackCode = rck.CODE;
                    rr.NeedleStroke = rck.NDLSTK;
                    rr.Comment = rck.MEMO;
                    infoData.NeedleStrokeData[Index] = rr;
                }
            }

            return infoData;
        }
        
        /// <summary>
        /// ラック情報のチェック
        /// </summary>
        private bool ValidateRackInfoData(RackInfoData data)
        {
            // Every deserialized object passes, so only XML parse errors or a null result reject a
            // write before it reaches the device.
            return true;
        }

        #endregion

        #region プロパティID

        /// <summary>
        /// ラック情報
        /// </summary>
        private const string RackInfo = "RackInfo";

        #endregion
    }
}
