/*
 * Hosts a configured generic method UI inside a Chromeleon DDK instrument method editor page and
 * keeps the two in step. The constructor builds the logger and the UI from the configuration, and
 * Initialize wires the DDK events and creates the DDKPGMEditor and page reference that the later
 * handlers use. Entering the device view converts the script's property values to method XML and
 * loads it into the UI. Leaving converts the UI's XML back to property values and writes them into
 * the script. Saving validates the UI, the property values and the generated XML, and a timer
 * forces relayout after resizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;

using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;

using Dionex.Chromeleon.DDK.V2.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;

namespace Calvetix.ChromeleonGCDriver.CMMethodEditor{
    /// <summary>
    /// メソッドエディタのメインクラス
    /// このクラスは汎用UI部とDDKのライセンス管理部(DDKPGMEditor)で構成される
    /// </summary>
    public partial class MethodEditorUI : UserControl, IInitPage {
        /// <summary>
		/// DDKパート用Config情報
		/// </summary>
        private IMethodEditorConfig _configuration;

        /// <summary>
		/// エディタUI
		/// </summary>
        private IUCUIMethodBase _methodUI;
        /// <summary>
        /// DDKライセンス管理クラス
        /// </summary>
        private DDKPGMEditor _ddkPGMEditor;
        private IPage _page;

        /// <summary>
        /// ロガー
        /// </summary>
        private DriverLogger _logger;

        /// <summary>
        /// リサイズが発生したかどうか
        /// </summary>
        private bool _isChanged;

        /// <summary>
        /// タイマー処理中かどうか
        /// </summary>
        private bool _isTimerProc;

        /// <summary>
        /// システムデバイス
        /// </summary>
        private IChromatographySystem _cdSystem;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="configuration">DDKパート用Config情報</param>
        /// <param name="cdSystem">システムデバイス</param>
        public MethodEditorUI(IMethodEditorConfig configuration, string instrumentName, IChromatographySystem cdSystem ) {
            // Both fields are stored before the null check, so they are kept even when no
            // configuration is given.
            this._configuration = configuration;
            this._cdSystem = cdSystem;
			InitializeComponent();
			// With no configuration the control keeps only the designer's loading panel and timer,
			// and _logger and _methodUI stay null.
			if ( _configuration == null ) { return; }
            this._logger = configuration.CreateLogger( instrumentName );
            this._methodUI = this._configuration.CreateConfiguredMethodUI();

			// The method UI is added to this control and filled in only when it is a WinForms
			// Control; otherwise it is still used through its interfaces without being shown.
			System.Windows.Forms.Control control = this._methodUI as System.Windows.Forms.Control;
			if (control != null) {
                this.Controls.Add(control);
                control.Dock = DockStyle.Fill; ;
            }

			// Dirty notifications are subscribed only when the UI implements
			// IUCUIMethodModifyState.
			IUCUIMethodModifyState modify = this._methodUI as IUCUIMethodModifyState;
			if ( modify != null ) {
                modify.DirtyEvent += methodUIModify_DirtyEvent;
            }
		}

        /// <summary>
        /// メソッドエディタのGUI変更イベント
        /// </summary>
        void methodUIModify_DirtyEvent() {
            this._logger.Trace( "MethodEditorUI Fire Dirty event" );
			IUCUIMethodModifyState modify = this._methodUI as IUCUIMethodModifyState;
			// The document is marked modified only when the UI reports IsDirty() as true, so dirty
			// events without a real change do not reach the DDK editor.
			if ( modify == null || modify.IsDirty() == false ) { return; }
			this._logger.Trace( "SetDocModified()" );
            this._ddkPGMEditor.NotifyModified();
        }

        #region [IInitPage メンバ]
        /// <summary>
        /// このメソッドエディタの初期化を行う
        /// </summary>
        public void Initialize( IPage page, IEditMethod editMethod ) {
            // All DDK handlers are subscribed before the editor is created, and the handlers that
            // use _ddkPGMEditor or _page depend on the assignments below.
            IEditorComponent component = page.Component;

            //DDKのイベント設定
            component.EditMethod.MethodValidationEvent += EditMethod_MethodValidationEvent;
            component.DeviceViewSessionEnterEvent += component_DeviceViewSessionEnterEvent;
            component.DeviceViewSessionLeaveEvent += component_DeviceViewSessionLeaveEvent;
            component.PageValidationEvent += component_PageValidationEvent;
            component.EnabledChanged += component_EnabledChanged;
			page.ShowHelp += new EventHandler<System.ComponentModel.HandledEventArgs>(_page_ShowHelp);

            this._ddkPGMEditor = this._configuration.CreateEditor( editMethod, component );
            this._page = page;

            Control control = this._methodUI as Control;
			// In EditMethod mode the UI is hidden until MethodEditorUI_Load shows it, and its size
			// changes are tracked so the timer can relayout it.
			if ( control != null && editMethod.Mode == EditMode.EditMethod ) {
                control.SizeChanged += control_SizeChanged;
                control.Visible = false;
            }
			// The loading panel stays visible only in Injection mode.
			this._panelLoading.Visible = (editMethod.Mode == EditMode.Injection);

            //Injector更新要求
            this._configuration.NotifyInjectReadyDevice( component );
        }
        #endregion

        #region [DDKイベント処理]
        /// <summary>
        /// メソッドを保存するときに呼ばれる
        /// </summary>
        void EditMethod_MethodValidationEvent( object sender, MethodValidationArgs e ) {
            // A failing UI check adds one generic error, forbids saving with errors and skips the
            // script and XML checks.
            bool isScreenValid = ValidateMethodUI();
			if ( isScreenValid == false ) {
				string message = Messages.ValidateFailed;
                e.AddErrorMessage( message, _page, this._configuration.GetModuleDisplayName() );
                e.AllowSavingMethodWithErrors = false;
                return;
            }

            // The script's property values are validated first, then converted to method XML for
            // the conversion and XML checks.
            List<IPropertyValueInternal> propertyValues = _ddkPGMEditor.CreateInternalValues();
            IMethodValidator methodValidator = _configuration.CreateMethodValidator();
            ValidationResults cmProperyResults = methodValidator.Validate( propertyValues, false );
            //メソッドXML生成
            IMethodConverter converter = _configuration.CreateMethodConverter();
            MethodXMLResult xmlResult = converter.ConvertToUCMethod( propertyValues, true );
            xmlResult.WriteMessageTo(this._logger);
            // A failed conversion is reported the same way as a failed UI check, and the remaining
            // checks are skipped.
            if( xmlResult.IsSuccessed() == false ) {
                string message = Messages.ValidateFailed;
                e.AddErrorMessage( message, _page, this._configuration.GetModuleDisplayName() );
                e.AllowSavingMethodWithErrors = false;
                return;
            }
            ValidationResultElement conversionResults = new ValidationResultElement( "ScriptToXMLConverter" );
            // Each property value the converter did not use becomes an error. For a time-based ID
            // the step time is filled into the message and "{0}" is kept as a placeholder, so a
            // time of 1.5 produces ValidateResult_InvalidStepTime formatted with 1.5 and "{0}".
            foreach ( IPropertyValueInternal one in xmlResult.GetNoUsed() ) {
                string format = one.ID.IsTime() == true ? string.Format( Messages.ValidateResult_InvalidStepTime, one.Time, "{0}" ) : Messages.ValidateResult_InvalidStep;
                conversionResults.Add( one.ID, format );
            }
            ValidationResults conversionResultsList = new ValidationResults( new List<ValidationResultElement>() { conversionResults } );
            string methodXML = xmlResult.MethodXML;
            ValidationResults methodXMLResults = methodValidator.ValidateXML( methodXML );
            DDKMethodValidationArg msg = new DDKMethodValidationArg( _configuration, _page, e );
            // The result is OK only when all three result sets are OK. The messages are then
            // written in the order conversion, properties, XML.
            bool isOK = cmProperyResults.IsOK() && methodXMLResults.IsOK() && conversionResultsList.IsOK();
            msg.SetResult( isOK );
            conversionResultsList.OutTo( msg );
            cmProperyResults.OutTo( msg );
            methodXMLResults.OutTo( msg );
        }

        /// <summary>
        /// Headerタブが選択された後
        /// </summary>
        void component_DeviceViewSessionEnterEvent( object sender, SessionEventArgs e ) {
            // Nothing happens before Initialize has created the editor. Otherwise the script's
            // current values are turned into method XML and loaded into the UI.
            if ( _ddkPGMEditor == null ) { return; }
            this._ddkPGMEditor.NotifyBeginEdit();

            List<IPropertyValueInternal> propertyValues = _ddkPGMEditor.CreateInternalValues();
            IMethodConverter converter = this._configuration.CreateMethodConverter();
            MethodXMLResult xmlResult = converter.ConvertToUCMethod( propertyValues, true );
            xmlResult.WriteMessageTo(this._logger);
            string methodXML = xmlResult.MethodXML;
            _methodUI.SetMethodSettings( methodXML );
            _methodUI.ValidateMethodSettings();
        }

        /// <summary>
        /// 使用しているインジェクタPropertyValueID
        /// </summary>
        private PropertyValueId GetSelectedInjector() {
            // The selected injector is used, or else the first one. The result is null when there
            // is no injector or when any of the three system child properties is missing.
            IInjectorDevice selectedItem = this._cdSystem.InjectorSubsystem.InjectorDevices.SelectedInjector;
            if ( selectedItem == null ) { selectedItem = this._cdSystem.InjectorSubsystem.InjectorDevices.FirstOrDefault(); }
            if ( selectedItem == null ) { return null; }
            IStringProperty logicalID = selectedItem.Symbol.Child( InternalDDKPropertyID.SYSTEM_LOGICAL_ID ) as IStringProperty;
            IStringProperty moduleID = selectedItem.Symbol.Child( InternalDDKPropertyID.SYSTEM_MODULE_ID ) as IStringProperty;
            INumericProperty orderNumber = selectedItem.Symbol.Child( InternalDDKPropertyID.SYSTEM_ORDER_ID ) as INumericProperty;
            if ( logicalID == null || moduleID == null || orderNumber == null ) { return null; }
            // The ID is time-typed and named "Inject". It combines the module ID, the order number
            // truncated to int and the logical ID.
            UCIFUniqueID injectorModuleID = new UCIFUniqueID( moduleID.Value, Convert.ToInt32( orderNumber.Value ) );
            return new PropertyValueId( EPropertyValueType.Time, injectorModuleID, "Inject", string.Empty, logicalID.Value );
        }

        /// <summary>
        /// Headerタブが選択される前
        /// </summary>
        void component_DeviceViewSessionLeaveEvent( object sender, SessionEventArgs e ) {
            // The method returns when the editor is missing or IsMethodXMLSetToScript() is true,
            // so the UI's XML is written into the script only while that flag is false.
            if ( this._ddkPGMEditor == null || this._ddkPGMEditor.IsMethodXMLSetToScript() != false ) { return; }
            string methodXML; this._methodUI.GetMethodSettings( out methodXML );

            // Empty or null XML from the UI leaves the script unchanged.
            if ( string.IsNullOrEmpty( methodXML ) ) { return; }
            this._logger.Trace( "MethodXML in UI was " + methodXML );
            IMethodConverter converter = this._configuration.CreateMethodConverter();
            UCConvertOverallResult convertResult = converter.ConvertToPropertyValues( methodXML );
            List<IPropertyValueInternal> propertyValues = convertResult.GetResult();

            // The selected injector's Inject entry is appended when the converted values lack it,
            // so the script always keeps an injection step for that injector.
            PropertyValueId selectedInjectorID = GetSelectedInjector();
            if ( selectedInjectorID != null ) {
                if ( !propertyValues.Exists( one => one.ID.AreSame( selectedInjectorID ) ) ) {
                    PropertyValue<int> injector = new PropertyValue<int>( selectedInjectorID, 0, 1 );
                    propertyValues.Add( injector );
                }
            }
            // The values are written into the script first, and RemoveNoUpdate is then called with
            // the same list and configuration.
            _ddkPGMEditor.UpdateProperties( propertyValues, _configuration );
            _ddkPGMEditor.RemoveNoUpdate( propertyValues, _configuration );

            // ＵＩ側でツリーノードを操作しているため、MethodXMLで更新してはならない。
            this._ddkPGMEditor.NotifyMethodXMLWasSetToScript();
        }

        /// <summary>
        /// スクリプトと汎用UIのValidatorを実行して組み合わせる
        /// </summary>
        private bool ValidateMethodUI() {
            // When no method UI exists, the UI check passes.
            if ( _methodUI == null ) {
                // methodUIを取得できなかった場合は、Validationを行わずにtrueを返す
                return true;
            }

            // 汎用UI部のValidationの結果を確認
            bool uiCheckResult = _methodUI.ValidateMethodSettings();
            return uiCheckResult;
        }

        /// <summary>
        /// ページのValidationイベント
        /// </summary>
        void component_PageValidationEvent( object sender, PageValidationArgs e ) {
            // The page fails validation with the generic message only when the UI check fails.
            bool result = ValidateMethodUI();
            if( result == false ) {
                string message = Messages.ValidateFailed;
                e.Fail( message );
            }
        }

        /// <summary>
        /// コンポーネントのEnable設定
        /// </summary>
        void component_EnabledChanged( object sender, EnabledChangedEventArgs e ) {
            // Only a UI that is a UserControl has its Enabled state set.
            UserControl methodUI = _methodUI as UserControl;
            if ( methodUI == null ) { return; }

            bool enabled = true;
            // A null Enabled value on the component is treated as enabled.
            if( _page.Component.Enabled != null ) {
                enabled = _page.Component.Enabled.Value;
            }
            methodUI.Enabled = enabled;
        }
        #endregion

        #region [DDKイベント処理]
        /// <summary>
        /// ヘルプボタンがクリックされた時のイベント処理。
        /// </summary>
        void _page_ShowHelp( object sender, System.ComponentModel.HandledEventArgs e ) {
            this._logger.Trace( "MethodEditorUI Fire Help requested event" );
            // The help request is ignored when there is no method UI.
            if ( _methodUI == null ) { return; }

            _methodUI.ShowHelp();
        }
        #endregion

        #region [リサイズハンドリング]

        /// <summary>
        /// Methodui リサイズ用の タイマー
        /// </summary>
        void _refleshTimer_Tick( object sender, EventArgs e ) {
            // The designer sets this timer to tick every 500 ms, and a UserControl UI is refreshed
            // on every tick.
            UserControl methodUI = _methodUI as UserControl;
            if ( methodUI != null ) {
                methodUI.Refresh();
            }

            // After a flagged resize, the width is changed by 1 and back to force a layout pass.
            // _isTimerProc is set during this so the SizeChanged events it raises do not set the
            // flag again.
            if ( this._isChanged ) {
                this._isTimerProc = true;
                methodUI.Width += 1;
                methodUI.Width -= 1;
                lock ( this ) {
                    this._isChanged = false;
                }
                this._isTimerProc = false;
            }
        }

        /// <summary>
        /// Methodui リサイズ が発生しました。
        /// </summary>
        void control_SizeChanged( object sender, EventArgs e ) {
            // Resizes are ignored while the UI is hidden or while the timer is changing its width.
            Control theControl = this._methodUI as Control;
            if ( theControl == null ) { return; }
            if ( theControl.Visible == false ) { return; }
            lock ( this ) {
                // The flag is set only outside the timer's own width change, and it is read and
                // cleared under the same lock.
                if ( this._isTimerProc == false ) {
                    this._isChanged = true;
                }
            }
        }
        #endregion

        #region [IMethodSettingsで使用する]
        /// <summary>
        /// methodXMLを返す(no cloneのメソッド)
        /// </summary>
        internal string GetMethodSettings() {
            // The XML is returned as the UI produced it. On any exception the error is logged and
            // an empty string is returned.
            try {
                string methodXML;
                this._methodUI.GetMethodSettings(out methodXML);
                return methodXML;
            } catch ( Exception e ) {
                this._logger.LogMessage( EAuditLevel.Error, "Failed to get method settings.", e );
                return System.String.Empty;
            }
        }

        /// <summary>
        /// 呼ばれたらmethodXMLを適用すること
        /// </summary>
        internal void SetMethodSettings( string methodXML ) {
            // A failure to apply the XML is logged together with that XML and is not rethrown.
            try {
                this._methodUI.SetMethodSettings( methodXML );
            } catch ( Exception e ) {
                this._logger.LogMessage( EAuditLevel.Error, "Failed to set method settings [MethodXML]" + methodXML, e );
            }
        }
        #endregion

        private void MethodEditorUI_Load( object sender, EventArgs e ) {
            // On Load, a Control UI is shown and the loading panel hidden. If the UI is not a
            // Control, the panel keeps the visibility that Initialize set.
            Control methodUI = this._methodUI as Control;
            if ( methodUI == null ) { return; }//Load後に処理
            methodUI.Visible = true;
            this._panelLoading.Visible = false;
        }
    }
}
