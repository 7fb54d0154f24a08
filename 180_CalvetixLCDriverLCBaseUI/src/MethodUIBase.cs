/*
 * Base user control for a method-editing screen, made of a header, a footer that shows the pending
 * error with the lowest sender ID, and a main panel holding an advanced-settings panel and a
 * collapsible time program editor. Most public interface calls return early unless _bindingData is
 * set, then forward to protected virtual On… methods whose defaults delegate to the binding data,
 * so a derived screen assigns _bindingData and overrides only what differs. _loaded, set in the
 * Load handler, and _fireDirtyEventCanceled, raised around setting, reading and validating,
 * together decide whether DirtyEvent reaches subscribers. Events from the time program editor feed
 * the same dirty, error and update paths as the derived screen's own code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.LCDriver.LCBaseUI.Properties;
using Calvetix.LCDriver.DataHelper;
using Infragistics.Win;
using Calvetix.LCDriver.CommonData;
namespace Calvetix.LCDriver.LCBaseUI
{
    /// <summary>
    /// メソッド編集UIコントロールのベースクラス。
    /// </summary>
    public class MethodUIBase : UserControl, IUCUIMethodBase, IUCUIMethodBaseEvents, IUCIFBase, IUCUIMethodModifyState, IUCUIMethodModifyStateEvents 
    {
        #region [Properties]
        /// <summary>
        /// Gets or sets the UI visual title.
        /// </summary>
        /// <value>The UI visual title.</value>
        public string HeaderText
        {
            get { return _ultraLabelHeader.Text; }
            set { _ultraLabelHeader.Text = value; }
        }
        public string HeaderSubText
        {
            get { return _ultraLabelSubHeader.Text; }
            set { _ultraLabelSubHeader.Text = value; }
        }
        /// <summary>
        /// Text shown in the footer; reading returns the label's current text.
        /// </summary>
        public string ErrorMessage
        {
            get { return _ultraLabelError.Text; }
            set
            {
                _ultraLabelError.Text = value;
                // The provider is given the label's text just written, so assigning an empty
                // string clears the warning icon beside the label.
                _errorProvider.SetError(_ultraLabelError, ErrorMessage);
            }
        }
        #endregion [Properties]

        #region [Members]
        /// <summary>
        /// While this is null, the public entry points return early with their neutral result
        /// (empty XML, not dirty, valid), so a derived constructor must assign it before the host
        /// starts calling in.
        /// </summary>
        protected IMethodUIData _bindingData;       // バインドデータ
        /// <summary>
        /// Assigned by CreateHelpProcedure overrides, which are called from this class's
        /// constructor and so run before a derived constructor's body. The base method leaves it
        /// null, and ShowHelp then shows no help.
        /// </summary>
        protected IHelpProcedure _helpProcedure;    // ヘルプ処理
        /// <summary>
        /// True while settings are being loaded, read or validated, so that value changes made by
        /// the code itself are not reported to the host as user edits.
        /// </summary>
        protected bool _fireDirtyEventCanceled;     // ダーティイベント抑止フラグ
        /// <summary>
        /// Read only by ExistUpdateExpectedTrace, where it reports a trace subscriber even when the
        /// event has none.
        /// </summary>
        bool _existUpdateExpectedTracesEx; //Trace追加更新

        /// <summary>
        /// False until the Load handler runs; until then IsDirty reports false, validation passes
        /// and dirty events are dropped.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Kept ordered by ascending sender ID with at most one entry per ID; the footer shows
        /// entry 0.
        /// </summary>
        private List<ErrorInformation> _errorList = new List<ErrorInformation>();

        /// <summary>
        /// Cleared by the Paint handler once the panels have been laid out with a non-zero main
        /// panel height.
        /// </summary>
        private bool _needsRelocate = true;
        #endregion [Members]

        #region [Constructor]
        /// <summary>
        /// コンストラクタ。 従属コンポーネントを初期化します。
        /// </summary>
        public MethodUIBase()
        {
            //デザイナサポートのため
            InitializeComponent();

            // Warning icon drawn by the error provider next to the footer label.
            _errorProvider.Icon = Resources.warning;
            // Lets a derived screen rebuild its own tables when the time program editor asks for
            // it, through OnUpdateTimeProgram.
            _timeProgramUI.UpdateTimeProgram +=new TimeProgramUI.UpdateTimeProgramEventHandler(_timeProgramUI_UpdateTimeProgram);
            _timeProgramUI.AddErrorEvent += new CommonEvent.AddErrorInformationEventHandler(_timeProgramUI_AddErrorEvent);
            // Time program edits go through FireDirtyEvent, so they obey the same load and
            // suppression gates as edits made elsewhere on the screen.
            _timeProgramUI.DirtyEvent += new CommonEvent.DirtyEventHandler(_timeProgramUI_DirtyEvent);

            //子コンポーネントの初期化
            CreateHelpProcedure();
        }


        void _timeProgramUI_DirtyEvent()
        {
            this.FireDirtyEvent();
        }
        /// <summary>
        /// TimeProgramテーブルの更新要求イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _timeProgramUI_UpdateTimeProgram(Control sender, TimeProgramUI.UpdateTimeProgramEventArgs e)
        {
            // Empty in this class; derived screens override OnUpdateTimeProgram to react.
            OnUpdateTimeProgram();
        }

        #endregion [Constructor]

        #region [Virtual functions]
        /// <summary>
        /// TimeProgramテーブルの更新通知イベント
        /// </summary>
        protected virtual void OnUpdateTimeProgram()
        {

        }
        #endregion [Virtual functions]

        #region [Methods]
        /// <summary>
        /// ヘルププロシージャクラスを作成します。
        /// デバイス毎のヘルプ表示違いが有る場合は、
        /// オーバーライドして実装して下さい。
        /// </summary>
        protected virtual void CreateHelpProcedure()
        {

        }

        #region [IUCUIMethodBase members]
        /// <summary>
        /// UC のデータを切り替えます。
        /// </summary>
        /// <param name="deviceType">表示したい Device の UC 定数 を指定します。</param>
        /// <param name="data">表示したいパラメータの処理依存定数を格納した配列を指定します。<para>　</para>
        /// </param>
        public void ActivateTab(int deviceType, int data)
        {

        }

        /// <summary>
        /// UI に表示されている方法パラメータの XML 文字列を返します。
        /// </summary>
        /// <param name="xmlMethodSettings">方法パラメータの XML 文字列</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // The out value stays an empty string when no binding data is assigned.
            xmlMethodSettings = "";
            if (!CheckBindingData()) return;

            //ダーティーチェック抑止
            _fireDirtyEventCanceled = true;

            // Raises validation on the control with focus so its value can reach the binding data
            // before it is serialised; dirty events that this triggers are already suppressed.
            this.Validate(false);
            OnGetMethodSettings(out xmlMethodSettings);

            // Suppression ends only after the XML has been produced.
            _fireDirtyEventCanceled = false;
        }

        /// <summary>
        /// UI に表示する装置パラメータの XML 文字列を指定します。
        /// </summary>
        /// <param name="xmlConfigSettings">装置パラメータの XML 文字列</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            if (!CheckBindingData()) return;

            // Config settings are applied first because the time program setup that follows reads
            // the binding data they may have changed.
            OnSetConfigSettings(xmlConfigSettings);
            OnSetTimeProgram();

        }

        /// <summary>
        /// タイムプログラムの設定
        /// </summary>
        protected virtual void OnSetTimeProgram()
        {
            // A global option hides the time program section regardless of what the binding data
            // could supply.
            if (!OptionalSettings.Settings.TimeProgramUIVisible)
            {
                this._ultraExpandableTimeProgramUI.Visible = false;
                return;
            }

            // Binding data that cannot create time program resources leaves the section's
            // visibility as it already was.
            if (!(this._bindingData is ITimeProgramResourceCreator)) return;

            string timeProgramName = "";
            // CreateResource must assign all its out parameters, so these starting values are
            // always replaced.
            int moduleType = ResourcePropertyConst.MODULE_TYPE_SYSTEM_CONTROLLER;
            int modulePort = ResourcePropertyConst.MODULE_PORT_A;
            MethodUIResources uiResources = null;
            // True means resources were built and the section is shown with them; false hides the
            // section.
            if ((_bindingData as ITimeProgramResourceCreator).CreateResource(out uiResources,out timeProgramName, out moduleType, out modulePort))
            {
                this._ultraExpandableTimeProgramUI.Visible = true;
                _timeProgramUI.AddTimeProgramCommandCollection(moduleType, modulePort, timeProgramName, uiResources);
            }
            else
            {
                this._ultraExpandableTimeProgramUI.Visible = false;
            }
         }
        /// <summary>
        /// UI に表示する方法パラメータの XML 文字列を指定します。
        /// </summary>
        /// <param name="xmlMethodSettings">方法パラメータの XML 文字列</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            if (!CheckBindingData()) return;

            // Loading the XML changes values programmatically, so dirty notifications are
            // suppressed until it is done.
            _fireDirtyEventCanceled = true;

            OnSetMethodSettings(xmlMethodSettings);

            _fireDirtyEventCanceled = false;
        }

        /// <summary>
        /// ヘルプファイルを表示します。
        /// </summary>
        public void ShowHelp()
        {
            if (!CheckBindingData()) return;

            // The help ID comes from the binding data; help is shown only if a CreateHelpProcedure
            // override assigned a procedure.
            string helpID = _bindingData.GetHelpID();
            if (_helpProcedure != null) _helpProcedure.ShowHelp(this, helpID);
        }

        /// <summary>
        /// 表示中の方法パラメータの妥当性をチェックします。
        /// </summary>
        /// <returns>正常終了時は true、異常終了時は false</returns>
        public bool ValidateMethodSettings()
        {
            // Before the screen has loaded, and with no binding data, the settings are reported as
            // valid.
            if (!_loaded) return true;
            if (!CheckBindingData()) return true;

            try
            {
                // Runs before suppression starts, so dirty events raised by validating the focused
                // control still reach subscribers.
                this.Validate(false);
                //ダーティーチェック抑止
                _fireDirtyEventCanceled = true;
                //Panelのvalidteを考慮してPanel内にあるValidateDataの前に配置
                if (!_timeProgramUI.ValidateData(true))
                {
                    // A time program error stops here, so OnValidateMethodSettings is not called
                    // and the derived screen's checks do not run.
                    return false;
                }
                return OnValidateMethodSettings();
            }
            finally
            {
                // The finally block clears suppression on the early return and when validation
                // throws as well.
                _fireDirtyEventCanceled = false;
            }
        }
        #endregion [IUCUIMethodBase members]
        #region [IUCUIMethodBaseEvents members]
        /// <summary>
        /// UCからDriverへの依存関係チェック依頼を行う為のイベントです。
        /// </summary>
        public event UniversalControl.Types.DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// UCからフレームワークに対して表示中のデータの変更をログイベントです。
        /// </summary>
        public event UniversalControl.Types.LogEntryEventHandler LogEntry;

        /// <summary>
        /// 指定したトレースを設定するイベントです。
        /// </summary>
        public event UniversalControl.Types.UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        #endregion

        #region [IUCUIMethodModifyState members]
        /// <summary>
        /// 編集バッファのデータが変更されているかどうかを確認します。
        /// </summary>
        /// <returns>正常終了時は true、異常終了時は false</returns>
        public bool IsDirty()
        {
            // An unloaded screen or one without binding data is never reported as dirty.
            if (!_loaded) return false;
            if (!CheckBindingData()) return false;

            //タイムプログラムのダーティチェック
            if (_timeProgramUI.IsDirty) return true;

            //UCのダーティチェック
            return OnIsDirty();
        }

        #endregion [IUCUIMethodModifyState members]

        #region [IUCUIMethodModifyStateEvents members]
        /// <summary>
        /// 編集バッファのデータが変更されたときに発生するイベントです。
        /// ユーザーが UI 上で変更されたときに通知されます。
        /// </summary>
        public event UniversalControl.Types.DirtyEventHandler DirtyEvent;

        #endregion [IUCUIMethodModifyStateEvents members]

        /// <summary>
        /// UC の方法編集画面の読み取り専用モードを設定します。
        /// </summary>
        /// <param name="readOnly">読み取り専用モードのとき true、編集可能モードのとき false 
        /// </param>
        public void SetReadOnlyMode(bool readOnly)
        {
            if (!CheckBindingData()) return;
            // Default forwards to the binding data; overrides can also lock extra controls.
            OnSetReadOnlyMode(readOnly);
        }
        #endregion [Methods]

        #region [Virtual Functions]
        /// <summary>
        /// 装置情報設定時オーバーライド処理
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        protected virtual void OnSetConfigSettings(string xmlConfigSettings)
        {
            // The On… defaults below each pass the call straight to the binding data; an override
            // that skips the base call takes over that work.
            _bindingData.SetConfigSettings(xmlConfigSettings);
        }

        /// <summary>
        /// 方法パラメータ設定時オーバーライド処理
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        protected virtual void OnSetMethodSettings(string xmlMethodSettings)
        {
            _bindingData.Set(xmlMethodSettings);
        }

        /// <summary>
        /// 方法パラメータ取得時オーバーライド処理
        /// </summary>
        /// <param name="xmlMethoSettings"></param>
        protected virtual void OnGetMethodSettings(out string xmlMethoSettings)
        {
            _bindingData.Get(out xmlMethoSettings);
        }

        /// <summary>
        /// 方法チェック用オーバーライド処理
        /// </summary>
        /// <returns></returns>
        protected virtual bool OnValidateMethodSettings()
        {
            // Only the binding data's rules run here; the time program is checked separately by
            // ValidateMethodSettings beforehand.
            return _bindingData.Validate();
        }
        
         /// <summary>
        /// ダーティチェック用オーバーライド処理
        /// </summary>
        /// <returns></returns>
        protected virtual bool OnIsDirty()
        {
            return _bindingData.IsDirty();
        }

        /// <summary>
        /// 読み取り専用設定のオーバーライド処理
        /// </summary>
        /// <param name="readOnly"></param>
        protected virtual void OnSetReadOnlyMode(bool readOnly)
        {
            _bindingData.SetReadonlyMode(readOnly);
        }
        #endregion [Virtual Functions]

        #region [Privat Methods]
        /// <summary>
        /// バインドデータがない場合は以降の処理を行わせない。
        /// </summary>
        /// <returns></returns>
        protected bool CheckBindingData()
        {
            // Callers treat false as stop and return their neutral result.
            if (_bindingData == null) return false;
            return true;
        }

        /// <summary>
        /// DriverRequset通知
        /// </summary>
        /// <param name="identifiers"></param>
        /// <param name="driverRequestList"></param>
        protected void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                // The array is passed by ref, so a handler can replace it and the caller sees the
                // new array after this returns.
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// LogEntry通知
        /// </summary>
        protected void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            if (LogEntry != null)
            {
                LogEntry(strLogMessage, strENErrorMessage);
            }
        }

        /// <summary>
        /// ダーティ通知
        /// </summary>
        protected void FireDirtyEvent()
        {
            // Dirty events are dropped before load and while suppression is on, and are raised
            // only when a subscriber exists.
            if (!_loaded) return;
            if (_fireDirtyEventCanceled) return;

            //ダーティ通知
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// Trace更新イベントの発行要否をオーバーライドしていない場合はnullで判定する。
        /// </summary>
        /// <returns></returns>
        protected bool ExistUpdateExpectedTrace()
        {
            // True when the host subscribes to UpdateExpectedTrace or the private flag is set.
            return (UpdateExpectedTrace != null || _existUpdateExpectedTracesEx);
        }

        /// <summary>
        /// 規定Traceの追加更新要求イベント
        /// </summary>
        /// <param name="nTraceNumber">TraceNo</param>
        /// <param name="dTime">時間軸</param>
        /// <param name="dData">データ</param>
        protected void FireUpdateExpectedTraceEvent(int nTraceNumber, double[] dTime, double[] dData)
        {
            // Without a subscriber the trace data is discarded.
            if (UpdateExpectedTrace != null)
            {
                UpdateExpectedTrace(nTraceNumber, dTime, dData);
            }
        }
        #endregion [Privat Methods]
        #region [Events]
        /// <summary>
        /// メインパネルのサイズが変更されたときに発生します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraPanelMain_SizeChanged(object sender, EventArgs e)
        {
            // A collapsed time program box keeps its collapsed width; only the expanded box
            // follows the main panel's width.
            if (!_ultraExpandableTimeProgramUI.Expanded) return;
            _ultraExpandableTimeProgramUI.Width = _ultraPanelMain.Width;
        }

        /// <summary>
        /// 下部に表示するエラーメッセージを更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">IDが0の場合は除去指定とする。</param>
        void _timeProgramUI_AddErrorEvent(object sender, CommonEvent.AddErrorInformationEventArgs e)
        {
            // A derived screen clears _timeProgramUI_AddErrorEventEnabled to ignore time program
            // errors entirely.
            if (!_timeProgramUI_AddErrorEventEnabled) return;
            // The group box caption is added to the error so the footer message names the time
            // program section.
            e.AddSectionName( _ultraExpandableTimeProgramUI.Text); 
            this.AddErrorMessage(sender, e); 
        }

        /// <summary>
        /// エラーメッセージの追加削除処理
        /// </summary>
        /// <param name="sender">送信色</param>
        /// <param name="e">発生したエラー情報</param>
        protected void AddErrorMessage(object sender, CommonEvent.AddErrorInformationEventArgs e)
        {

            // A non-empty message adds an error for its sender ID; an empty message removes the
            // entry with that ID.
            int index = 0;
            if (!string.IsNullOrEmpty(e.Message))
            {
                // Finds the first entry with a larger ID to keep ascending order: with IDs [2, 5],
                // sender 3 gives index 1 and the list becomes [2, 3, 5]; sender 7 gives -1 and is
                // appended.
                index = _errorList.FindIndex(delegate(ErrorInformation baseInfo)
                {
                    return e.SenderID < (int)baseInfo.ID;
                });
                // An ID already in the list keeps its earlier message; the new message is not
                // stored.
                if (_errorList.Find(delegate(ErrorInformation baseInfo)
                {
                    return e.SenderID == (int)baseInfo.ID;
                })
                    == null)
                {
                    ErrorInformation info = new ErrorInformation(null, e.SenderID, e.Message);

                    if (index < 0)
                    {
                        _errorList.Add(info);
                    }
                    else
                    {
                        _errorList.Insert(index, info);
                    }
                }
            }
            else
            {
                // Removing an ID that is not present finds -1 and leaves the list unchanged.
                index = _errorList.FindIndex(delegate(ErrorInformation baseInfo)
                {
                    return e.SenderID == (int)baseInfo.ID;
                });
                if (0 <= index && index < _errorList.Count)
                {
                    _errorList.RemoveAt(index);
                }
            }

            // The footer always shows the lowest-ID error, or nothing when the list is empty.
            if (_errorList.Count == 0)
            {
                ErrorMessage = string.Empty;
            }
            else
            {
                ErrorMessage = _errorList[0].Message;
            }
            // Repeats what the ErrorMessage setter already passed to the error provider.
            _errorProvider.SetError(_ultraLabelError, this.ErrorMessage);
        }
        /// <summary>
        /// タイムプログラムUIの開閉状態が変更されたときに発生します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraExpandableTimeProgramUI_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Expanding or collapsing reuses the size handler so an expanded box takes the main
            // panel's width straight away.
            if (sender != _ultraExpandableTimeProgramUI) return;
            _ultraPanelMain_SizeChanged(sender, e);
        }
        /// <summary>
        /// サイズが変更されたときに発生します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraPanelAdvanced_SizeChanged(object sender, EventArgs e)
        {
            // Any resize of the advanced panel is overridden so it always matches the main panel's
            // height.
            _ultraPanelAdvanced.Height = _ultraPanelMain.Height;
        }

        /// <summary>
        /// ロード完了処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MethodBaseUI_Load(object sender, EventArgs e)
        {
            AppStyleProcedure.SetStyle( this);
            // Looks up the configured application style so the footer colours and font can follow
            // it.
            Infragistics.Win.AppStyling.StyleManager styleManager = Infragistics.Win.AppStyling.StyleManager.FromName("Default", Calvetix.LCDriver.CommonData.OptionalSettings.Settings.StyleName);

            // Set before the footer is restyled, so the screen counts as loaded whether or not the
            // style manager is found; restyling raises no dirty event. Until then IsDirty returns
            // false, ValidateMethodSettings returns true and dirty events are dropped.
            _loaded = true;

            // Returning here leaves the footer with its designer colours.
            if (styleManager == null) return;


            //アイコンボタン用
            object iconbotton_backcolor = styleManager.GetComponentPropertyValue("Inbox Button", "BackColor");
            // Footer colours follow the style's Inbox Button settings and the font its Inbox
            // CheckBox settings.
            object iconbotton_forecolor = styleManager.GetComponentPropertyValue("Inbox Button", "ForeColor");

            object iconbotton_font = styleManager.GetComponentPropertyValue("Inbox CheckBox", "Font");


            // Fallback values: the dark grey also used in the designer, white text and the
            // control's own font.
            Color headerback = Color.FromArgb(86, 86, 86);
            Color headerfore = Color.White;
            Font font = this.Font;


            // The is test also rejects null, so a property missing from the style keeps its
            // fallback.
            if (iconbotton_backcolor != null && iconbotton_backcolor is Color)
            {
                headerback = (Color)iconbotton_backcolor;
            }

            if (iconbotton_forecolor != null && iconbotton_forecolor is Color)
            {
                headerfore = (Color)iconbotton_forecolor;
            }

            if (iconbotton_font != null && iconbotton_font is Font)
            {
                font = (Font)iconbotton_font;            
            }

            // The footer, its label and error icon share one background colour so the footer reads
            // as a single strip.
            _ultraPanelFooter.Appearance.BackColor = headerback;
            _ultraLabelError.Appearance.BackColor = headerback;
            _ultraPictureErrorIcon.Appearance.BackColor = headerback;

            _ultraPanelFooter.Appearance.ForeColor = headerfore;
            _ultraLabelError.Appearance.ForeColor = headerfore;

            _ultraLabelError.Font = font;

            // The appearance's font data is also set, so the label draws with the chosen font
            // family and size.
            this._ultraLabelError.Appearance.FontData.Name = font.FontFamily.Name;
            this._ultraLabelError.Appearance.FontData.SizeInPoints = font.SizeInPoints;
        }
        /// <summary>
        /// 再描写しな処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MethodBaseUI_Paint(object sender, PaintEventArgs e)
        {
            // Layout is repeated on each paint until it succeeds, as the control may be painted
            // before it has its final height.
            if (_needsRelocate) 
            {
                RelocatePanels(); 
                // この条件がないと一瞬アドバンスド画面が表示されてしまう。
                if (_ultraPanelMain.Height != 0)
                {
                    // A zero-height main panel means layout ran too early, so the flag stays set
                    // and layout runs again on the next paint.
                    _needsRelocate = false; 
                }
            }
        }
        /// <summary>
        /// Places the main panel below the header and footer and sizes it to the rest of the
        /// control: with a 60-pixel header, a 30-pixel footer and a 600-pixel control, Top is 90
        /// and Height is 510.
        /// </summary>
        private void RelocatePanels()
        {
            _ultraPanelMain.Top = _ultraPanelHeader.Height + _ultraPanelFooter.Height;
            _ultraPanelMain.Height = this.Height - _ultraPanelMain.Top;
            _ultraPanelAdvanced.Height = _ultraPanelMain.Height;
            // Anchoring to all four sides after sizing makes the advanced panel grow and shrink
            // with the main panel from then on.
            _ultraPanelAdvanced.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

        }
        #endregion
        #region リソース生成等
        /// <summary>
        /// アンマネージ リソースを解放します。(GC に対しては、アンマネージ リソースの解放を抑制します。)
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes components created in the designer container, which include the error
            // provider.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the header, footer and main panels, the time program group box and editor and
        /// the error provider, applies their resources and appearances, and hooks the resize,
        /// expansion, load and paint handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelBack = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUIBase));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this._ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPictureDeviceIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraLabelSubHeader = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelHeader = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelFooter = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPictureErrorIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraLabelError = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain = new Infragistics.Win.Misc.UltraPanel();
            this._ultraExpandableTimeProgramUI = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxTimeProgram = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._timeProgramUI = new Calvetix.LCDriver.LCBaseUI.TimeProgramUI();
            this._ultraPanelAdvanced = new Infragistics.Win.Misc.UltraPanel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPanelHeader.ClientArea.SuspendLayout();
            this._ultraPanelHeader.SuspendLayout();
            this._ultraPanelFooter.ClientArea.SuspendLayout();
            this._ultraPanelFooter.SuspendLayout();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            this._ultraExpandableTimeProgramUI.SuspendLayout();
            this._ultraExpandableGroupBoxTimeProgram.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelBack
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.ForeColorDisabled = System.Drawing.Color.White;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelBack.Appearance = appearance1;
            _ultraLabelBack.ImageSize = new System.Drawing.Size(22, 15);
            resources.ApplyResources(_ultraLabelBack, "_ultraLabelBack");
            _ultraLabelBack.Name = "_ultraLabelBack";
            // 
            // _ultraPanelHeader
            // 
            resources.ApplyResources(this._ultraPanelHeader, "_ultraPanelHeader");
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraPanelHeader.Appearance = appearance6;
            this._ultraPanelHeader.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _ultraPanelHeader.ClientArea
            // 
            this._ultraPanelHeader.ClientArea.Controls.Add(this._ultraPictureDeviceIcon);
            this._ultraPanelHeader.ClientArea.Controls.Add(this._ultraLabelSubHeader);
            this._ultraPanelHeader.ClientArea.Controls.Add(this._ultraLabelHeader);
            this._ultraPanelHeader.ForeColor = System.Drawing.Color.DimGray;
            this._ultraPanelHeader.Name = "_ultraPanelHeader";
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.BackColor = System.Drawing.Color.Transparent;
            this._ultraPictureDeviceIcon.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this._ultraPictureDeviceIcon, "_ultraPictureDeviceIcon");
            this._ultraPictureDeviceIcon.Name = "_ultraPictureDeviceIcon";
            // 
            // _ultraLabelSubHeader
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelSubHeader.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelSubHeader, "_ultraLabelSubHeader");
            this._ultraLabelSubHeader.Name = "_ultraLabelSubHeader";
            // 
            // _ultraLabelHeader
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelHeader.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelHeader, "_ultraLabelHeader");
            this._ultraLabelHeader.Name = "_ultraLabelHeader";
            // 
            // _ultraPanelFooter
            // 
            resources.ApplyResources(this._ultraPanelFooter, "_ultraPanelFooter");
            // 
            // _ultraPanelFooter.ClientArea
            // 
            this._ultraPanelFooter.ClientArea.Controls.Add(this._ultraPictureErrorIcon);
            this._ultraPanelFooter.ClientArea.Controls.Add(this._ultraLabelError);
            this._ultraPanelFooter.ClientArea.Controls.Add(_ultraLabelBack);
            this._ultraPanelFooter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this._ultraPanelFooter.Name = "_ultraPanelFooter";
            this._ultraPanelFooter.UseAppStyling = false;
            // 
            // _ultraPictureErrorIcon
            // 
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            this._ultraPictureErrorIcon.Appearance = appearance8;
            this._ultraPictureErrorIcon.BackColor = System.Drawing.Color.Transparent;
            this._ultraPictureErrorIcon.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this._ultraPictureErrorIcon, "_ultraPictureErrorIcon");
            this._ultraPictureErrorIcon.Name = "_ultraPictureErrorIcon";
            this._ultraPictureErrorIcon.UseAppStyling = false;
            // 
            // _ultraLabelError
            // 
            resources.ApplyResources(this._ultraLabelError, "_ultraLabelError");
            resources.ApplyResources(appearance9, "appearance6");
            this._ultraLabelError.Appearance = appearance9;
            this._errorProvider.SetIconAlignment(this._ultraLabelError, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelError.IconAlignment"))));
            this._ultraLabelError.ImageSize = new System.Drawing.Size(22, 15);
            this._ultraLabelError.Name = "_ultraLabelError";
            this._ultraLabelError.UseAppStyling = false;
            // 
            // _ultraPanelMain
            // 
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            appearance2.BackColor = System.Drawing.Color.WhiteSmoke;
            this._ultraPanelMain.Appearance = appearance2;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraExpandableTimeProgramUI);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelAdvanced);
            this._ultraPanelMain.Name = "_ultraPanelMain";
            this._ultraPanelMain.SizeChanged += new System.EventHandler(this._ultraPanelMain_SizeChanged);
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._ultraExpandableTimeProgramUI.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Far;
            this._ultraExpandableTimeProgramUI.Controls.Add(this._ultraExpandableGroupBoxTimeProgram);
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            this._ultraExpandableTimeProgramUI.Expanded = false;
            this._ultraExpandableTimeProgramUI.ExpandedSize = new System.Drawing.Size(676, 503);
            this._ultraExpandableTimeProgramUI.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this._ultraExpandableTimeProgramUI.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableTimeProgramUI.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance11.Image = global::Calvetix.LCDriver.LCBaseUI.Properties.Resources.icon_expand_right;
            this._ultraExpandableTimeProgramUI.HeaderCollapsedAppearance = appearance11;
            appearance10.Image = ((object)(resources.GetObject("appearance9.Image")));
            this._ultraExpandableTimeProgramUI.HeaderExpandedAppearance = appearance10;
            this._ultraExpandableTimeProgramUI.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BottomOnBorder;
            this._ultraExpandableTimeProgramUI.Name = "_ultraExpandableTimeProgramUI";
            this._ultraExpandableTimeProgramUI.UseAppStyling = false;
            this._ultraExpandableTimeProgramUI.WrapText = false;
            this._ultraExpandableTimeProgramUI.ExpandedStateChanged += new System.EventHandler(this._ultraExpandableTimeProgramUI_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxTimeProgram
            // 	
            resources.ApplyResources(_ultraExpandableGroupBoxTimeProgram, "_ultraExpandableGroupBoxTimeProgram");
            this._ultraExpandableGroupBoxTimeProgram.Controls.Add(this._timeProgramUI);
            this._ultraExpandableGroupBoxTimeProgram.Name = "_ultraExpandableGroupBoxTimeProgram";
            // 
            // _timeProgramUI
            // 
            this._timeProgramUI.CommandModule = Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumModule.UVD_A;
            resources.ApplyResources(this._timeProgramUI, "_timeProgramUI");
            this._timeProgramUI.FlowProgramLine = 0;
            this._timeProgramUI.FormErrorBaseIndex = 0;
            this._timeProgramUI.IsDirty = false;
            this._timeProgramUI.IsFastLC = false;
            this._timeProgramUI.Name = "_timeProgramUI";
            this._timeProgramUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this._timeProgramUI_AddErrorEvent);
            // 
            // _ultraPanelAdvanced
            // 
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            appearance7.BackColor = System.Drawing.Color.WhiteSmoke;
            this._ultraPanelAdvanced.Appearance = appearance7;
            this._ultraPanelAdvanced.AutoScroll = true;
            this._ultraPanelAdvanced.Name = "_ultraPanelAdvanced";
            this._ultraPanelAdvanced.SizeChanged += new System.EventHandler(this._ultraPanelAdvanced_SizeChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // MethodBaseUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraPanelMain);
            this.Controls.Add(this._ultraPanelFooter);
            this.Controls.Add(this._ultraPanelHeader);
            this.MinimumSize = new System.Drawing.Size(756, 0);
            this.Name = "MethodBaseUI";
            resources.ApplyResources(this, "$this");
            this.Load +=new EventHandler(MethodBaseUI_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MethodBaseUI_Paint);
            this._ultraPanelHeader.ClientArea.ResumeLayout(false);
            this._ultraPanelHeader.ResumeLayout(false);
            this._ultraPanelFooter.ClientArea.ResumeLayout(false);
            this._ultraPanelFooter.ResumeLayout(false);
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            this._ultraExpandableTimeProgramUI.ResumeLayout(false);
            this._ultraExpandableTimeProgramUI.PerformLayout();
            this._ultraExpandableGroupBoxTimeProgram.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Header and main-area controls are protected so derived screens can fill and arrange
        /// them; the footer, its label and the error provider stay private and change only through
        /// ErrorMessage and AddErrorMessage.
        /// </summary>
        protected Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureDeviceIcon;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelFooter;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelError;
        protected Infragistics.Win.Misc.UltraLabel _ultraLabelHeader;
        protected Infragistics.Win.Misc.UltraPanel _ultraPanelMain;
        protected Infragistics.Win.Misc.UltraLabel _ultraLabelSubHeader;
        protected Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;
        protected Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureErrorIcon;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.ComponentModel.IContainer components;

        #region
        /// <summary>
        /// 詳細設定パネル
        /// </summary>
        protected Infragistics.Win.Misc.UltraPanel _ultraPanelAdvanced;
        #endregion

        #region
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxTimeProgram;

        /// <summary>
        /// Shown or hidden by OnSetTimeProgram; its width follows the main panel only while
        /// expanded.
        /// </summary>
        protected Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableTimeProgramUI; //展開グループ
        /// <summary>
        /// Its dirty state, validation and errors are folded into IsDirty, ValidateMethodSettings
        /// and the footer message.
        /// </summary>
        protected TimeProgramUI _timeProgramUI;                                               //タイムプログラムUI
        #endregion Properties
        #region [Properties]
        /// <summary>
        /// Read by the time program error handler on every event, so a derived screen can switch it
        /// at any time.
        /// </summary>
        protected bool _timeProgramUI_AddErrorEventEnabled = true;
        #endregion [Properties]
    }
}
