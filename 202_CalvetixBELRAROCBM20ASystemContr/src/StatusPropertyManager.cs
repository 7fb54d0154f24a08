/*
 * Serves names, descriptions and values of StatusData properties to the RC resource framework, and
 * StatusResources pairs StatusData with this manager. Simple properties rely on resource sets
 * loaded into the base class. The four sub-objects SystemCheckTimeTable, SystemCheckProgress,
 * AutoPurgeMethod and AutoPurgeStatus instead get read-only string descriptions built at run time
 * and kept in _descDictEx. GetValue, GetDescription, GetDescriptions and CheckResource look for
 * these four IDs first and otherwise defer to the base class. GetValue turns each sub-object into
 * single-line XML text using that sub-object's own static serializer. Until
 * LoadPropertyDescriptionComplexType has run, the dictionary is empty and every lookup goes to the
 * base class.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.SystemController.ValDat;
using Calvetix.BELRARO.CBM20A.SystemController.Properties;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.DataHelper;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using System.IO;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// StatusData用リソース管理クラス。		
    /// </summary>
    /// <remarks>
    /// StatusData用リソース管理クラス。</remarks>
    internal class StatusResources : RCResources<StatusData, StatusPropertyManager>
    {
    }

    /// <summary>
    /// StatusDataのリソース情報管理を行う。
    /// </summary>
    /// <remarks>
    /// StatusDataのリソース情報管理を行う。
    /// </remarks>
    public class StatusPropertyManager : RCPropertiyManager<StatusData>
    {

        /// <summary>システムチェックタイムテーブル情報 </summary>
        private const string PROPERTYID_SC_TIMETABLE = "SystemCheckTimeTable";

        /// <summary>システムチェック進捗状況情報 </summary>
        private const string PROPERTYID_SC_PROGRESS = "SystemCheckProgress";

        /// <summary>オートパージメソッド情報 </summary>
        private const string PROPERTYID_AP_METHOD = "AutoPurgeMethod";

        /// <summary>オートパージ進捗状況情報 </summary>
        private const string PROPERTYID_AP_STATUS = "AutoPurgeStatus";

        /// <summary>ステータスディスクリプション辞書（複合タイプ用） </summary>
        private Dictionary<String, IUCKeyIdentification> _descDictEx;

        /// <summary>システムチェックタイムテーブル情報 </summary>
        private IUCKeyIdentification _systemCheckTimeTableDesc;

        /// <summary>システムチェック進捗状況情報 </summary>
        private IUCKeyIdentification _systemCheckProgressDesc;

        /// <summary>オートパージメソッド情報 </summary>
        private IUCKeyIdentification _autoPurgeMethodDesc;

        /// <summary>オートパージ進捗状況情報 </summary>
        private IUCKeyIdentification _autoPurgeStatusDesc;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusPropertyManager()
        {
            // Created here so the overrides below can query it before
            // LoadPropertyDescriptionComplexType fills it; while it is empty, every lookup falls
            // through to the base class.
            _descDictEx = new Dictionary<string, IUCKeyIdentification>();
        }

        #region プロパティを動的リソースに登録する処理

        /// <summary>
        /// プロパティを動的リソースに登録する処理_単純な型
        /// プロパティの名前、プロパティの説明などを動的に追加する(Dispatch処理）。
        /// 文字列、数値型などは、この関数を使用して言語リソースの登録を行うと良い。
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            // Two NamedStrings resource sets are loaded as names, and the SysconStatus set is
            // loaded as descriptions.
            System.Resources.ResourceManager rm = NamedStrings.ResourceManager;
            System.Resources.ResourceManager rm2 = Resources.NamedStrings.ResourceManager;
            System.Resources.ResourceManager rm3 = SysconStatus.ResourceManager;

            base.LoadNamedStrings(rm);
            base.LoadNamedStrings(rm2);
            base.LoadDescriptions(rm3);
        }

        /// <summary>
        /// プロパティを動的リソースに登録する処理_複合的な型
        /// プロパティの名前、プロパティの説明などを動的に追加する(Dispatch処理）。
        /// このデータクラスの場合、以下は事前の言語リソースに登録できないので添付Propertyを作り、
        /// 以下についてはこの関数を使用してリソースを登録すると良い。
        ///   SystemCheckTimeTable, SystemCheckProgress, AutoPurgeMethod, AutoPurgeStatus
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Clearing first means a repeated call starts from an empty dictionary and keeps no
            // entries from an earlier load.
            this._descDictEx.Clear();            // 動的リソース辞書を初期化

            this._systemCheckTimeTableDesc = null;  // 動的リソース辞書エントリ初期化
            this._systemCheckProgressDesc = null;  // 動的リソース辞書エントリ初期化
            this._autoPurgeStatusDesc = null;  // 動的リソース辞書エントリ初期化

            // Each sub-object is described as a read-only string because GetValue hands it out as
            // serialized XML text; the display name comes from Properties.Resources.
            this._systemCheckTimeTableDesc = RCPropertyDescription.CreateString(
                    PROPERTYID_SC_TIMETABLE,
                    Properties.Resources.PROPERTYNAME_SC_TIMETABLE
                , eKeyIdentificationAccessModeTypes.ReadOnly);
            // Uses the indexer, so a repeated ID replaces its entry instead of throwing as Add
            // would.
            this._descDictEx[PROPERTYID_SC_TIMETABLE] = this._systemCheckTimeTableDesc;

            this._systemCheckProgressDesc = RCPropertyDescription.CreateString(
                    PROPERTYID_SC_PROGRESS,
                    Properties.Resources.PROPERTYNAME_SC_PROGRESS
                , eKeyIdentificationAccessModeTypes.ReadOnly);
            this._descDictEx[PROPERTYID_SC_PROGRESS] = this._systemCheckProgressDesc;

            this._autoPurgeMethodDesc = RCPropertyDescription.CreateString(
                    PROPERTYID_AP_METHOD,
                    Properties.Resources.PROPERTYNAME_AP_METHOD
                , eKeyIdentificationAccessModeTypes.ReadOnly);
            this._descDictEx[PROPERTYID_AP_METHOD] = this._autoPurgeMethodDesc;

            this._autoPurgeStatusDesc = RCPropertyDescription.CreateString(
                    PROPERTYID_AP_STATUS,
                    Properties.Resources.PROPERTYNAME_AP_STATUS
                , eKeyIdentificationAccessModeTypes.ReadOnly);
            this._descDictEx[PROPERTYID_AP_STATUS] = this._autoPurgeStatusDesc;

        }
        #endregion

        #region Rapidcontrol手法のリソースアクセス方法 { Description, getValue, getValues }

        /// <summary>
        /// Statusデータからプロパティの内容を取り出す。
        /// </summary>
        /// <param name="src">色々取り出したいもののData。</param>
        /// <param name="ID">Key。</param>
        /// <param name="value">取り出された値が格納される。このデータはGarbageCollectorから管理されるので、Disposeする必要がない。</param>
        /// <returns>成功か。</returns>
        /// <remarks>
        /// Statusデータからプロパティの内容を取り出す。
        /// </remarks>
        public override IUCResourceResult GetValue(StatusData src, string ID, out IUCKeyValue value)
        {
            // Matches the four complex IDs exactly, with case-sensitive ordinal comparison; a null
            // ID matches no case and goes to the base class.
            switch (ID)
            {
                case PROPERTYID_SC_TIMETABLE:
                    value = GetSystemCheckTimeTableValue(src);
                    // OK is returned even when the value is an empty string, whether that comes
                    // from a null sub-object or a failed serialization.
                    return RCResourceResult.OK;
                case PROPERTYID_SC_PROGRESS:
                    value = GetSystemCheckProgressValue(src);
                    return RCResourceResult.OK;
                case PROPERTYID_AP_METHOD:
                    value = GetAutoPurgeMethodValue(src);
                    return RCResourceResult.OK;
                case PROPERTYID_AP_STATUS:
                    value = GetAutoPurgeStatusValue(src);
                    return RCResourceResult.OK;
            }

            // Simple properties and unknown IDs are resolved by the base class, which also sets
            // value.
            return base.GetValue(src, ID, out value);
        }
        /// <summary>
        /// システムチェックスケジュールデータを文字列として取得します
        /// </summary>
        /// <param name="src">格納するServer状態データクラス</param>
        /// <returns>文字列表現化したシステムチェックスケジュールデータ</returns>
        private IUCKeyValue GetSystemCheckTimeTableValue(StatusData src)
        {
            // The result carries the property ID so it can be paired with its description; it is
            // typed as IUCKeyValue and cast to IUCKeyValueString to set the text.
            IUCKeyValue retValue = DataFactory.CreateKeyValueString();
            retValue.ID = StatusPropertyManager.PROPERTYID_SC_TIMETABLE;
            // A missing timetable yields an empty string with OK, not an error.
            if(src.SystemCheckTimeTable == null)
            {
                ((IUCKeyValueString)retValue).Value = string.Empty;
                return retValue;
            }
            // Uses the timetable type's own static serializer rather than the one for StatusData.
            XmlSerializer xmlSerializer = SystemCheckTimeTable.Serializer;
            // With no indentation and no newline characters, the whole XML document comes back as
            // one line of text.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.Indent = false;
            xmlWriterSettings.NewLineChars = string.Empty;
            using(StringWriter sw = new StringWriter())
            {
                // The writer targets a StringWriter, so the XML declaration names utf-16, the
                // StringWriter's encoding.
                using(XmlWriter xw = XmlWriter.Create(sw, xmlWriterSettings))
                {
                    try
                    {
                        // Any exception from Serialize is caught and leaves an empty string, the
                        // same value as a null timetable, so callers cannot tell the two cases
                        // apart.
                        xmlSerializer.Serialize(xw, src.SystemCheckTimeTable);
                        ((IUCKeyValueString)retValue).Value = sw.ToString();
                    }
                    catch(System.Exception)
                    {
                        ((IUCKeyValueString)retValue).Value = string.Empty;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// システムチェック進行状況を文字列として取得します
        /// </summary>
        /// <param name="src">格納するServer状態データクラス</param>
        /// <returns>文字列表現化したシステムチェック進行状況</returns>
        private IUCKeyValue GetSystemCheckProgressValue(StatusData src)
        {
            // Follows the same steps as GetSystemCheckTimeTableValue, applied to
            // SystemCheckProgress with its own static serializer; a null member or a serialization
            // exception gives an empty string.
            IUCKeyValue retValue = DataFactory.CreateKeyValueString();
            retValue.ID = StatusPropertyManager.PROPERTYID_SC_PROGRESS;
            if(src.SystemCheckProgress == null)
            {
                ((IUCKeyValueString)retValue).Value = string.Empty;
                return retValue;
            }
            XmlSerializer xmlSerializer = SystemCheckProgress.Serializer;
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.Indent = false;
            xmlWriterSettings.NewLineChars = string.Empty;
            using(StringWriter sw = new StringWriter())
            {
                using(XmlWriter xw = XmlWriter.Create(sw, xmlWriterSettings))
                {
                    try
                    {
                        xmlSerializer.Serialize(xw, src.SystemCheckProgress);
                        ((IUCKeyValueString)retValue).Value = sw.ToString();
                    }
                    catch(System.Exception)
                    {
                        ((IUCKeyValueString)retValue).Value = string.Empty;
                    }
                }
            }

            return retValue;

        }

        /// <summary>
        /// オートパージメソッドを文字列として取得します
        /// </summary>
        /// <param name="src">格納するServer状態データクラス</param>
        /// <returns>文字列表現化したオートパージメソッド</returns>
        private IUCKeyValue GetAutoPurgeMethodValue(StatusData src)
        {
            // Follows the same steps for AutoPurgeMethod, which the StatusData default constructor
            // creates, so the null branch is reached only after the member has been set to null.
            IUCKeyValue retValue = DataFactory.CreateKeyValueString();
            retValue.ID = StatusPropertyManager.PROPERTYID_AP_METHOD;
            if(src.AutoPurgeMethod == null)
            {
                ((IUCKeyValueString)retValue).Value = string.Empty;
                return retValue;
            }
            XmlSerializer xmlSerializer = AutoPurgeMethodData.Serializer;
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.Indent = false;
            xmlWriterSettings.NewLineChars = string.Empty;
            using(StringWriter sw = new StringWriter())
            {
                using(XmlWriter xw = XmlWriter.Create(sw, xmlWriterSettings))
                {
                    try
                    {
                        xmlSerializer.Serialize(xw, src.AutoPurgeMethod);
                        ((IUCKeyValueString)retValue).Value = sw.ToString();
                    }
                    catch(System.Exception)
                    {
                        ((IUCKeyValueString)retValue).Value = string.Empty;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// オートパージ状態を文字列として取得します
        /// </summary>
        /// <param name="src">格納するServer状態データクラス</param>
        /// <returns>文字列表現化したオートパージ状態</returns>
        private IUCKeyValue GetAutoPurgeStatusValue(StatusData src)
        {
            // Follows the same steps for AutoPurgeStatus, which the StatusData default constructor
            // also creates non-null.
            IUCKeyValue retValue = DataFactory.CreateKeyValueString();
            retValue.ID = StatusPropertyManager.PROPERTYID_AP_STATUS;
            if(src.AutoPurgeStatus == null)
            {
                ((IUCKeyValueString)retValue).Value = string.Empty;
                return retValue;
            }
            XmlSerializer xmlSerializer = AutoPurgeStatusData.Serializer;
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.Indent = false;
            xmlWriterSettings.NewLineChars = string.Empty;
            using(StringWriter sw = new StringWriter())
            {
                using(XmlWriter xw = XmlWriter.Create(sw, xmlWriterSettings))
                {
                    try
                    {
                        xmlSerializer.Serialize(xw, src.AutoPurgeStatus);
                        ((IUCKeyValueString)retValue).Value = sw.ToString();
                    }
                    catch(System.Exception)
                    {
                        ((IUCKeyValueString)retValue).Value = string.Empty;
                    }
                }
            }

            return retValue;
        }

        #endregion  // Rapidcontrol手法のリソースアクセス方法 { Description, getValue, getValues }　end

        #region プロパティを動的リソースから参照する処理　{ GetDescription, GetDescriptions override }
        /// <summary>
        /// &lt;doc&gt; 
        /// 　Propertyの詳細に関する情報を要求するメソッド。 
        /// 　Categoryは、GetDescriptionsで指定するカテゴリーを記述する。 
        /// 　Helpをする際の情報取得するメソッド。 
        /// &lt;/doc&gt; 
        /// </summary>
        /// <param name="id">取得したいPropertyIDがはいる</param>
        /// <returns></returns>
        public override IUCKeyIdentification GetDescription(string id)
        {
            // A null or empty id returns null at once, without asking the base class.
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            // A complex ID is answered from the dictionary, so it takes precedence over any base
            // entry with the same ID.
            if (_descDictEx.ContainsKey(id))
            {
                return _descDictEx[id];
            }
            return base.GetDescription(id);
        }
        /// <summary>
        /// &lt;doc&gt; 
        /// 　特定のカテゴリのPrortyの詳細に関する情報を要求するメソッド。 
        /// 　現在は、EditControlでCategory全般を指定し、全てのプロパティを扱っている。 
        /// 　でも、将来的にこの仕組みをつかって、特定のカテゴリだけを表示することもできる。 
        /// &lt;/doc&gt; 
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // Base descriptions for the category come first, and the complex ones are appended
            // whatever the category; for example, 20 base entries and 4 extras give 24 elements,
            // with the extras at indices 20 to 23.
            IUCKeyIdentification[] tmpDescrioptions = base.GetDescriptions(category);

            IUCKeyIdentification[] exDescriptions = new IUCKeyIdentification[_descDictEx.Count];

            int count = 0;
            // Copies the extras in the dictionary's enumeration order, which this code does not
            // control.
            foreach (var entry in _descDictEx)
            {
                exDescriptions[count] = entry.Value;
                count++;
            }
            // The length is the sum of both arrays, so the two CopyTo calls fill it exactly with
            // nothing dropped or overwritten.
            IUCKeyIdentification[] ret = new IUCKeyIdentification[tmpDescrioptions.Length + exDescriptions.Length];
            tmpDescrioptions.CopyTo(ret, 0);
            exDescriptions.CopyTo(ret, tmpDescrioptions.Length);
            return ret;
        }

        /// <summary>
        /// 指定したリソースのステータスを取得する。
        /// </summary>
        /// <param name="id">ステータスを取得するリソースのキー。</param>
        /// <returns></returns>
        /// <remarks>
        /// 指定したリソースのステータスを取得する。
        /// </remarks>
        public override IUCResourceResult CheckResource(string id)
        {
            // The four complex IDs report OK once LoadPropertyDescriptionComplexType has run; any
            // other id is checked by the base class.
            if (_descDictEx.ContainsKey(id))
            {
                return RCResourceResult.OK;
            }
            return base.CheckResource(id);
        }
        #endregion
    }
}
