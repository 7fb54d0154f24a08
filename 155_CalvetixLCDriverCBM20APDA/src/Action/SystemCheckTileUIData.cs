/*
 * Holds the bindable state behind the system check status tile, switching a single menu button
 * between opening and closing an information panel. The host view shows or hides the panel in
 * response to the events raised here. Check options live in two copies: committed values, and
 * copies edited in the settings window. SetParameterToSettingUI fills the edited copies, OK writes
 * them back, and Cancel discards them. Help and close-settings requests go out as events for the
 * view to act on, and configuration XML only updates the instrument name.
 */
namespace Calvetix.LCDriver.CBM20A.PDA.Action
{
    using System;
    using System.Linq.Expressions;
    using System.Windows.Input;
    using Calvetix.LCDriver.CBM20A.CommonUI.UIData;
    using Calvetix.LCDriver.CBM20A.CommonUI.UIHelpProcedure;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.LCBaseUI.StatusTile;
    using Calvetix.LCDriver.CBM20A.PDA.CalvetixPDAStatusTileUI.Properties;

    /// <summary>
	/// <para>装置動作ウィンドウで使用するバインディング対象のデータクラスです。</para>
	/// <para>※クラス名は任意ですが、IActionTileUIData を実装する必要があります。</para>
	/// <para>詳細は UIData/StatusTile/UserControl1.xaml 内の RealtimeChartView の DataContext 属性のバインド記述を参照してください。</para>
	/// <para>また、ドライバ作成ガイドのセッション表示ユーザーインターフェースに関する説明の記述も参考にしてください。</para>
    /// <para>このクラスのプロパティは装置動作ウィンドウに必要な唯一のものではありません。</para>
    /// <para>装置の動作状態表示で必要とするデータを任意に構成して良いものとします。</para>
	/// </summary>
    internal class SystemCheckTileUIData : SystemCheckTileUIDataBase, IActionTileUIData, IDisposable
    {
        /// <summary>
        /// Both menu commands are built once; MenuButtonCommand hands out one or the other
        /// depending on _isShowingInformationUI.
        /// </summary>
        private ICommand _showInformationUICommand;
        private ICommand _closeInformationUICommand;
        private bool _isShowingInformationUI;


        /// <summary>
        /// Assigned in InitializeCommand; the protected setter lets the constructor replace
        /// whatever the base type held.
        /// </summary>
        public override ICommand SystemCheckSettingUIOKCommand { get; protected set; }
        public override ICommand SystemCheckSettingUICancelCommand { get; protected set; }
        public ICommand ShowHelpCommand { get; private set; }

        #region 初期化処理

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public SystemCheckTileUIData()
            : base()
        {
            // Commands must exist before the view binds, or the buttons would bind to null.
            this.InitializeCommand();
        }

        private void InitializeCommand()
        {
            this._showInformationUICommand = new RelayCommand(this.ShowInformationUI);
            this._closeInformationUICommand = new RelayCommand(this.CloseInformationUI);
            this.SystemCheckSettingUIOKCommand = new RelayCommand(this.SettingUIOKButton_Click);
            this.SystemCheckSettingUICancelCommand = new RelayCommand(this.SettingUICancelButton_Click);
            this.ShowHelpCommand = new RelayCommand(this.ShowSystemCheckUIHelp);
        }

        #endregion

        #region 構成情報変更時の処理
        /// <summary>
        /// 構成した「ConfigData 型のデータのシリアライズ可能な型」の文字列を
        /// Management へ渡すタイミングで本メソッドがコールされます。
        /// </summary>
        /// <param name="configXml">構成した「ConfigData 型のデータのシリアライズ可能な型」の文字列です。</param>
        protected override void OnSetConfigData(string configXml)
        {
            object config;
            // シリアライズ処理。
            //   最上位の BasicSettingDatas ではなくて中位の ConfigData でシリアライズ・デシリアライズをすることにしている。
            //   この戦略は OnGetConfigData の実装に依存します。
            if (!XmlUtil.TryParse(configXml, ConfigData.Serializer, out config)) return;
            ConfigData configData = config as ConfigData;

            // バインディングソースに対し、プロパティの changed を誘発する形で、更新した構成情報を設定します。
            base.InstrumentName             = configData.ModelName;
        }
        #endregion

        public string MenuButtonTooltip
        {
            get
            {
                // The tooltip follows the same flag as MenuButtonCommand, so the text always
                // matches the action the button will run.
                return _isShowingInformationUI ? Resources.Tooltip_CloseButton
                                               : Resources.Tooltip_SystemCheckInformationButton;
            }
        }

        public ICommand MenuButtonCommand
        {
            get
            {
                return this._isShowingInformationUI ? this._closeInformationUICommand
                                                    : this._showInformationUICommand;
            }
        }

        public event EventHandler<ShowMenuEventArgs> ShowMenuEvent;
        /// <summary>
        /// Called by the host to collapse the panel; both steps are independent, so the panel is
        /// closed even while a check is running.
        /// </summary>
        public void CloseMenuIfShown()
        {
            // KeepAlive is skipped while a check runs and when no provider is attached.
            if (!this._isSystemCheckRunning && this._provider != null)   // 動作中でない時は以下のメソッドをコール
            {
                this._provider.KeepAlive();  // システムチェック中の場合は、状態を終了状態から動作待機に戻すことができないため。
            }
            if (this._isShowingInformationUI)
            {
                this.CloseInformationUI();
            }
        }

