/*
 * Exposes one read-write string resource, "RackInfo", that carries the autosampler's rack entries
 * (code, needle stroke and memo for each) as XML. Reads fetch the rack table from the CBM
 * connection held by the injected ControlIF, map each known rack ID to a fixed slot and serialize
 * the result. Writes deserialize the XML, validate all seven slots, rebuild the rack list in the
 * same slot order and send it with SetRckInf. The batch methods loop over the single-ID methods
 * and collect per-ID results in input order. The connection is read from ControlIF at each
 * property access rather than cached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// ニードルストローク設定リソースクラス
    /// </summary>
    class NeedleStrokeSettingsResources : IUCResourceDescriptions, IUCResources
    {
        /// <summary>
        /// Only shared state: every property read and write goes through its CbmConnection, which
        /// is checked for null on each call rather than once at construction.
        /// </summary>
        private ControlIF _control;

        /// <summary>
        /// リソースの説明を取得し、どのタイプのリソースかを【IRCKeyValueString】【IRCKeyValueInt】【IRCKeyValueArray】【IRCKeyValueIntArray】から取得する。
        /// 戻り値は以下のものを返す
        /// 【IRCStringDescription】【IRCStringDescription】【IRCArrayDescription】【IRCIntArrayDescription】
        /// </summary>
        /// <param name="ID">取得したい説明のリソースの値IDを指定する</param>
        /// <returns>取得した説明</returns>
        public IUCKeyIdentification GetResourceDescription(string ID)
        {
            // Only "RackInfo" is described; any other ID falls to the default and yields null
            // rather than an error result.
            switch (ID)
            {
                case "RackInfo":
                    return RCPropertyDescription.CreateString(ID, "RackInfo", eKeyIdentificationAccessModeTypes.ReadWrite);
                default:
                    return null;
            }
        }

        /// <summary>
        /// 自分自身が保持するリソースすべての説明を取得する。
        /// </summary>
        /// <param name="strCategory">ユーザーが設定した文字列</param>
        /// <returns></returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            // strCategory does not filter anything; the same single description is returned for
            // every category.
            List<IUCKeyIdentification> descriptions = new List<IUCKeyIdentification>
            {
                RCPropertyDescription.CreateString("RackInfo", "RackInfo", eKeyIdentificationAccessModeTypes.ReadWrite),
            };

            return descriptions.ToArray();
        }

        /// <summary>
        /// 指定したIDのリソースの説明を取得する
        /// </summary>
        /// <param name="IDs">値IDを指定する</param>
        /// <returns>取得した説明</returns>
        public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
        {
            List<IUCKeyIdentification> retval = new List<IUCKeyIdentification>();
            // Results stay parallel to IDs, so an unknown ID puts a null element at its position
            // instead of being skipped.
            foreach (string id in IDs)
            {
                retval.Add(this.GetResourceDescription(id));
            }
            return retval.ToArray();
        }

        /// <summary>
        /// 自分(もしくは自分が担当するリソース)が指定されたリソースIDを処理できるかどうかの調査
        /// </summary>
        /// <param name="ID">仮想ポインタを調査したいリソースのID</param>
        /// <returns>結果を返却する【IRCOK:OK】【IRCResourceErrorInterfaceNotSupportedFunction:要求された引数で定義されているIDは"存在しない"】
        /// 【IRCResourceErrorInterfaceUnknownFunctionIdentity:要求された引数で定義されているIDは"処理不能（メソッドが実装されていない）"】</returns>
        public IUCResourceResult CheckResource(string ID)
        {
            // Must accept the same IDs as GetResourceDescription and GetResourceProperty, so that
            // a result of OK means the property can actually be requested.
            switch (ID)
            {
                case "RackInfo":
                    return RCResourceResult.OK;
                default:
                    return RCResourceResult.UnknownID;
            }
        }

        /// <summary>
        /// 自分(もしくは自分が担当するリソース)が指定されたリソースIDを処理できるかどうかの調査
        /// </summary>
        /// <param name="IDs">仮想ポインタを調査したいリソースのID</param>
        /// <param name="results">IDs配列のサイズ分だけ【IRCOK:OK】【IRCResourceErrorInterfaceNotSupportedFunction:要求された引数で定義されているIDは"存在しない"】
        /// 【IRCResourceErrorInterfaceUnknownFunctionIdentity:要求された引数で定義されているIDは"処理不能（メソッドが実装されていない）"】</param>
        /// <returns></returns>
        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            results = null;
            bool retVal = true;
            List<IUCResourceResult> results2 = new List<IUCResourceResult>();

            // Every ID is checked even after a failure, so results has one entry per input ID
            // while the return value tells whether all were OK; for {"RackInfo","X"} it gives [OK,
            // UnknownID] and false.
            foreach (string id in IDs)
            {
                IUCResourceResult result = this.CheckResource(id);
                if (result.ResourceResult != EResourceResult.OK)
                {
                    retVal = false;
                }
                results2.Add(result);
            }

            results = results2.ToArray();
            return retVal;
        }

        /// <summary>
        /// リソースに対して、ActionIDを発行し、リソースに対して影響を与える動きを実施させる
        /// 必要に応じてActionIDを動的に生成し、処理させることも可能。
        /// </summary>
        /// <param name="resourceID">対象となるリソースを指定する（IDS）</param>
        /// <param name="inParameters">引数として付加情報を設定する。</param>
        /// <param name="outParameters">戻り値として付加情報を設定する。</param>
        /// <returns></returns>
        public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            // No actions are defined, so every resourceID, known or not, is reported as UnknownID
            // with null output parameters.
            outParameters = null;
            return RCResourceResult.UnknownID;
        }

        /// <summary>
        /// リソースのプロパティの取得を行う。
        /// </summary>
        /// <param name="IDs">値IDを指定する</param>
        /// <param name="values">を返却するIRCKeyValueは指定されたIDの数分返却される。</param>
        /// <param name="results">配列に入力されたIDの数分返却される。
        /// 成功時には【IRCOK:OK】【IRCResourceErrorNotFound:値IDが存在しない】【IRCResourceErrorInterfaceUnknownFunctionIdentity:処理不能】
        /// </param>
        /// <returns></returns>
        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            values = null;
            results = null;
            bool retval = true;
            List<IUCKeyValue> values2 = new List<IUCKeyValue>();
            List<IUCResourceResult> results2 = new List<IUCResourceResult>();

            // As in CheckResources, the loop never stops early: a failed ID puts a null value
            // beside its error result, keeping values and results aligned with IDs.
            foreach (string id in IDs)
            {
                IUCKeyValue value;
                IUCResourceResult result = this.GetResourceProperty(id, out value);
                if (result.ResourceResult != EResourceResult.OK)
                {
                    retval = false;
                }
                values2.Add(value);
                results2.Add(result);
            }

            values = values2.ToArray();
            results = results2.ToArray();
            return retval;
        }

        /// <summary>
        /// リソースのプロパティの取得を行う。
        /// </summary>
        /// <param name="ID">値IDを指定する</param>
        /// <param name="value">値IDに対応する値が返却される。</param>
        /// <returns>成功時には【IRCOK:OK】【IRCResourceErrorNotFound:値IDが存在しない】【IRCResourceErrorInterfaceUnknownFunctionIdentity:処理不能】</returns>
        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
        {
            value = null;

            switch (ID)
            {
                // The connection check comes first because GetRackInfoData reads CbmConnection.Rck
                // without checking the connection itself.
                case "RackInfo":
                    {
                        // Cbm未接続
                        if (_control.CbmConnection == null)
                        {
                            return RCResourceResult.Unavailable;
                        }

                        // RackInfo取得
                        RackInfoData data = GetRackInfoData();
                        // GetRackInfoData returns null when the connection has no rack table, and
                        // that is reported as Unavailable rather than as an empty value.
                        if (data == null)
                        {
                            return RCResourceResult.Unavailable;
                        }

                        // The value object is created only once data is known to exist, so the
                        // earlier failure paths return with value still null.
                        value = DataFactory.CreateKeyValueString();
                        value.ID = ID;

                        // XMLデータでバックアッブ
                        XmlSerializer xs = RackInfoData.Serializer;
                        // The StringWriter collects the XML in memory, and the using block
                        // disposes it on both the success and the exception path.
                        using (StringWriter writer = new StringWriter())
                        {
                            try
                            {
                                xs.Serialize(writer, data);

                                ((IUCKeyValueString)value).Value = writer.ToString();
                            }
                            catch (Exception)
                            {
                                // A serialization failure resets value to null, so a non-OK result
                                // from this method is never paired with a half-built key value.
                                value = null;
                                return RCResourceResult.Unavailable;
                            }
                        }

                        return RCResourceResult.OK;
                    }
                default:
                    return RCResourceResult.UnknownID;
            }
        }

        /// <summary>
        /// リソースのプロパティの設定を行う。
        /// </summary>
        /// <param name="values">設定を行うIRCKeyValue。IDに指定できる値は、GetResourceDescription,GetResourceDescriptionsで取得IDIDに指定する。</param>
        /// <param name="rollbackOnUnavailableProperties">ロールバックの可不可を設定する</param>
        /// <param name="results">
        /// 先頭から要素ごとに実行結果を返す。実行結果での【IRCOK:OK】【IRCResourceErrorOutofRange:値IDの設定範囲外】
        /// 【IRCResourceErrorTypeMissmatch:Typeの不整合】 【IRCResourceErrorAccessDenied:アクセス拒否】
        /// 【IRCResourceErrorRollback:ロールバック可により実行失敗】 【IRCResourceErrorInterfaceUnknownFunctionIdentity:処理不能】に該当しない場合は例外で返す。
        /// </param>
        /// <returns></returns>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            bool retVal = true;
            List<IUCResourceResult> results2 = new List<IUCResourceResult>();

            // Each value is applied on its own and in order; a failure does not undo earlier
            // successful writes, and later values are still attempted.
            foreach (IUCKeyValue value in values)
            {
                IUCResourceResult result = this.SetResourceProperty(value);
                if (result.ResourceResult != EResourceResult.OK)
                {
                    retVal = false;
                }
                results2.Add(result);
            }

            results = results2.ToArray();
            return retVal;
        }

        /// <summary>
        /// リソースのプロパティの設定を行う。
        /// </summary>
        /// <param name="value">設定を行うIRCKeyValue。IDに指定できる値は、GetResourceDescription,GetResourceDescriptionsで取得IDIDに指定する。</param>
        /// <returns>実行結果での【IRCOK:OK】【IRCResourceErrorOutofRange:値IDの設定範囲外】
        /// 【IRCResourceErrorTypeMissmatch:Typeの不整合】 【IRCResourceErrorAccessDenied:アクセス拒否】
        /// 【IRCResourceErrorRollback:ロールバック可により実行失敗】 【IRCResourceErrorInterfaceUnknownFunctionIdentity:処理不能】に該当しない場合は例外で返す。</returns>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            switch (value.ID)
            {
                case "RackInfo":
                    {
                        // RackInfoData 取得
                        IUCKeyValueString projectStringKeyValue = value as IUCKeyValueString;
                        // Values that are not IUCKeyValueString, and empty strings, are reported
                        // as InvalidType before any parsing, so an empty payload never reaches the
                        // deserializer.
                        if (projectStringKeyValue == null || string.IsNullOrEmpty(projectStringKeyValue.Value))
                        {
                            return RCResourceResult.InvalidType;
                        }

                        RackInfoData data = null;
                        StringReader reader = new StringReader(projectStringKeyValue.Value);
                        XmlSerializer xs = RackInfoData.Serializer;
                        try
                        {
                            // With DtdProcessing.Prohibit the reader throws when the text contains
                            // a DTD, and a null XmlResolver keeps it from resolving external
                            // resources; either failure lands in the catch below.
                            XmlReaderSettings settings = new XmlReaderSettings();
                            settings.DtdProcessing = DtdProcessing.Prohibit;
                            settings.XmlResolver = null;
                            using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                            {
                                data = (RackInfoData)xs.Deserialize(xmlReader);
                            }
                        }
                        catch (Exception)
                        {
                            // Any parse or deserialization exception, including a root element
                            // that does not match RackInfoData, is reported as InvalidValue
                            // instead of being rethrown.
                            return RCResourceResult.InvalidValue;
                        }

                        if (data == null)
                        {
                            return RCResourceResult.InvalidValue;
                        }

                        // Validation must run before the list is built, because the loop below
                        // indexes seven slots and narrows ints to bytes. Without it a short array
                        // would throw, and a rack code of 300 would silently become 44 (300 -
                        // 256).
                        if (!ValidateRackInfoData(data))
                        {
                            return RCResourceResult.InvalidValue;
                        }

                        // RackInfo 設定
                        byte[] RACK_ID = new byte[]
                        {
                            20, // Sample
                            21, // Rinse
                            22, // WashA
                            23, // WashB
                            24, // MPRack
                            25, // Reagent
                            0,  // Plate
                        };

                        // Slot i of NeedleStrokeData maps to RACK_ID[i], the reverse of the switch
                        // in GetRackInfoData (slot 4 is rack ID 24, slot 6 is rack ID 0). A value
                        // that is read and written back therefore reaches the same racks; changing
                        // one order without the other swaps rack settings.
                        List<RckDef> rackList = new List<RckDef>();

                        for (int i = 0; i < 7; ++i)
                        {
                            RckDef rack = new RckDef();
                            rack.ID = RACK_ID[i];
                            rack.CODE = (byte)data.NeedleStrokeData[i].RackCode;
                            rack.NDLSTK = (byte)data.NeedleStrokeData[i].NeedleStroke;
                            rack.MEMO = data.NeedleStrokeData[i].Comment;
                            rackList.Add(rack);
                        }

                        // Cbm未接続
                        if (_control.CbmConnection == null)
                        {
                            // The connection is checked only after parsing and validation, so
                            // malformed input is reported as InvalidValue even while disconnected.
                            return RCResourceResult.Unavailable;
                        }

                        // 設定
                        if (!_control.CbmConnection.SetRckInf(rackList))
                        {
                            // A false return from SetRckInf is reported as AccessDenied; nothing
                            // is retried.
                            return RCResourceResult.AccessDenied;
                        }

                        return RCResourceResult.OK;
                    }
                default:
                    return RCResourceResult.UnknownID;
            }
        }
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// ニードルストローク設定リソースクラス コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        public NeedleStrokeSettingsResources(ControlIF control)
        {
            // control is stored as given; the connection it exposes is read lazily on each
            // property call.
            this._control = control;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ラック情報データを取得する
        /// </summary>
        /// <returns></returns>
        private RackInfoData GetRackInfoData()
        {
            // Callers must already have confirmed that CbmConnection is non-null; only the Rck
            // table is checked here.
            LRCK rck = _control.CbmConnection.Rck;
            if (rck == null)
            {
                return null;
            }

            // Slots whose rack ID never appears in the table keep whatever RackInfoData sets up by
            // default.
            RackInfoData data = new RackInfoData();

            // どこのラック種別か
            int index;
            // Rack IDs outside the seven listed cases leave index at -1 and are skipped. If an ID
            // occurs twice, the later entry overwrites the earlier one in its slot.
            foreach (RckDef rck2 in rck.Rack)
            {
                // index is reset for each entry, so an unmatched ID cannot reuse the slot of the
                // entry before it.
                index = -1;
                switch (rck2.ID)
                {
                    case 20: // Sample
                        index = 0;
                        break;
                    case 21: // Rinse
                        index = 1;
                        break;
                    case 22: // WashA
                        index = 2;
                        break;
                    case 23: // WashB
                        index = 3;
                        break;
                    case 24: // MPRack
                        index = 4;
                        break;
                    case 25: // Reagent
                        index = 5;
                        break;
                    case 0: // Plate
                        index = 6;
                        break;
                }

                if (index >= 0)
                {
                    MPRackNeedleStroke mpRack = new MPRackNeedleStroke();
                    mpRack.RackCode = (int)rck2.CODE;
                    mpRack.NeedleStroke = (int)rck2.NDLSTK;
                    mpRack.Comment = rck2.MEMO;

                    data.NeedleStrokeData[index] = mpRack;
                }
            }

            return data;
        }

        /// <summary>
        /// ラック情報データの検証
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool ValidateRackInfoData(RackInfoData data)
        {
            // Fewer than seven entries fails. Entries beyond the seventh are allowed and are
            // ignored by SetResourceProperty.
            if (data.NeedleStrokeData == null || data.NeedleStrokeData.Count() < 7)
            {
                return false;
            }

            for (int i = 0; i < 7; ++i)
            {
                MPRackNeedleStroke stroke = data.NeedleStrokeData[i];
                // A null slot would otherwise throw when SetResourceProperty reads its fields.
                if (stroke == null)
                {
                    return false;
                }

                // The range 0 to 255 matches the byte casts applied to RackCode and NeedleStroke
                // when the rack list is built; Comment is not checked and passes through as is.
                if (stroke.RackCode < byte.MinValue || stroke.RackCode > byte.MaxValue)
                {
                    return false;
                }

                if (stroke.NeedleStroke < byte.MinValue || stroke.NeedleStroke > byte.MaxValue)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}
