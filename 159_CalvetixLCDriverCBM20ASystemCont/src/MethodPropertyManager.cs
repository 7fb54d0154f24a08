/*
 * Describes, reads and writes the method-category properties of MethodData, extending the generic
 * property manager with resources that depend on the model and the installed hardware, plus a
 * time-program property. LoadPropertyDescriptionSimpleType chooses which description resources to
 * load from Model and the installed-device flags, so those must be set before it runs.
 * LoadPropertyDescriptionComplexType rebuilds the time-program handler and stores its description
 * in _descDictEx. That extra dictionary is consulted by GetDescription, GetDescriptions,
 * CheckResource and CheckSetValue alongside the base tables. GetValue, SetValue and CheckSetValue
 * route time-program IDs to the handler and send every other ID to the base class.
 */
#region Using

using System.Collections.Generic;
using System.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.SystemController.Resources;
using Calvetix.LCDriver.CBM20A.SystemController.ValDat;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

#endregion

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// メソッドのカテゴリーで共通のプロパティに関する処理を行います。
    /// </summary>
    public class MethodPropertyManager : UCPropertiyManager<MethodData>
    {
        /// <summary>接続デバイスの機種</summary>
        private EnumSysconType _model = EnumSysconType.CBM20A;
      
        /// <summary>送液モード</summary>
        private EnumSolventDeliveryMode _pumpOperationMode = EnumSolventDeliveryMode.ISO;

        /// <summary>搭載デバイス情報</summary>
        private ConfigData.DeviceInfo _installedDevice = new ConfigData.DeviceInfo();
      
        /// <summary>NamedStringsに加えステムコン独自pキー/プロパティの辞書</summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx;

        /// <summary>
        /// The handler is built from the model and the pump A flag. The constructor builds one from
        /// the field defaults, and LoadPropertyDescriptionComplexType replaces it with one built
        /// from the current values. GetValue, SetValue and CheckSetValue all use whichever handler
        /// is current.
        /// </summary>
        private ITimeProgramHandler _timeProgramHandler;

        #region 初期化

        /// <summary>
        /// 初期化処理
        /// </summary>
        public MethodPropertyManager()
        {
            // At construction Model is still CBM20A and InstalledDevice is a new DeviceInfo, so
            // this handler reflects the defaults only. Until the complex descriptions are loaded,
            // it is the handler the routing methods use.
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            _timeProgramHandler = builder.CreateSysconTimeProgramDataHandler( _model, _installedDevice.PumpA_Installed );

            // Starts empty and is filled by LoadPropertyDescriptionComplexType, so until then
            // GetDescription and CheckResource fall through to the base class.
            _descDictEx = new Dictionary<string, IUCKeyIdentification>();
        }

        #endregion // 初期化

        #region 抽象メソッドの実装

        /// <summary>
        /// プロパティの単純型とプロパティIDリソースを読み込みます。
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {

            // Each manager stays null unless the model and the installed-device flags call for it,
            // and the null checks at the end then skip it. The flags are read here, so Model,
            // InstalledDevice, IsSamplerInjectionTypeDirect and IsIntalledOven must be set before
            // this runs.
            ResourceManager namedStringsResourceManager = NamedStrings.ResourceManager;
            ResourceManager methodsResourceManager = null;
            ResourceManager autoPurgeExecutes_MethodResourceManager = null;
            ResourceManager autoPurgeAResourceManager = null;
            ResourceManager autoPurgeBResourceManager = null;
            ResourceManager autoPurgeCResourceManager = null;
            ResourceManager autoPurgeDResourceManager = null;
            ResourceManager autoPurgePumpsResourceManager = null;
            ResourceManager autoPurgeWarmupsResourceManager = null;
            ResourceManager autoPurgeOvens_MethodResourceManager = null;


            // A Model value other than CBM20A or CBM20Alite leaves methodsResourceManager null, so
            // no model-specific method descriptions are loaded.
            switch( Model )
            {
                case EnumSysconType.CBM20A:
                    methodsResourceManager = CBM20A_Method.ResourceManager;
                    break;
                case EnumSysconType.CBM20Alite:
                    methodsResourceManager = CBM20Alite_Method.ResourceManager;
                    break;
            }


            //サンプラーまたは示差検出器が有効な場合にだけリソースを追加する
            if( true == IsIntalledSampler ||
                true == IsInstalledRID )
            {
                //送液量のリソース
                autoPurgeExecutes_MethodResourceManager = AutoPurgeExecute_Method.ResourceManager;
                // This whole block requires a sampler or a RID. The per-pump resources
                // additionally need a direct-injection sampler or a RID. For example, with a
                // sampler that is not direct injection, pumps A and B and no RID, only the execute
                // resource, the pump resource and (if an oven is fitted) the oven resource load.
                if ( IsSamplerInjectionTypeDirect || IsInstalledRID )
                { //サンプラーが直接注入タイプ、またはRIDのリソースを追加
                    if ( IsInstalledPumpA )
                    {
                        autoPurgeAResourceManager = AutoPurgeA_Method.ResourceManager;
                    }
                    if ( IsInstalledPumpB )
                    {
                        autoPurgeBResourceManager = AutoPurgeB_Method.ResourceManager;
                    }
                    if ( IsInstalledPumpC )
                    {
                        autoPurgeCResourceManager = AutoPurgeC_Method.ResourceManager;
                    }
                    if ( IsInstalledPumpD )
                    {
                        autoPurgeDResourceManager = AutoPurgeD_Method.ResourceManager;
                    }
                    // The warmup resource needs at least one of pumps A to D, and it is also
                    // limited to the direct-injection or RID case.
                    if ( IsInstalledPumpA || IsInstalledPumpB || IsInstalledPumpC || IsInstalledPumpD )
                    {
                        autoPurgeWarmupsResourceManager  = AutoPurgeWarmup_Method.ResourceManager;
                    }
                }
                //ポンプのみ装着の場合
                if( true == IsInstalledPumpA ||
                    true == IsInstalledPumpB ||
                    true == IsInstalledPumpC ||
                    true == IsInstalledPumpD )
                {
                    // The pump purge resource loads for any installed pump whenever a sampler or
                    // RID is present, regardless of injection type.
                    autoPurgePumpsResourceManager  = AutoPurgePump_Method.ResourceManager;
                }

                // The oven purge descriptions also require the sampler-or-RID condition, so an
                // oven on its own loads nothing extra.
                if( true == IsIntalledOven )
                {
                    autoPurgeOvens_MethodResourceManager = AutoPurgeOven_Method.ResourceManager;

                }

            }

            // Named strings load first, followed by descriptions in a fixed order: model method,
            // execute, warmup, pumps A to D, pump, oven.
            base.LoadNamedStrings( namedStringsResourceManager );
            if( methodsResourceManager != null )
            {
                base.LoadDescriptions( methodsResourceManager );
            }

            if( autoPurgeExecutes_MethodResourceManager != null )
            {
                base.LoadDescriptions( autoPurgeExecutes_MethodResourceManager );
            }
            if ( autoPurgeWarmupsResourceManager != null )
            {
                base.LoadDescriptions( autoPurgeWarmupsResourceManager );
            }

            if( autoPurgeAResourceManager != null )
            {
                base.LoadDescriptions( autoPurgeAResourceManager );
            }
            if( autoPurgeBResourceManager != null )
            {
                base.LoadDescriptions( autoPurgeBResourceManager );
            }          
            if( autoPurgeCResourceManager != null )
            {
                base.LoadDescriptions( autoPurgeCResourceManager );
            }  
            if( autoPurgeDResourceManager != null )
            {
                base.LoadDescriptions( autoPurgeDResourceManager );
            }  
            

            if( autoPurgePumpsResourceManager != null )
            {
                base.LoadDescriptions( autoPurgePumpsResourceManager );
            }
            if( autoPurgeOvens_MethodResourceManager != null )
            {
                base.LoadDescriptions( autoPurgeOvens_MethodResourceManager );
            }
        }

        /// <summary>
        /// プロパティの複合型プロパティIDリソースを読み込みます。
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Cleared first so that a repeated load does not keep the time-program entry from an
            // earlier handler.
            _descDictEx.Clear();

            //標準のリソース
            ResourceManager methodComplexRm = SysconMethod_Complex.ResourceManager;
            // Standard complex descriptions go to the base class; only the time-program
            // description is kept in _descDictEx.
            base.LoadComplexTypeDescriptions( methodComplexRm );

            //タイムプログラム用のリソース
            ITimeProgramHandlerBuilder builder = TimeProgramHandler.GetBuilder();
            // Rebuilt here with the current Model and pump A flag, replacing the handler made in
            // the constructor, so time-program handling follows settings made after construction.
            _timeProgramHandler = builder.CreateSysconTimeProgramDataHandler(_model, _installedDevice.PumpA_Installed);
            IUCKeyIdentification timePropramDesc = _timeProgramHandler.CreateTimePropramDescription();
            // Stored under its own ID; a second entry with the same ID overwrites it, so the
            // dictionary holds a single time-program description.
            _descDictEx[timePropramDesc.ID] = timePropramDesc;
        }

        /// <summary>
        /// デフォルト値を設定します。
        /// </summary>
        /// <param name="dst">デフォルト値を設定するデータ。</param>
        public override void SetDefaultPropertyValue( MethodData dst )
        {
            // Base defaults are applied first and then Model is stamped from this manager, so a
            // defaulted MethodData carries the manager's current model.
            base.SetDefaultPropertyValue( dst );

            //-----カテゴリ「メソッド」に属するプロパティのデフォルト値を設定-----
            dst.Model = this.Model;
        }

        /// <summary>
        /// プロパティを設定します。
        /// 若いインデックスを優先して有効なプロパティ(デバイスに装着されているプロパティ)を設定します。
        /// </summary>
        /// <param name="dst">設定を行うデータ</param>
        /// <param name="src">設定を行うプロパティ値</param>
        public override void SetPropertyValue( MethodData dst, MethodData src )
        {
            // The base handles the common properties, and TimeProgram is then assigned directly
            // from src rather than through the base copy.
            base.SetPropertyValue( dst, src ); //共通部処理

            //複雑なため個別処理
            dst.TimeProgram = src.TimeProgram;
        }
      
        /// <summary>
        /// プロパティIDの説明情報取得
        /// </summary>
        /// <param name="id">IDリソース</param>
        /// <returns>取得結果</returns>
        public override IUCKeyIdentification GetDescription( string id )
        {
            // Null or empty IDs return null before the dictionary lookup, which would throw
            // ArgumentNullException for a null key.
            if ( string.IsNullOrEmpty( id ) )
            {
                return null;
            }

            IUCKeyIdentification desc;
            // The extra dictionary is checked before the base tables, so an entry here takes
            // precedence over a base description with the same ID.
            if ( _descDictEx.TryGetValue( id, out desc ) )
            {
                return desc;
            }
            return base.GetDescription( id );
        }

        /// <summary>
        /// カテゴリに属する説明情報の取得
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <returns>取得結果</returns>
        public override IUCKeyIdentification[] GetDescriptions( string category )
        {
            // The category is passed only to the base. Every entry of _descDictEx is appended
            // after the base entries, whatever the category: with 5 base descriptions and one
            // time-program entry, the result has 6 elements and the time program comes last.
            IUCKeyIdentification[] descArray = base.GetDescriptions( category );
            IUCKeyIdentification[] descExArray = new IUCKeyIdentification[_descDictEx.Count];
            int i = 0;
            foreach ( KeyValuePair<string, IUCKeyIdentification> pair in _descDictEx )
            {
                descExArray[i] = pair.Value;
                i++;
            }

            //上記配列を結合
            IUCKeyIdentification[] descs = new IUCKeyIdentification[descArray.Length + descExArray.Length];
            // Copies the base entries to indexes 0 to n-1 and the extras from index n onward,
            // where n is descArray.Length.
            descArray.CopyTo( descs, 0 );
            descExArray.CopyTo( descs, descArray.Length );

            return descs;
        }

        /// <summary>
        /// プロパティIDで指定したプロパティの現在値を取得します。
        /// </summary>
        /// <param name="src">プロパティ値を取得する対象</param>
        /// <param name="ID">プロパティのID</param>
        /// <param name="value">プロパティ値</param>
        /// <returns>Resource Resultの値を返す</returns>
        public override IUCResourceResult GetValue( MethodData src, string ID, out IUCKeyValue value )
        {
            //プラグラムタイム判定
            if ( _timeProgramHandler.IsTimeProgramProperty(ID) )
            {
                // The handler turns the stored list into a key-value. A null result is reported as
                // Unavailable, and value then stays null.
                value = _timeProgramHandler.GetTimeProgramValue( src.TimeProgram );
                if(value == null)
                {
                    return UCResourceResult.Unavailable;
                }
                return UCResourceResult.OK;                           
            }

            //それ以外
            return base.GetValue( src, ID, out value );                  
        }

        /// <summary>
        /// プロパティ値を設定します。
        /// 有効なプロパティのみ設定を行います。
        /// </summary>
        /// <param name="value">プロパティ値</param>
        /// <returns>Resource Resultの値を返す</returns>
        public override IUCResourceResult SetValue( MethodData dst, IUCKeyValue value )
        {            
            //プラグラムタイム判定
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID) )
            {
                EResourceResult r;
                // The handler parses the incoming value into a list and reports its verdict
                // through r.
                List<TimeProgramData> timeProgramList = _timeProgramHandler.CreateTimeProgram(value, out r);
                // A non-null list replaces dst.TimeProgram and raises the change notification for
                // the time-program ID. A null list leaves dst unchanged and sends no notification.
                // In both cases the returned result is built from the handler's r.
                if ( timeProgramList != null ) 
                {
                    dst.TimeProgram = timeProgramList;
                    base.NotifyPropertyChanged( dst, value.ID );
                }
                return UCResourceResult.Create( r );
            }

            //それ以外
            return base.SetValue( dst, value );
        }

        /// <summary>
        /// プロパティ値の設定可否チェック
        /// </summary>
        /// <param name="value">プロパティ値</param>
        /// <retruns>Resource Result値</retruns>
        public override IUCResourceResult CheckSetValue( MethodData dst, IUCKeyValue value )
        {
            //プラグラムタイム判定
            if ( _timeProgramHandler.IsTimeProgramProperty( value.ID ) )
            {
                // The list is built only to obtain r and is then discarded, so checking never
                // changes dst. The check is as strict as SetValue because both go through
                // CreateTimeProgram.
                EResourceResult r;
                _timeProgramHandler.CreateTimeProgram( value, out r );
                return UCResourceResult.Create( r );
            }

            //複合型プロパティはkey_mapで処理しないため
            if( _descDictEx.ContainsKey( value.ID) )
            {
                // IDs held in _descDictEx are checked against their stored description, because
                // the base class has no entry for them.
                return UCPropertyDescription.CheckSetValue(_descDictEx[value.ID], value);
            }
            
            //それ以外
            return base.CheckSetValue( dst, value );
        }

        /// <summary>
        /// リソースの存在チェック
        /// </summary>
        /// <param name="id">リソースID</param>
        /// <returns>有無(OKは有)</returns>
        public override IUCResourceResult CheckResource( string id )
        {
            //複雑型プロパティの存在チェック
            if  ( _descDictEx.ContainsKey( id ) )
            {
                // Extra IDs are reported as present before the base lookup is tried.
                return UCResourceResult.OK;                  
            }

            return base.CheckResource( id );
        }

        #endregion // 抽象メソッドの実装

        #region プロパティ

        /// <summary>
        /// 接続デバイスの機種の取得設定
        /// </summary>
        public EnumSysconType Model
        {
            // The setter only assigns the field; the new model takes effect at the next
            // description load and handler rebuild.
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// 送液モードの取得設定
        /// </summary>
        public EnumSolventDeliveryMode PumpOperationMode
        {
            get { return _pumpOperationMode; }
            set { _pumpOperationMode = value; }
        }

        /// <summary>
        /// バージョン情報によるデバイスの有無情報の取得設定
        /// </summary>
        public ConfigData.DeviceInfo InstalledDevice
        {
            // Replacing the DeviceInfo changes the flags that the private installed-device
            // properties read, and it takes effect on the next description load.
            get { return _installedDevice; }
            set { _installedDevice = value; }
        }

        /// <summary>
        /// サンプラーが直接注入タイプかどうかを取得または設定
        /// </summary>
        public bool IsSamplerInjectionTypeDirect
        {
            get;
            set;
        }

        /// <summary>
        /// オーブンが搭載されているかどうかを取得または設定
        /// </summary>
        public bool IsIntalledOven
        {
            get;
            set;
        }

        /// <summary>
        /// サンプラーの有無情報の取得
        /// </summary>
        private bool IsIntalledSampler
        {
            get { return _installedDevice.Sampler_Installed; }
        }

        /// <summary>
        /// ポンプAの有無情報の取得
        /// </summary>
        private bool IsInstalledPumpA
        {
            get { return _installedDevice.PumpA_Installed; }
        }
        /// <summary>
        /// ポンプBの有無情報の取得
        /// </summary>
        private bool IsInstalledPumpB
        {
            get { return _installedDevice.PumpB_Installed; }
        }

        /// <summary>
        /// ポンプCの有無情報の取得
        /// </summary>
        private bool IsInstalledPumpC
        {
            get { return _installedDevice.PumpC_Installed; }
        }

        /// <summary>
        /// ポンプDの有無情報の取得
        /// </summary>
        private bool IsInstalledPumpD
        {
            get { return _installedDevice.PumpD_Installed; }
        }

        /// <summary>
        /// 示差屈折容器情報の取得
        /// </summary>
        private bool IsInstalledRID
        {
            // A RID counts as installed when either RID A or RID B is.
            get { return ( _installedDevice.RidA_Installed || _installedDevice.RidB_Installed ); }
        }
        #endregion // プロパティ
    }
}