        public override bool IsShowingInformationUI
        {
            get
            {
                return this._isShowingInformationUI;
            }
            protected set
            {
                // Returning early on an unchanged value avoids redundant notifications and
                // repeated command swaps.
                if (this._isShowingInformationUI == value)
                {
                    return;
                }

                this._isShowingInformationUI = value;
                // MenuButtonCommand and MenuButtonTooltip have no backing fields and are computed
                // from this flag, so each must be announced here or the bound button would keep
                // its stale command and text.
                base.NotifyPropertyChanged("IsShowingInformationUI");
                base.NotifyPropertyChanged("MenuButtonCommand");
                base.NotifyPropertyChanged("MenuButtonTooltip");
            }
        }
        private void ShowInformationUI() 
        {
            // The flag is set before the event, so the event arguments carry true and the panel
            // caption.
            this.IsShowingInformationUI = true;

            if (this.ShowMenuEvent != null)
            {
                // Without a subscriber the flag still changes but nothing is shown.
                this.ShowMenuEvent(this, new ShowMenuEventArgs(this._isShowingInformationUI, Resources.Caption_SystemCheckInformationUI));
            }
        }
        private void CloseInformationUI() 
        {
            this.IsShowingInformationUI = false;

            if (this.ShowMenuEvent != null)
            {
                // The closing caption comes from a different resources class than the opening one;
                // it names the system check view the tile returns to.
                this.ShowMenuEvent(this, new ShowMenuEventArgs(this._isShowingInformationUI, Calvetix.LCDriver.CBM20A.PDA.Properties.Resources.Caption_SystemCheckUI));
            }
        }

        

        // システムチェック設定ウィンドウクローズイベント
        public event EventHandler CloseSettingUIEvent;
        private void FireCloseSettingUIEvent()  // システムチェックの設定ウィンドウを閉じる
        {
            // With no subscriber, the settings window stays open.
            if (this.CloseSettingUIEvent != null) this.CloseSettingUIEvent(this, System.EventArgs.Empty);  
        }


        // システムチェック設定ウィンドウを開く前に、設定項目をセットする
        public void SetParameterToSettingUI() {
            // Copies committed options into the settings-window fields, so edits in the dialog
            // leave the committed values untouched until OK.
            base.WaveLengthCheckInSettingUI = this._waveLengthCheck;
            base.OutputConsumableInSettingUI = this._outputConsumable;
            base.OutputLCInSettingUI = this._outputLC;
            base.OutputDetailInSettingUI = this._outputDetail;
            base.OutputLogsInSettingUI = this._outputLogs;

            // オプションのパラメータ
            base.ShowResultAfterCheckInSettingUI = base.ShowResultAfterCheck;
            base.ReportOutAfterCheckInSettingUI = base.ReportOutAfterCheck;

            // Lets the base refresh the settings-window summary after all fields have been copied
            // in.
            base.UpdateCurrentOptionStatusInSettingUI();
        }
        private void SettingUIOKButton_Click()  // システムチェック設定ウィンドウにてOKボタンが押された場合
        {
            // Commit comes before closing, so any close handler already sees the new options.
            this.UpdateSystemCheckOptions();
            this.CloseSystemCheckSettingUI();
        }
        private void UpdateSystemCheckOptions() {
            this._waveLengthCheck = base.WaveLengthCheckInSettingUI;
            this._outputConsumable = base.OutputConsumableInSettingUI;
            this._outputLC = base.OutputLCInSettingUI;
            this._outputDetail = base.OutputDetailInSettingUI;
            this._outputLogs = base.OutputLogsInSettingUI;

            // オプションのパラメータ
            base.ShowResultAfterCheck = base.ShowResultAfterCheckInSettingUI;
            base.ReportOutAfterCheck = base.ReportOutAfterCheckInSettingUI;

            // Refreshes the derived option status from the newly committed values.
            base.UpdateCurrentOptionStatus();
        }
        private void SettingUICancelButton_Click()  // システムチェック設定ウィンドウにてキャンセルボタンが押された場合
        {
            // Closing and then re-copying the committed values throws away the dialog edits, so
            // the next opening starts from the committed state.
            this.CloseSystemCheckSettingUI();
            this.SetParameterToSettingUI();  // 再度、設定項目をSettingWindow上に表示するため
        }

        // システムチェック設定ウィンドウを閉じる共通処理
        private void CloseSystemCheckSettingUI() {
            this.FireCloseSettingUIEvent();
        }



        #region ヘルプ表示
        /// <summary>
        /// Raised only by ShowHelpCommand, always with the system check dialog help ID.
        /// </summary>
        public event EventHandler<ShowHelpEventArgs> RequestToShowHelp;
        private void ShowSystemCheckUIHelp()
        {
            this.FireRequestToShowHelp(EnumHelpID.SystemCheckDialog);
        }

        private void FireRequestToShowHelp(EnumHelpID helpID)
        {
            // When no handler is attached, the request is dropped silently.
            if (this.RequestToShowHelp != null)
            {
                this.RequestToShowHelp(this, new ShowHelpEventArgs(helpID));
            }
        }
        #endregion

        /// <summary>
        /// Explicit implementation, reachable only through an IDisposable reference; it forwards to
        /// the base Dispose.
        /// </summary>
        void IDisposable.Dispose()
        {
            base.Dispose();
        }

    }
}
