/*
 * Builds one ready-check record for a DetAPC module. The base record gets the ID "DetAPC{n}Ready"
 * and a resource label, and it is marked available only when a detector config is given and that
 * config reports the module as available. Six gas-readiness flags (makeup, H2, air, discharge,
 * ECD, reference) are then created as BoolData members. Each flag's ID joins the property name
 * read from a lambda with the module number, and each label is formatted with the detector's name.
 * CreateChanged passes the same module number and config to the base helper along with the new
 * value.
 */
using System;
using System.Linq.Expressions;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Detectorクラス成立性チェックに加えるDetAPCモジュールのデータを扱うクラス
    /// </summary>
    public class ReadyCheckDetAPCModule : StructDataBase<ReadyCheckDetAPCModule>
    {
        /// <summary>
        /// With detAPCNo 2 this gives "DetAPC2Ready"; the same number also fills the resource
        /// display name in the constructor.
        /// </summary>
        private const string DATA_ID_FORMAT = "DetAPC{0}Ready";

        /// <summary>
        /// Filled with a property name and then the module number, with no separator: when the name
        /// read is "H2" and the module is 2, the ID is "H22Ready".
        /// </summary>
        private const string MEMBER_ID_FORMAT = "{0}{1}Ready";

        /// <summary>
        /// Module number from the constructor; it goes into every member ID and is passed again by
        /// CreateChanged.
        /// </summary>
        private int _detAPCNo;
        /// <summary>
        /// Numeric value of the config's port enum, or 0 when no config is given.
        /// </summary>
        private int _detNo;

        /// <summary>
        /// May be null; every read of it in this class checks for null first and falls back to
        /// empty or false.
        /// </summary>
        private DetModuleConfig _detConfig;

        #region Property

        /// <summary>
        /// Makeup Gas
        /// </summary>
        public BoolData Makeup
        {
            // Set only in Initialize, like the other five flags, so it is null until the
            // constructor has finished.
            get;private set;
        }

        /// <summary>
        /// H2 Gas
        /// </summary>
        public BoolData H2
        {
            get;private set;
        }

        /// <summary>
        /// Air Gas
        /// </summary>
        public BoolData Air
        {
            get;private set;
        }

        /// <summary>
        /// Discharge Gas
        /// </summary>
        public BoolData Discharge
        {
            get;private set;
        }

        /// <summary>
        /// ECD Gas
        /// </summary>
        public BoolData ECD
        {
            get;private set;
        }

        /// <summary>
        /// Ref Gas
        /// </summary>
        public BoolData Ref
        {
            get;private set;
        }
 
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="detAPCNo">DetAPCのモジュール番号</param>
        /// <param name="detConfig">Det詳細Config</param>
        public ReadyCheckDetAPCModule(int detAPCNo, DetModuleConfig detConfig)
            : base(string.Format(DATA_ID_FORMAT, detAPCNo),
                   string.Format(MethodResource.ReadyCheckDetAPCFormat, detAPCNo),
                   (detConfig != null) ? detConfig.IsAvailableModule() : false, 
                   false)
        {
            // These assignments run after the base constructor, which has already received the ID,
            // label and availability computed from the arguments.
            _detAPCNo = detAPCNo;
            _detNo = (detConfig != null) ? (int)detConfig.Port.GetEnumValue() : 0;
            _detConfig = detConfig;
            // Called last because it needs _detAPCNo for the IDs and _detConfig for the detector
            // name and gas flags.
            Initialize();
        }

        /// <summary>
        /// 値を入れ替えたオブジェクトを生成して返す
        /// </summary>
        /// <param name="value">新しく入れたい値</param>
        /// <returns>データ値が入れ替わったオブジェクト</returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The two values are listed in the same order as the constructor's parameters,
            // detAPCNo then detConfig; keep them in step if the constructor changes.
            object[] parameter = new object[]{ _detAPCNo, _detConfig };
            return this.CreateChangedWithParams(value,parameter);
        }

        /// <summary>
        /// メンバID名の作成
        /// </summary>
        /// <param name="expression">変数プロパティ</param>
        /// <returns>任意のフォーマットで出力されたメンバID名</returns>
        private string CreateID<T>(Expression<Func<T>> expression)
        {
            // The lambda passed in refers to the property, and PropertyNameGetter reads the name
            // from that expression.
            var automatic = new PropertyNameGetter();

            string propertyName = automatic.GetName<T>(expression);

            return string.Format(MEMBER_ID_FORMAT,
                                 propertyName,
                                 _detAPCNo);
        }

        /// <summary>
        /// 初期化メソッド
        /// </summary>
        private void Initialize()
        {
            // 設置状況
            string detName = (_detConfig != null) ? ((StringData)_detConfig.Name).GetStringValue() : string.Empty;
            // Without a config the detector name is empty and every gas flag is false; with a
            // config each flag comes from the matching query. A flag is also forced to false
            // whenever the record itself is not available.
            bool hasMakeup = (_detConfig != null) ? _detConfig.HasMakeupGas() : false;
            bool hasH2 = (_detConfig != null) ? _detConfig.HasH2() : false;
            bool hasAir = (_detConfig != null) ? _detConfig.HasAir() : false;
            bool hasDischarge = (_detConfig != null) ? _detConfig.HasDischargeGas() : false;
            bool hasECD = (_detConfig != null) ? _detConfig.HasECDGas() : false;
            bool hasRef = (_detConfig != null) ? _detConfig.HasRefGas() : false;

            // Makeup Gas
            Makeup = new BoolData(
                                this.CreateID(() => Makeup),
                                string.Format(MethodResource.ReadyCheck_MakeupFormat, detName),
                                true,
                                (this.IsAvailable() == false) ? false : hasMakeup,
                                false,
                                MethodResource.BoolExecution_DisplayTrue,
                                MethodResource.BoolExecution_DisplayFalse
                                );

            // H2 Gas
            H2 = new BoolData(
                                this.CreateID(() => H2),
                                string.Format(MethodResource.ReadyCheck_H2Format, detName),
                                true,
                                (this.IsAvailable() == false) ? false : hasH2,
                                false,
                                MethodResource.BoolExecution_DisplayTrue,
                                MethodResource.BoolExecution_DisplayFalse
                                );

            // Air Gas
            Air = new BoolData(
                                this.CreateID(() => Air),
                                string.Format(MethodResource.ReadyCheck_AirFormat, detName),
                                true,
                                (this.IsAvailable() == false) ? false : hasAir,
                                false,
                                MethodResource.BoolExecution_DisplayTrue,
                                MethodResource.BoolExecution_DisplayFalse
                                );

            // Discharge Gas
            Discharge = new BoolData(
                                this.CreateID(() => Discharge),
                                string.Format(MethodResource.ReadyCheck_DischargeFormat, detName),
                                true,
                                (this.IsAvailable() == false) ? false : hasDischarge,
                                false,
                                MethodResource.BoolExecution_DisplayTrue,
                                MethodResource.BoolExecution_DisplayFalse
                                );

            // ECD Gas
            ECD = new BoolData(
                                this.CreateID(() => ECD),
                                string.Format(MethodResource.ReadyCheck_ECDFormat, detName),
                                true,
                                (this.IsAvailable() == false) ? false : hasECD,
                                false,
                                MethodResource.BoolExecution_DisplayTrue,
                                MethodResource.BoolExecution_DisplayFalse
                                );

            // Ref Gas
            Ref = new BoolData(
                                this.CreateID(() => Ref),
                                string.Format(MethodResource.ReadyCheck_RefFormat, detName),
                                true,
                                (this.IsAvailable() == false) ? false : hasRef,
                                false,
                                MethodResource.BoolExecution_DisplayTrue,
                                MethodResource.BoolExecution_DisplayFalse
            );
        }
    }
}
