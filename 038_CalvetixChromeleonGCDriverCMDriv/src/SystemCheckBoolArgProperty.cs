/*
 * Binds a Chromeleon integer property to a boolean start argument of the system check, found by
 * the identifier's interface ID and a key. Initialize stores the system-check manager and copies
 * the current argument into the property. After that, each set event writes the new value onto the
 * property and pushes it back as the argument. Set events before Initialize are ignored, and
 * preflight set events outside manual mode log an error.
 */
using System;
using Dionex.Chromeleon.Symbols;

using DriverLogger = Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.DriverLogger;
using EAuditLevel = Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.EAuditLevel;
using KeyValueBool = Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueBool;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>システムチェック起動引数ブール用プロパティ
    /// </summary>
    public class SystemCheckBoolArgProperty : ICMProperty, ICMSymbolSystemCheck
    {
        /// <summary>ロガー
        /// </summary>
        private Calvetix.ChromeleonGCDriver.DriverEngine.ILoggingAndSystemAudit _logger;            

        /// <summary>システムチェック管理部
        /// </summary>
        private DriverEngine.CMSystemCheck _systemCheck;

        /// <summary>引数キー
        /// </summary>
        private string _ucKeyValueID;

        /// <summary>識別子
        /// </summary>
        private readonly CMPropertyId _id;

        /// <summary>CMプロパティ本体
        /// </summary>
        private readonly IIntProperty _property;


        /// <summary>コンストラクタ
        /// </summary>
        public SystemCheckBoolArgProperty( CMPropertyId id, IIntProperty ddkProperty, string ucKeyValueID, Calvetix.ChromeleonGCDriver.DriverEngine.ILoggingAndSystemAudit logger )
        {
            this._id = id;
            this._property = ddkProperty;
            this._ucKeyValueID = ucKeyValueID;
            this._logger = logger;

            // Both handlers are attached at construction, so events can arrive before Initialize;
            // the set handler guards against that.
            this._property.OnPreflightSetProperty += _property_OnPreflightSetProperty;
            this._property.OnSetProperty += this._property_OnSetProperty;
        }

        /// <summary> プロパティ更新
        /// </summary>
        /// <param name="args">変更更関連情報</param>
        private void _property_OnSetProperty( SetPropertyEventArgs args )
        {
            if( this.IsInitialized() == false ){
                return;
            }
            
            // The argument is fetched anew on each set. If it is missing or is not a boolean key
            // value, the handler ends before the property is changed.
            var newArg = this._systemCheck.GetStartArg( this._id.UCIfID, this._ucKeyValueID ) as KeyValueBool;

            if( newArg == null ){
                return;
            }

            var updater = new PropertyOnlyUpdater( args );
            updater.Update();

            // The property's nullable integer is read after the update: null gives false, 0 gives
            // false, and any other value such as 1 gives true.
            newArg.Value = (this._property.Value == null)
                        ? false
                        : Convert.ToBoolean( this._property.Value.Value );
                                     
            // Sends the modified argument object back so the system check holds the new value.
            this._systemCheck.UpdateStartArg( this._id.UCIfID, newArg );
        }

        /// <summary>Manual以外の操作を拒否する
        /// </summary>
        /// <param name="args">変更更関連情報</param>
        private void _property_OnPreflightSetProperty( SetPropertyEventArgs args )
        {            
            // Only non-manual run contexts are reported, with the property name filled into the
            // message.
            if( args.RunContext.IsManual == false ){
                this._logger.Execute( EAuditLevel.Error,
                                      string.Format( Messages.ERROR_ManualDuringRunExecution,
                                                     args.Property.Name ) );
            }
        }

        /// <summary>再更新要否
        /// </summary>
        /// <returns>常にfalse</returns>
        public bool NeedMonitoring()
        {
            // Returning false keeps this property out of periodic refresh.
            return false;
        }

        /// <summary>再更新
        /// </summary>
        public void Update()
        {
            // プロパティの更新はSetされた時だけ。
            // 引数はUIから反映されたものを監視している物のため、
            // 定時更新では不要。
        }

        /// <summary>識別子参照
        /// </summary>
        public CMPropertyId ID
        {
            get{ return this._id; }
        }

        /// <summary>CM用プロパティ参照
        /// </summary>
        public ISymbol Symbol
        {
            get{ return this._property; }
        }

        /// <summary>システムチェック用デバイスの取得
        /// </summary>
        /// <param name="systemCheck">システムチェック用デバイス管理部</param>
        public void Initialize( DriverEngine.CMSystemCheck systemCheck )
        {
            this._systemCheck = systemCheck;            
            
            var fromArg = this._systemCheck.GetStartArg( this._id.UCIfID,
                                                         this._ucKeyValueID ) as KeyValueBool;
            
            if( fromArg == null ){
                return;
            }

            // True is stored as 1 and false as 0, the reverse of the conversion in the set
            // handler.
            this._property.Update( Convert.ToInt32( fromArg.Value ) );
        }

        /// <summary>システムチェック用デバイス管理部の初期化有無
        /// </summary>
        /// <returns>初期化済みならtrue</returns>
        public bool IsInitialized()
        {
            // Initialized means only that a system-check manager has been stored; the argument
            // itself need not exist.
            return (this._systemCheck != null);
        }
    }
}
