/*
 * Holds one snapshot of the unit's status and is read from and written to XML under the
 * SysconStatus root. The snapshot covers integer status words, running and stop times, boolean
 * flags, and the system-check and auto-purge sub-objects. Every instance shares one static
 * StatusDataSerializer, created in the static constructor and returned by both Serializer and
 * GetSerializer. The default constructor creates only AutoPurgeMethod and AutoPurgeStatus and
 * leaves the other object members null. Clone runs the copy constructor, which copies the scalar
 * and string members, assigns ErrorDetail directly and clones the four sub-objects.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// ユニット状態データクラス
    /// </summary>
    [Serializable]
    [XmlRoot("SysconStatus")]
    public class StatusData : RCStatusDataBase, ISerializableData, ICloneable
    {
        /// <summary>保有するServializerへの参照.</summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary>このクラスを取扱うシリアライザを取得</summary>
        public static XmlSerializer Serializer
        {
            // Set once by the static constructor, which the runtime runs before this getter is
            // first used, so the getter yields the StatusDataSerializer instance.
            get{
                return _xmlSerializer;
            }
        }

        /// <summary>static Constructor</summary>
        static StatusData()
        {
            // Runs once before StatusData is first used, and nothing reassigns the field
            // afterwards, so every object and thread shares this one serializer.
            _xmlSerializer = new Calvetix.BELRARO.CBM20A.SystemController.Serializers.StatusData.StatusDataSerializer();
        }

        #region Property

        /// <summary>イベントイメージ</summary>
        public Int32 Event { get; set; }

        /// <summary>累積停止時間</summary>
        public Double StopTime { get; set; }

        /// <summary>累積動作時間</summary>
        public Double RunTime { get; set; }

        /// <summary>制御通信モード</summary>
        public Int32 SilStatus { get; set; }

        /// <summary>システム状態1</summary>
        public Int32 Status1 { get; set; }

        /// <summary>システム状態2</summary>
        public Int32 Status2 { get; set; }

        /// <summary>システム状態3</summary>
        public Int32 Status3 { get; set; }

        /// <summary>システム状態4</summary>
        public Int32 Status4 { get; set; }

        /// <summary>システム状態5</summary>
        public Int32 Status5 { get; set; }

        /// <summary>システム状態6</summary>
        public Int32 Status6 { get; set; }

        /// <summary>エラー状態</summary>
        public Int32 ErrorStatus { get; set; }

        /// <summary>待機中状態</summary>
        public Int32 NotReadyStatus { get; set; }

        /// <summary>Busy状態 : true / false</summary>
        public Boolean IsBusy { get; set; }

        /// <summary>Ready状態 : true / false</summary>
        public Boolean IsReady { get; set; }

        /// <summary>エラー状態 : true / false</summary>
        public Boolean IsError { get; set; }

        /// <summary>キーロック状態 : true / false</summary>
        public Boolean KeyLock { get; set; }

        /// <summary>Activate状態 : true / false</summary>
        public Boolean Activate { get; set; }

        /// <summary>RunPump状態 : true / false</summary>
        public Boolean PumpOn { get; set; }

        /// <summary>恒温槽ON状態 : true / false</summary>
        public Boolean OvenOn { get; set; }
        #region InlinePurge
        /// <summary>システムチェック実行状態</summary>
        public EnumSystemCheckState SystemCheckRunState { get; set; }

        /// <summary>システムチェックタイムテーブル情報 : Xmlシリアライズ対応</summary>
        public SystemCheckTimeTable SystemCheckTimeTable { get; set; }

        /// <summary>システムチェック進捗状況情報 : Xmlシリアライズ対応</summary>
        public SystemCheckProgress SystemCheckProgress { get; set; }

        /// <summary>システムチェック最終結果情報</summary>
        public String SystemCheckLastResult { get; set; }

        /// <summary>システムチェック最終実行日時情報</summary>
        public String SystemCheckLastDateChecked { get; set; }

        /// <summary>オートパージ実行状態情報</summary>
        public EnumAutoPurgeRunState AutoPurgeRunState { get; set; }

        /// <summary>オートパージメソッド情報 : Xmlシリアライズ対応</summary>
        public AutoPurgeMethodData AutoPurgeMethod { get; set; }

        /// <summary>オートパージ進捗状況情報 : Xmlシリアライズ対応</summary>
        public AutoPurgeStatusData AutoPurgeStatus { get; set; }

        /// <summary>失敗履歴情報</summary>
        public ErrorDetailData ErrorDetail { get; set; }
        #endregion InlinePurge
        #endregion Property

        #region Method

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusData()
        {
            #region InlinePurge
            // The copy constructor clones these two without a null check, so Clone needs them
            // non-null in the source. SystemCheckTimeTable, SystemCheckProgress and ErrorDetail
            // start out null.
            this.AutoPurgeMethod = new AutoPurgeMethodData();
            this.AutoPurgeStatus = new AutoPurgeStatusData();
            #endregion InlinePurge
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="obj">コピー対象</param>
        protected StatusData(StatusData obj)
        {
            // SilStatus, IsBusy, IsReady, IsError, KeyLock, SystemCheckLastResult,
            // SystemCheckLastDateChecked and ErrorDetail are copied as well.
            this.Event = obj.Event;
            // These are value types and strings, so assignment copies the number or shares an
            // immutable string, and later changes to the source do not reach the copy.
            this.StopTime = obj.StopTime;
            this.RunTime = obj.RunTime;
            this.SilStatus = obj.SilStatus;
            this.IsBusy = obj.IsBusy;
            this.IsReady = obj.IsReady;
            this.IsError = obj.IsError;
            this.KeyLock = obj.KeyLock;
            this.SystemCheckLastResult = obj.SystemCheckLastResult;
            this.SystemCheckLastDateChecked = obj.SystemCheckLastDateChecked;
            // ErrorDetail is assigned directly rather than cloned like the four sub-objects below;
            // if ErrorDetailData is a class, the copy and the source then refer to the same
            // instance.
            this.ErrorDetail = obj.ErrorDetail;
            this.Status1 = obj.Status1;
            this.Status2 = obj.Status2;
            this.Status3 = obj.Status3;
            this.Status4 = obj.Status4;
            this.Status5 = obj.Status5;
            this.Status6 = obj.Status6;
            this.ErrorStatus = obj.ErrorStatus;
            this.NotReadyStatus = obj.NotReadyStatus;
            this.Activate = obj.Activate;
            this.PumpOn = obj.PumpOn;
            this.OvenOn = obj.OvenOn;
            #region InlinePurge
            // An enum, so plain assignment gives the copy its own value.
            this.SystemCheckRunState = obj.SystemCheckRunState;

            // Null system-check members, as the default constructor leaves them, stay null in the
            // copy.
            this.SystemCheckTimeTable = obj.SystemCheckTimeTable == null ? null : (SystemCheckTimeTable)obj.SystemCheckTimeTable.Clone();

            // Clone returns Object, hence the cast back to SystemCheckProgress.
            this.SystemCheckProgress = obj.SystemCheckProgress == null ? null : (SystemCheckProgress)obj.SystemCheckProgress.Clone();

            this.AutoPurgeRunState = obj.AutoPurgeRunState;

            // Cloned without a null check, relying on the default constructor having created it;
            // if the source's AutoPurgeMethod is null, this line throws NullReferenceException.
            this.AutoPurgeMethod = (AutoPurgeMethodData)obj.AutoPurgeMethod.Clone();

            // Same rule as AutoPurgeMethod: the source's AutoPurgeStatus must be non-null.
            this.AutoPurgeStatus = (AutoPurgeStatusData)obj.AutoPurgeStatus.Clone();
            #endregion
        }

        /// <summary>このクラスに該当するSerializerへの参照を取得</summary>
        /// <returns>このクラスに該当するSerializer</returns>
        public XmlSerializer GetSerializer()
        {
            // Returns the shared static instance, the same one the Serializer property gives.
            return _xmlSerializer;
        }

        /// <summary>Cloneを作成し返却する</summary>
        /// <returns>作成したCopyオブジェクト</returns>
        public Object Clone()
        {
            // Goes through the copy constructor, so every field is copied and null system-check
            // members stay null.
            return new StatusData(this);
        }


        #endregion Method
    }
}
