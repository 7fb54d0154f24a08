/*
 * Models HS20 status data as ID-tagged data objects and converts them into the objects the
 * extension side displays. Each object is filled either from a device status response or from an
 * XML status document. HS20SystemCheckStatusData tracks a system-check run's state, times,
 * progress and finished flag and builds an ExtSysCheckStatus from them. HS20ErrorCollection holds
 * error entries and turns them into ExtErrorData, and HS20StatusSummaryData maps a system status
 * ID plus an aborting flag to connection, display and status categories. HS20Consumables copies
 * consumable counters. SixValvePositionResourceProvider looks up enum display text with a
 * valve-specific key suffix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.Unit;
using Calvetix.GCKeyValueMetaData;
using System.Xml.Linq;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.HS20CtrlNET;

namespace Calvetix.GCDriver.HS20Status
{
    /// <summary>
    /// Holds the five system-check fields as IDData members of the struct under the ID
    /// "HS20SystemCheckStatus". It can be filled from XML at construction or from a device status
    /// object through UpdateByStatus, and CreateViewModel reads it for display.
    /// </summary>
    public class HS20SystemCheckStatusData : StructDataBase<HS20SystemCheckStatusData>
    {
        /// <summary>
        /// ログ用データID
        /// </summary>
        private const string DATA_ID = "HS20SystemCheckStatus";

        /// <summary>
        /// SystemCheck の実行状態
        /// </summary>
        public EnumData State { get; private set; }

        /// <summary>
        /// 実行の総所要時間（单位は秒）
        /// </summary>
        public IntData TotalTimeInSec { get; private set; }

        /// <summary>
        /// 残り時間（单位は秒）
        /// </summary>
        public IntData RemainTimeInSec { get; private set; }

        /// <summary>
        /// 所要時間の進捗をパーセントで表す
        /// </summary>
        public IntData ProgressPercent { get; private set; }

        /// <summary>
        /// まだ、SCを実行していない場合は、false；1回が実行された場合では、true設定し
        /// </summary>
        public BoolData Finished { get; private set; }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public HS20SystemCheckStatusData()
            : base(DATA_ID, StatusResource.HS20SystemCheckStatus, true, true)
        {
            Initialzie();
        }

        /// <summary>
        /// Builds the data from a status XML string, which may be the "HS20SystemCheckStatus"
        /// element itself or a parent element that contains it as a direct child.
        /// </summary>
        public HS20SystemCheckStatusData(string statusXML)
            : base(DATA_ID, StatusResource.HS20SystemCheckStatus, true, true)
        {
            // Runs before any parsing so that every property exists when UpdataByXElement and the
            // time check below read them.
            Initialzie();

            // XElement.Parse throws an XmlException on malformed XML, so a bad string fails the
            // constructor instead of leaving default values.
            XElement xTop = XElement.Parse(statusXML);

            //子要素の「<HS20SystemCheckStatusData> </HS20SystemCheckStatusData>」の場合
            if (xTop.Name.LocalName == DATA_ID)
            {
                // The return here means the 30-second fallback below applies only when the data
                // came from a parent element.
                UpdataByXElement(xTop);
                return;
            }
            else // 親要素の場合
            {
                // If the parent has no such child, the fields keep the defaults set by Initialzie
                // and execution falls through to the fallback check.
                XElement eStatus = xTop.Element(DATA_ID);
                if (eStatus != null)
                {
                    UpdataByXElement(eStatus);
                }
            }

            // Both times must be 0 or less for the fallback to apply. For example, total 0 and
            // remaining 0 become 30 and 30, while total 0 and remaining 12 are left as they are.
            if (TotalTimeInSec.GetIntValue() <= 0 && RemainTimeInSec.GetIntValue() <= 0)
            {
                TotalTimeInSec.UpdateByIntValue(30);
                RemainTimeInSec.UpdateByIntValue(30);
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialzie()
        {
            // The enum provider maps ExecStates values to display strings from StatusResource, and
            // the IntData units come from UnitStrings.
            IEnumResourceProvider resourceProvider = new DefaultEnumResourceProvider(StatusResource.ResourceManager);
            UnitStrings unitStrings = new UnitStrings();

            // Holds the run state as an ExecStates enum value. IsInRun, CreateViewModel and
            // UpdateByStatus all branch on this value.
            State = new EnumData("SystemCheck_State"
                               , StatusResource.SystemCheck_State
                               , typeof(HS20SystemCheckStatus.ExecStates)
                               , resourceProvider
                               , true
                               , true);
            
            // Total and remaining times start at 30 seconds, within the range 0 to Int32.MaxValue
            // with step 1. The XML constructor falls back to the same 30.
            TotalTimeInSec = new IntData("SystemCheck_TotalTimeSec"
                                       , StatusResource.SystemCheck_TotalTime
                                       , 30
                                       , unitStrings.Get(UnitStrings.Eid.Unit_s) //"sec"
                                       , 0
                                       , Int32.MaxValue
                                       , 1
                                       , true
                                       , true);
            RemainTimeInSec = new IntData("SystemCheck_RemainTimeInSec"
                                        , StatusResource.SystemCheck_RemainTimeInSec
                                        , 30
                                        , unitStrings.Get(UnitStrings.Eid.Unit_s) //"sec" 
                                        , 0
                                        , Int32.MaxValue
                                        , 1
                                        , true
                                        , true);
            // Progress starts at 0 and is limited to 0 through 100 percent.
            ProgressPercent = new IntData("SystemCheck_ProgressPercent"
                                         , StatusResource.SystemCheck_ProgressPercent
                                         , 0
                                         , unitStrings.Get(UnitStrings.Eid.Unit_Percent) //"%"
                                         , 0
                                         , 100
                                         , 1
                                         , true
                                         , true);
            // Starts as false and is changed only through UpdateByStatus or XML.
            Finished = new BoolData("SystemCheck_Finished"
                                        , StatusResource.SystemCheck_Finished
                                        , false
                                        , true
                                        , true);
        }

        /// <summary>
        /// XEelementデータをセットし
        /// </summary>
        /// <param name="xelement">XEelement</param>
        private void UpdataByXElement(XElement xelement)
        {
            // Accepts only the system-check element itself. Callers pass either the top element or
            // its child with this ID.
            if (xelement.Name.LocalName != DATA_ID)
            {
                return;
            }

            // Each member is matched to a child element that has the member's own ID. A missing
            // child, a value that cannot be built from XML, or a failed creation leaves that
            // member unchanged, so partial XML updates only the fields it contains.
            foreach (IIDData item in this)
            {
                XElement element = xelement.Element(item.GetID());
                if (element == null)
                {
                    continue;
                }

                IValueXelementCreator valueXelementCreator = item.GetValue() as IValueXelementCreator;
                if (valueXelementCreator == null)
                {
                    continue;
                }

                IValueAbstruct newValue;
                // The return value is not used; a null newValue is the only failure signal
                // checked.
                valueXelementCreator.TryCreateChanged(element, out newValue);

                if (newValue == null)
                {
                    continue;
                }

                item.Update(newValue);
            }
        }

        /// <summary>
        /// 拡張部で使う値でインスタンスを作成して返す
        /// </summary>
        /// <returns>拡張部で使う値でインスタンス</returns>
        public ExtSysCheckStatus CreateViewModel()
        {
            // Converts seconds to minutes as a double without rounding, so 90 seconds becomes 1.5
            // minutes.
            double totalTimeInMin = Convert.ToDouble(this.TotalTimeInSec.GetIntValue()) / 60;
            double remainTimeInMin = Convert.ToDouble(this.RemainTimeInSec.GetIntValue()) / 60;

            // StatusStringCollection
            IValue value = this.State.GetValue() as IValue;
            string displayString = null;
            // NotExec, or a State value that is not an IValue, shows an empty status string rather
            // than the enum's display text.
            if (value != null && (this.State.GetEnumValue<HS20SystemCheckStatus.ExecStates>() != HS20SystemCheckStatus.ExecStates.NotExec))
            {
                displayString = State.GetDisplayValue(value);
            }
            else
            {
                displayString = String.Empty;
            }

            // The list always holds exactly one pair keyed by StatusResource.HS20Status. Its value
            // is the state's display text, or an empty string for NotExec.
            List<KeyValuePair<string, string>> statusStringCollection
                = (!String.IsNullOrEmpty(displayString))
                ? new List<KeyValuePair<string, string>>()
                {
                    new KeyValuePair<string, string>(StatusResource.HS20Status, displayString)
                }
                : new List<KeyValuePair<string, string>>()
                {
                    new KeyValuePair<string, string>(StatusResource.HS20Status, String.Empty)
                };

            // ProgressPercent
            int progressPercent = this.ProgressPercent.GetIntValue();
            // While Executing, a progress of 0 or less is shown as 1, so the display shows that the
            // run has started before the device reports any progress.
            if ((progressPercent <= 0)
                && (this.State.GetEnumValue<HS20SystemCheckStatus.ExecStates>() == HS20SystemCheckStatus.ExecStates.Executing))
            {
                progressPercent = 1;
            }

            // RunButtonEnabled
            bool runButtonEnabled = (this.State.GetEnumValue<HS20SystemCheckStatus.ExecStates>() == HS20SystemCheckStatus.ExecStates.Executing)
                                 || (this.State.GetEnumValue<HS20SystemCheckStatus.ExecStates>() == HS20SystemCheckStatus.ExecStates.Executing);

            // InterruptButtonEnabled
            bool abortButtonEnabled = (this.State.GetEnumValue<HS20SystemCheckStatus.ExecStates>() == HS20SystemCheckStatus.ExecStates.Stopping);

            // Finished
            bool finished = this.Finished.GetBoolValue();

            // Create
            return new ExtSysCheckStatus(totalTimeInMin
                                       , remainTimeInMin
                                       , progressPercent
                                       , statusStringCollection
                                       , runButtonEnabled
                                       , abortButtonEnabled
                                       , finished);
        }

        /// <summary>
        /// データ取得できたフィールド ステータスを更新
        /// </summary>
        /// <param name="systemCheckStatus">HS20SystemCheckStatusアクセスするためのインスタンス</param>
        /// <param name="isSystemCheckReady">SystemCheckが準備完了か</param>
        public void UpdateByStatus(HS20SystemCheckStatus systemCheckStatus, bool isSystemCheckReady)
        {
            // 状態
            this.State.Update<HS20SystemCheckStatus.ExecStates>(systemCheckStatus.State);
            
            // 残り時間
            this.RemainTimeInSec.UpdateByIntValue((int)systemCheckStatus.RemainTime);
            
            // 進捗状況
            this.ProgressPercent.UpdateByIntValue((int)systemCheckStatus.ProgressPercent);

            // 総所要時間
            int totalTime = (!this.IsInRun()) ? 30 : systemCheckStatus.TotalTime;
            // IsInRun reads the State and ProgressPercent set just above, so those updates must
            // come first. For example, Executing with progress 40 keeps the device's TotalTime,
            // while Finished stores 30.
            this.TotalTimeInSec.UpdateByIntValue(totalTime);

            // 既にメソッド実行した?
            bool finished = (isSystemCheckReady == false)
                            && ((systemCheckStatus.State == HS20SystemCheckStatus.ExecStates.Finished)
                             || (systemCheckStatus.State == HS20SystemCheckStatus.ExecStates.Aborted)
                             || (systemCheckStatus.State == HS20SystemCheckStatus.ExecStates.Stopping));
            // Finished is true only when the system check is not ready and the state is Finished,
            // Aborted or Stopping. When isSystemCheckReady is true, it is false whatever the
            // state.
            this.Finished.UpdateByBoolValue(finished);
        }

        /// <summary>
        /// 実行中ということを返す
        /// </summary>
        /// <returns>実行中 or true, 待機中 or false</returns>
        public bool IsInRun()
        {
            // Reads the stored values, so the result reflects the last update from XML or
            // UpdateByStatus.
            HS20SystemCheckStatus.ExecStates state = this.State.GetEnumValue<HS20SystemCheckStatus.ExecStates>();
            int progress = this.ProgressPercent.GetIntValue();

            // ProgressPercentが0以下,Stateが"実行中"の場合は実行中
            if (progress <= 0 && state == HS20SystemCheckStatus.ExecStates.Executing)
            {
                return true;
            }

            // A run counts as in progress in two cases. One is Executing with progress of 0 or less
            // (see above). The other is progress from 1 to 99 while Executing. At 100,
            // or in any other state, this returns false.
            return (0 < progress && progress < 100)
                && ((state == HS20SystemCheckStatus.ExecStates.Executing)
                 || (state == HS20SystemCheckStatus.ExecStates.Executing));
       }
    }

    /// <summary>
    /// Collection of HS20ErrorData entries under the ID "ErrorMessages". A fresh HS20ErrorData
    /// serves as the prototype that shapes each entry.
    /// </summary>
    public class HS20ErrorCollection : CollectionData<HS20ErrorData>
    {
        /// <summary>
        /// ログに使うID
        /// </summary>
        private const string ERROR_MESSAGE_ID = "ErrorMessages";

        /// <summary>
        /// コンストラクター
        /// <param name="entries">エントリー</param>
        /// </summary>
        public HS20ErrorCollection(params IIDData[] entries)
            : base(ERROR_MESSAGE_ID, StatusResource.HS20ErrorCollection, new HS20ErrorData(), true, true, entries)
        {
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="statusXML">ステータスXML</param>
        public HS20ErrorCollection(string statusXML)
            : base(ERROR_MESSAGE_ID, StatusResource.HS20ErrorCollection, new HS20ErrorData(), true, true)
        {
            // Like the system-check data, accepts the collection element itself or a parent that
            // contains it as a direct child.
            XElement tElem = XElement.Parse(statusXML);
            // The collection's own current value acts as the factory that builds a new value from
            // the XML element. If it cannot do that, the collection stays as constructed.
            IValueXelementCreator vValue = this.GetValue() as IValueXelementCreator;
            if (tElem == null || vValue == null)
            {
                return;
            }

            //子要素の「<HS20ErrorCollection> </HS20ErrorCollection>」の場合
            XElement vKeyValueElement = null;
            if (tElem.Name.LocalName == this.GetID())
            {
                vKeyValueElement = tElem;
            }
            else // 親要素の場合
            {
                vKeyValueElement = tElem.Element(this.GetID());
                if (vKeyValueElement == null)
                {
                    return;
                }
            }

            IValueAbstruct vtmpValue;
            // A null result means the element could not be turned into a value, and the collection
            // keeps its empty initial contents.
            vValue.TryCreateChanged(vKeyValueElement, out vtmpValue);
            if (vtmpValue == null)
            {
                return;
            }
            // Replaces the collection's contents with the entries built from the XML.
            this.Update(vtmpValue);
           
        }

        /// <summary>
        /// 同じエラーコード同士が、DetectedTime値が常に最新状態を保つ
        /// </summary>
        /// <param name="value">バリュウ</param>
        /// <returns>同じエラーコード同士が、DetectedTime値が最新状態の実態</returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Builds a new collection from the value and leaves this instance unchanged. Input
            // that is not a value collection yields null.
            IValueCollection valueCollection = value as IValueCollection;

            //入力値チェック
            if (valueCollection == null)
            {
                return null;
            }

            List<IIDData> entries = new List<IIDData>();
            // Serves only as the prototype for the entry ID and for creating each entry.
            IIDData initVariable = new HS20ErrorData();

            foreach (IValueAbstruct item in valueCollection)
            {
                // Items whose ID differs from the HS20ErrorData ID are dropped. Matching items
                // keep their input order.
                if (item.GetID() != initVariable.GetID())
                {
                    continue;
                }

                //CreateChanged メンバーがnullを返さない
                IIDData entry = initVariable.CreateChanged(item);
                entries.Add(entry);
            }

            // An input with no matching items yields an empty collection, not null.
            return new HS20ErrorCollection(entries.ToArray());
        }

        /// <summary>
        /// このインスタンスが持つデータから拡張部分で利用するデータを作る。
        /// </summary>
        /// <returns>拡張部分で利用するデータ</returns>
        public List<ExtErrorData> Create()
        {
            // Entries that do not implement IHS20ErrorData are skipped. An empty collection gives
            // an empty list.
            List<ExtErrorData> errorDataList = new List<ExtErrorData>();

            foreach (IIDData varyingData in this)
            {
                IHS20ErrorData errorData = varyingData as IHS20ErrorData;
                if (errorData != null)
                {
                    errorDataList.Add(errorData.Create());
                }
            }

            return errorDataList;   
        }
    }

    /// <summary>
    /// 六方弁の種類ごとに列挙値の表示文字列を返すリソースプロバイダー
    /// </summary>
    internal class SixValvePositionResourceProvider : Calvetix.GCGenericData.IEnumResourceProvider
    {
        /// <summary>
        /// リソースマネージャー
        /// </summary>
        private System.Resources.ResourceManager _resourceManager = StatusResource.ResourceManager;

        /// <summary>
        /// バルヴの種類
        /// </summary>
        private ValveTypes _valveType;

        /// <summary>
        /// バルヴのタイプ
        /// バルヴのタイプをリソースマネージャーが使う
        /// リソースマネージャーからの記載：（ResourceKey = EnumName + "_" + EnumValue + "_" + V1[Or V2]）
        /// </summary>
        internal enum ValveTypes
        {
            V1,
            V2
        }
        
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="valveType">バルヴの種類</param>
        public SixValvePositionResourceProvider(ValveTypes valveType)
        {
            // The valve type is fixed for the lifetime of the provider and becomes the last part
            // of every resource key.
            this._valveType = valveType;
        }

        /// <summary>
        /// enum型のメンバーを見る
        /// </summary>
        /// <param name="enumName">enum名</param>
        /// <param name="enumValue">enumの値</param>
        /// <returns>見つかっている場合は対応した値。見つからなかったら引数のenumValueがそのまま存在する</returns>
        public string Get(string enumName, string enumValue)
        {
            // With enumName "A", enumValue "B" and valve type V2, the key is "A_B_V2".
            var key = enumName + "_" + enumValue + "_" + _valveType.ToString();  // ex ) Device_Disable_V1
            // ResourceManager.GetString returns null for a missing key. Without a resource
            // manager, the enum name is used as the resource.
            string resource = (_resourceManager != null) ? _resourceManager.GetString(key) : enumName;
            // A missing key falls back to the raw enumValue, so a result is always returned.
            string desc = (resource != null) ? resource : enumValue;
            return desc;
        }
    }

    /// <summary>
    /// Holds a system status ID and an aborting flag, and maps them to the extension's summary
    /// queries. With no input, the status ID defaults to InitBatch and the flag to false.
    /// </summary>
    public class HS20StatusSummaryData : IExtensionStatusSummary
    {
        /// <summary>
        /// ステータスID
        /// </summary>
        private HS20CtrlNET.SystemStatusID _statusID = HS20CtrlNET.SystemStatusID.InitBatch /*メソッド実行中*/;

        /// <summary>
        /// アボート通知フラグ
        /// </summary>
        private bool _isAborting = false;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public HS20StatusSummaryData(HS20CtrlNET.SystemStatusID statusID
                                   , bool isAborting)
        {
            // Both values are stored as given. All query methods read only these two fields.
            this._statusID = statusID;
            this._isAborting = isAborting;
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public HS20StatusSummaryData(string statusXML)
        {
            // Reads the summary only as a direct child of the top element, unlike the other XML
            // constructors, which also accept the element itself.
            XElement xTop = XElement.Parse(statusXML);
            XElement xSummary = xTop.Element(HS20StatusData.SUMMARY_ID);
            // A missing or empty summary leaves both defaults, InitBatch and false, in place, and
            // the Aborting element is not read.
            if (xSummary == null || String.IsNullOrEmpty(xSummary.Value))
            {
                return;
            }
            // Enum.Parse throws for text that is not a SystemStatusID name or number, so an
            // unknown status fails the constructor.
            this._statusID = (HS20CtrlNET.SystemStatusID)Enum.Parse(typeof(HS20CtrlNET.SystemStatusID), xSummary.Value);

            // The aborting flag is read only when a summary was present.
            XElement xIsAborting = xTop.Element("Aborting");
            if (xIsAborting == null || String.IsNullOrEmpty(xIsAborting.Value))
            {
                return;
            }
            // Boolean.TryParse accepts "true" or "false" in any letter case. Any other text leaves
            // the flag false.
            if (!Boolean.TryParse(xIsAborting.Value, out this._isAborting))
            {
                this._isAborting = false;
            }
        }

        /// <summary>
        /// 接続完了済状態ということを返す
        /// </summary>
        /// <returns>接続完了済 or true, 未接続 or false</returns>
        public bool IsConnected()
        {
            // Every status except NotConnected counts as connected, including the error states.
            return this._statusID != HS20CtrlNET.SystemStatusID.NotConnected;
        }

        /// <summary>
        /// 装置名の表記を返す
        /// </summary>
        /// <returns>装置名の表記</returns>
        public string GetDeviceIdentificationDisplayString()
        {
            // Returns the same resource string for every status.
            return StatusResource.DeviceIdentificationDisplayString;
        }

        /// <summary>
        /// ステータス文字列を返す
        /// </summary>
        /// <returns>ステータス文字列</returns>
        public string GetStatusString()
        {
            // Looks up the display text with the enum name "SystemStatusID" and the status's
            // member name.
            DefaultEnumResourceProvider provider = new DefaultEnumResourceProvider(StatusResource.ResourceManager);
            return provider.Get("SystemStatusID", this._statusID.ToString());
        }

        /// <summary>
        /// ステータスの表示タイプを実装部品から返す
        /// </summary>
        /// <returns>ステータスの表示タイプ</returns>
        public EExtStatusTypeDisplay GetStatusDisplayType()
        {
            // The order of checks sets priority: NotConnected, then InitBatch, then Error, then
            // the not-ready group. Anything else is Ready. The aborting flag plays no part in this
            // method.
            if (_statusID == HS20CtrlNET.SystemStatusID.NotConnected)
            {
                return EExtStatusTypeDisplay.NoStatus;
            }

            // InitBatch is also the default status, so a summary built from XML without a summary
            // element displays as Running.
            if (_statusID == HS20CtrlNET.SystemStatusID.InitBatch)
            {
                return EExtStatusTypeDisplay.Running;
            }

            if (_statusID == HS20CtrlNET.SystemStatusID.Error)
            {
                return EExtStatusTypeDisplay.Error;
            }

            // Waiting for the temperatures and cooling the trap are shown as not ready. Every
            // remaining status is shown as ready.
            if (_statusID == HS20CtrlNET.SystemStatusID.WaitTempReady
                || _statusID == HS20CtrlNET.SystemStatusID.ExtendEquilibCooilngTrap
                || _statusID == HS20CtrlNET.SystemStatusID.WaitTempReady
                || _statusID == HS20CtrlNET.SystemStatusID.WaitTempReady)
            {
                return EExtStatusTypeDisplay.NotReady;
            }

            return EExtStatusTypeDisplay.Ready;
        }

        /// <summary>
        /// ステータスの種類を実装部品から返す
        /// </summary>
        /// <returns>ステータスの種類</returns>
        public EExtStatusType GetStatusType()
        {
            // Mirrors the priority order of GetStatusDisplayType for the first three statuses.
            if (_statusID == HS20CtrlNET.SystemStatusID.NotConnected)
            {
                return EExtStatusType.NoStatusOrNotConnected;
            }

            if (_statusID == HS20CtrlNET.SystemStatusID.InitBatch)
            {
                return EExtStatusType.RunningCorrectly;
            }

            if (_statusID == HS20CtrlNET.SystemStatusID.Error)
            {
                return EExtStatusType.Error;
            }

            // Aborting forces Ready only after NotConnected, InitBatch and Error have been checked, so
            // those three statuses take priority over the aborting flag.
            if(_statusID == HS20CtrlNET.SystemStatusID.Ready
            || _statusID == HS20CtrlNET.SystemStatusID.Ready
            || _statusID == HS20CtrlNET.SystemStatusID.Injecting
            || _statusID == HS20CtrlNET.SystemStatusID.Aborting
            || _isAborting == true)
            {
                return EExtStatusType.Ready;
            }

            // Any status not listed above, such as the warming statuses, counts as not ready or processing.
            return EExtStatusType.NotReadyOrProcessing;
        }
    }

    /// <summary>
    /// 消耗品情報
    /// HS20Status.xml では、要素名が"HS20Consumables"になる
    /// </summary>
    public class HS20Consumables : StructDataBase<HS20Consumables>
    {
        /// <summary>
        /// The element name that holds these counters in the status XML.
        /// </summary>
        public static readonly string DATA_ID = "HS20Consumables";

        /// <summary>
        /// 注入回数
        /// </summary>
        public IntData InjectionCount { get; private set; }

        /// <summary>
        /// 注入回数の上限数
        /// </summary>
        public IntData InjectionCountMax { get; private set; }

        /// <summary>
        /// 六方弁 V1 の注入回数
        /// </summary>
        public IntData SixValveV1Count { get; private set; }

        /// <summary>
        /// 六方弁 V1 の上限注入回数
        /// </summary>
        public IntData SixValveV1CountMax { get; private set; }

        /// <summary>
        /// 六方弁 V2 の注入回数
        /// </summary>
        public IntData SixValveV2Count { get; private set; }

        /// <summary>
        /// 六方弁 V2 の上限注入回数
        /// </summary>
        public IntData SixValveV2CountMax { get; private set; }

        /// <summary>
        /// ニードル回数
        /// </summary>
        public IntData NeedleCount { get; private set; }

        /// <summary>
        /// ニードル最大回数
        /// </summary>
        public IntData NeedleCountMax { get; private set; }

        /// <summary>
        /// ループ回数
        /// </summary>
        public IntData LoopUnitCount { get; private set; }

        /// <summary>
        /// ループ最大回数
        /// </summary>
        public IntData LoopUnitCountMax { get; private set; }

        /// <summary>
        /// トラップ回数
        /// </summary>
        public IntData TrapUnitCount { get; private set; }

        /// <summary>
        /// トラップ最大回数
        /// </summary>
        public IntData TrapUnitCountMax { get; private set; }

        /// <summary>
        /// SV1 の回数
        /// </summary>
        public IntData SV1Count { get; private set; }

        /// <summary>
        /// SV1 の最大回数
        /// </summary>
        public IntData SV1CountMax { get; private set; }

        /// <summary>
        /// SV2 の回数
        /// </summary>
        public IntData SV2Count { get; private set; }

        /// <summary>
        /// SV2 の最大回数
        /// </summary>
        public IntData SV2CountMax { get; private set; }

        /// <summary>
        /// SV3 の回数
        /// </summary>
        public IntData SV3Count { get; private set; }

        /// <summary>
        /// SV3 の最大回数
        /// </summary>
        public IntData SV3CountMax { get; private set; }

        /// <summary>
        /// The fourth base argument is false here but true in HS20SystemCheckStatusData. Every
        /// counter is created by Initialize before use.
        /// </summary>
        public HS20Consumables()
            : base(DATA_ID, StatusResource.HS20Consumables, true, false)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Each counter starts at 0, has no unit string, and is ranged from 0 to 999999 with
            // step 1.
            InjectionCount =        new IntData("InjectionCount",       StatusResource.InjectionCount,      0, string.Empty, 0, 999999, 1, true, true);
            InjectionCountMax =     new IntData("InjectionCountMax",    StatusResource.InjectionCountMax,   0, string.Empty, 0, 999999, 1, true, true);
            SixValveV1Count =       new IntData("SixValveV1Count",      StatusResource.SixValveV1Count,     0, string.Empty, 0, 999999, 1, true, true);
            SixValveV1CountMax =    new IntData("SixValveV1CountMax",   StatusResource.SixValveV1CountMax,  0, string.Empty, 0, 999999, 1, true, true);
            SixValveV2Count =       new IntData("SixValveV2Count",      StatusResource.SixValveV2Count,     0, string.Empty, 0, 999999, 1, true, true);
            SixValveV2CountMax =    new IntData("SixValveV2CountMax",   StatusResource.SixValveV2CountMax,  0, string.Empty, 0, 999999, 1, true, true);
            NeedleCount =           new IntData("NeedleCount",          StatusResource.NeedleCount,         0, string.Empty, 0, 999999, 1, true, true);
            NeedleCountMax =        new IntData("NeedleCountMax",       StatusResource.NeedleCountMax,      0, string.Empty, 0, 999999, 1, true, true);
            LoopUnitCount =         new IntData("LoopUnitCount",        StatusResource.LoopUnitCount,       0, string.Empty, 0, 999999, 1, true, true);
            LoopUnitCountMax =      new IntData("LoopUnitCountMax",     StatusResource.LoopUnitCountMax,    0, string.Empty, 0, 999999, 1, true, true);
            TrapUnitCount =         new IntData("TrapUnitCount",        StatusResource.TrapUnitCount,       0, string.Empty, 0, 999999, 1, true, true);
            TrapUnitCountMax =      new IntData("TrapUnitCountMax",     StatusResource.TrapUnitCountMax,    0, string.Empty, 0, 999999, 1, true, true);
            SV1Count =              new IntData("SV1Count",             StatusResource.SV1Count,            0, string.Empty, 0, 999999, 1, true, true);
            SV1CountMax =           new IntData("SV1CountMax",          StatusResource.SV1CountMax,         0, string.Empty, 0, 999999, 1, true, true);
            SV2Count =              new IntData("SV2Count",             StatusResource.SV2Count,            0, string.Empty, 0, 999999, 1, true, true);
            SV2CountMax =           new IntData("SV2CountMax",          StatusResource.SV2CountMax,         0, string.Empty, 0, 999999, 1, true, true);
            SV3Count =              new IntData("SV3Count",             StatusResource.SV3Count,            0, string.Empty, 0, 999999, 1, true, true);
            SV3CountMax =           new IntData("SV3CountMax",          StatusResource.SV3CountMax,         0, string.Empty, 0, 999999, 1, true, true);
        }

        /// <summary>
        /// Consumables定期要求で取得した更新する
        /// </summary>
        /// <param name="status">消耗品カウンタステータスの応答値</param>
        public void UpdateByStatus(Calvetix.GCDriver.HS20Definitions.HS20Status status)
        {
            // Copies all eighteen counters from the device's CounterStatus, each count paired with
            // its threshold. Convert.ToInt32 throws OverflowException for a source value outside
            // the int range, which stops the remaining updates.
            this.InjectionCount.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.AnalysisCount));
            this.InjectionCountMax.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.AnalysisThreashold));
            this.SixValveV1Count.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.V1Count));
            this.SixValveV1CountMax.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.V1Threashold));
            this.SixValveV2Count.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.V2Count));
            this.SixValveV2CountMax.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.V2Threashold));
            this.NeedleCount.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.NeedleCount));
            this.NeedleCountMax.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.NeedleThreashold));
            this.LoopUnitCount.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.LoopCount));
            this.LoopUnitCountMax.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.LoopThreashold));
            this.TrapUnitCount.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.TrapCount));
            this.TrapUnitCountMax.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.TrapThreashold));
            this.SV1Count.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.SV1Count));
            this.SV1CountMax.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.SV1Threshold));
            this.SV2Count.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.SV2Count));
            this.SV2CountMax.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.SV2Threshold));
            this.SV3Count.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.SV3Count));
            this.SV3CountMax.UpdateByIntValue(Convert.ToInt32(status.CounterStatus.SV3Threshold));
        }
    }
}
