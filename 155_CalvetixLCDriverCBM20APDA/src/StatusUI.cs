/*
 * Shows the PDA detector's status tile. StatusUI hosts either a normal or a simple tile, and both
 * are bound through their BindingSource to one shared TileData, so switching TileState only swaps
 * which control is shown. Configuration and status XML are parsed into TileData, which raises one
 * blanket PropertyChanged so every binding rereads. TileData also keeps a cursor that cycles
 * through the 2D channels being acquired, shown by SignalChangeControl. LampControl draws the lamp
 * state, and LampControl_Click offers a lamp menu whose choice is sent out through RequestResponse
 * as a SetProperty request.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.PDA.Properties;
using Calvetix.LCDriver.CBM20A.PDA.Tiles;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// ステータスUI。大きさ・状態に応じて標準タイルか簡易タイルを表示し、両方のタイルを同じ TileData に結び付ける。
    /// タイルのランプボタンからランプを切り替える (method リソースの Lamp を要求応答で設定する)。
    /// </summary>
    public class StatusUI : UserControl, IUCUIStatusControl, ITilePanelTile
    {
        /// <summary>
        /// Set through SetTilePanel. Until then, SetDeviceStatus updates only the tile data and
        /// passes nothing to the panel.
        /// </summary>
        private ITilePanel _tilePanel;
        private EnumTileSize _tileSize = EnumTileSize.Normal;
        private EnumTileState _tileState = EnumTileState.Normal;
        /// <summary>
        /// Shared by both tiles, so switching between normal and simple display loses no values.
        /// </summary>
        private TileData _tileData = new TileData();
        private TileBase _normalTile = new PdaNormalTile();
        private TileBase _simpleTile = new PdaSimpleTile();

        public StatusUI()
        {
            // Both tiles bind to the same data object and get a back reference to this control.
            foreach (TileBase tile in new[] { _normalTile, _simpleTile })
            {
                tile.BindingSource.DataSource = _tileData;
                tile.SetStatusUI(this);
            }
            this.AutoScaleMode = AutoScaleMode.None;
            // Shows the starting tile, which is the normal one because _tileState starts as
            // Normal.
            OnCurrentTileChanged();
        }

        /// <summary>表示中のタイル (簡易表示の状態なら簡易タイル)</summary>
        public Control CurrentTile
        {
            get { return (_tileState == EnumTileState.Simple) ? _simpleTile : _normalTile; }
        }

        /// <summary>タイルが表示するデータ</summary>
        internal TileData TileData
        {
            get { return _tileData; }
        }

        private void OnCurrentTileChanged()
        {
            // Only one tile is a child at a time, and this control takes that tile's size.
            this.Controls.Clear();
            this.Controls.Add(CurrentTile);
            this.Size = CurrentTile.Size;
        }

        #region IUCUIStatusControl

        /// <summary>構成を読めなければ何もしない</summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object obj;
            // If the XML cannot be parsed, the previous configuration stays in place.
            if (XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out obj))
            {
                _tileData.SetConfigData(obj as ConfigData);
            }
        }

        /// <summary>
        /// 装置状態をタイルに反映し、タイルパネルへ PDA 状態とエラーを伝える。読めない状態は無視する。
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            object obj;
            if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out obj))
            {
                return;
            }
            StatusData status = obj as StatusData;
            if (_tilePanel != null)
            {
                // The panel gets the PDA action state and the error detail before the tile data is
                // updated.
                _tilePanel.StatusPDA = status.ActionStatus;
                _tilePanel.UpdateErrorCode(status.ErrorDetail);
            }
            _tileData.SetStatusData(status);
        }

        public void ShowHelp()
        {
            CommonUI.UIHelpProcedure.ShowHelp(this, CommonUI.UIHelpProcedure.EnumHelpID.UC_Instrument_Status);
        }

        public void ReturnedRequestResponse(string xmlResponse)
        {
        }

        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        public event DirectControlEventHandler DirectControl;
        /// <summary>
        /// Raised by SetParameter_Lamp with the SetProperty request XML.
        /// </summary>
        public event RequestResponseEventHandler RequestResponse;

        #endregion

        #region ITilePanelTile

        /// <summary>
        /// Write-only. The value is forwarded to TileData, where a power-down blocks direct
        /// control.
        /// </summary>
        public bool IsPowerDown
        {
            set { _tileData.IsPowerDown = value; }
        }

        public bool IsSingleDetector { get; set; }

        public EnumTileState TileState
        {
            get { return _tileState; }
            set
            {
                // Assigning the current state does nothing. A new state swaps the displayed tile
                // and resizes the control.
                if (_tileState != value)
                {
                    _tileState = value;
                    OnCurrentTileChanged();
                }
            }
        }

        public EnumTileSize TileSize
        {
            get { return _tileSize; }
            // Only stored. Which tile is shown depends on TileState alone.
            set { _tileSize = value; }
        }

        public void SetTilePanel(ITilePanel tilePanel)
        {
            _tilePanel = tilePanel;
        }

        public string GetTabLabel(bool isMulti)
        {
            // Returns the detector name whatever isMulti is.
            return _tileData.DetectorName;
        }

        public void TileDisposed()
        {
            // Both tiles are disposed here, including the one not currently among the child
            // controls.
            _normalTile.Dispose();
            _simpleTile.Dispose();
        }

        #endregion

        /// <summary>
        /// ランプボタン: 直接制御できるときだけ、装置のランプの選択肢を出して選ばれたランプを設定する。
        /// </summary>
        internal void LampControl_Click()
        {
            // Without an online, unlocked, idle and powered device, no menu is shown.
            if (!_tileData.CanDirectControl)
            {
                return;
            }
            ContextMenuStrip menu = new ContextMenuStrip();
            // The menu has one item per EnumLampType value, with W and D2_W left out when the
            // model has no W lamp. The item matching the current status lamp is checked.
            foreach (MethodData.EnumLampType lamp in Enum.GetValues(typeof(MethodData.EnumLampType)))
            {
                if (!_tileData.HasWLamp && (lamp == MethodData.EnumLampType.W || lamp == MethodData.EnumLampType.D2_W))
                {
                    continue;
                }
                ToolStripMenuItem item = new ToolStripMenuItem(MethodUIProcedure.GetLampText(lamp));
                item.Checked = ((int)lamp == _tileData.Lamp);
                // Each handler captures its own loop value, so a clicked item sends the lamp it
                // shows.
                item.Click += (sender, e) => SetParameter_Lamp((int)lamp);
                menu.Items.Add(item);
            }
            // The menu opens at this control's left edge, halfway down.
            menu.Show(this, new Point(0, this.Height / 2));
        }

        /// <summary>ランプを method リソースの Lamp として要求応答で送る (受け手がなければ送らない)</summary>
        internal void SetParameter_Lamp(int lamp)
        {
            // Builds a "method" resource request with a single Lamp property and wraps it in a
            // SetProperty command. If nothing subscribes to RequestResponse, the request is built
            // but not sent.
            ResourceRequestHelper resource = new ResourceRequestHelper();
            resource.ResourceID = "method";
            resource.AddProperty("Lamp", lamp);
            if (this.RequestResponse != null)
            {
                this.RequestResponse(ControlRequestHelper.CreateXmlRequest(EnumCommonActionCommand.SetProperty.ToString(), resource.Serialize()));
            }
        }
    }

    /// <summary>
    /// タイルに結び付けるデータ。構成と装置状態から表示値を作り、2D チャンネルは取り込み中のチャンネルを順に切り替えて表示する。
    /// </summary>
    public class TileData : INotifyPropertyChanged
    {
        private ConfigData _configData;
        private StatusData _statusData;
        /// <summary>
        /// An index into the acquired 2D channels. It is reduced modulo the channel count when
        /// read, so it stays usable after the count shrinks.
        /// </summary>
        private int _currentChannel;

        public event PropertyChangedEventHandler PropertyChanged;

        public string ModelName
        {
            // Empty until configuration arrives.
            get { return _configData != null ? _configData.ModelName : string.Empty; }
        }

        public string DetectorName
        {
            // Before configuration arrives, the generic PDA component name is used as the label.
            get { return _configData != null ? _configData.GetTabLabel() : CommonData.Resources.ComponentName.PDA; }
        }

        /// <summary>W ランプを持つモデル (M20A) か</summary>
        public bool HasWLamp
        {
            get { return _configData != null && _configData.Model == EnumPDAType.SPDM20A; }
        }

        public bool IsPowerDown { get; set; }

        /// <summary>接続中で、操作ロック・分析中・電源立下げ中でなければ直接制御できる</summary>
        public bool CanDirectControl
        {
            get
            {
                // All four conditions must hold, and with no status yet the result is false.
                return _statusData != null && _statusData.ConnectionState == EDeviceConnectionStates.eOnline
                    && !_statusData.KeyLock && _statusData.RunState != EDeviceRunStates.eRRun && !IsPowerDown;
            }
        }

        public int Lamp
        {
            // 0 when no status has arrived yet.
            get { return _statusData != null ? _statusData.Lamp : 0; }
        }

        public bool LampOn
        {
            get { return Lamp != (int)MethodData.EnumLampType.Off; }
        }

        public string ReferenceSignal
        {
            // Formatted with four decimals, and empty before any status arrives.
            get { return _statusData != null ? _statusData.ReferenceSignal.ToString("F4") : string.Empty; }
        }

        /// <summary>取り込み中の 2D チャンネルが2つ以上あるとき、チャンネルを切り替えられる</summary>
        public bool IsMultiAcquire2D
        {
            get { return AcquiredChannels.Length > 1; }
        }

        public string CurrentChannel
        {
            // Empty when no channel is being acquired.
            get { return CurrentSetting != null ? string.Format(Properties.Resources.ChannelFormat, CurrentSetting.ChannelNumber) : string.Empty; }
        }

        public string CurrentSignal
        {
            get
            {
                MethodWavelengthSetting2D setting = CurrentSetting;
                // ChannelNumber is one-based, so channel 3 reads list index 2. If the list is
                // shorter, for example channel 3 with only two signals, the text is empty. A
                // non-null setting implies status data exists, because AcquiredChannels is empty
                // without it.
                if (setting == null || _statusData.Signal2DList.Count < setting.ChannelNumber)
                {
                    return string.Empty;
                }
                return _statusData.Signal2DList[setting.ChannelNumber - 1].ToString("F4");
            }
        }

        public string CurrentAcquisitionSettingDetail
        {
            get { return CurrentSetting != null ? CurrentSetting.GetAcquisitionSettingTextForStatusUI() : string.Empty; }
        }

        /// <summary>取り込み中の 2D チャンネル (状態がなければ空)</summary>
        private MethodWavelengthSetting2D[] AcquiredChannels
        {
            get
            {
                // Recomputed on every access from the latest status, keeping only settings whose
                // Acquire flag is set.
                return (_statusData == null || _statusData.WavelengthSetting2DList == null)
                    ? new MethodWavelengthSetting2D[0]
                    : _statusData.WavelengthSetting2DList.Where(setting => setting.Acquire).ToArray();
            }
        }

        private MethodWavelengthSetting2D CurrentSetting
        {
            get
            {
                MethodWavelengthSetting2D[] channels = AcquiredChannels;
                // The modulo keeps an old cursor in range: with cursor 5 and 3 channels,
                // channels[2] is shown.
                return channels.Length == 0 ? null : channels[_currentChannel % channels.Length];
            }
        }

        public void NextChannel()
        {
            int count = AcquiredChannels.Length;
            if (count > 0)
            {
                // Wraps forward: with 3 channels, cursor 2 becomes 0.
                _currentChannel = (_currentChannel + 1) % count;
                NotifyChanged();
            }
        }

        public void PreviousChannel()
        {
            int count = AcquiredChannels.Length;
            if (count > 0)
            {
                // Adding count before subtracting keeps the value non-negative: with 3 channels,
                // cursor 0 becomes (0+3-1)%3 = 2.
                _currentChannel = (_currentChannel + count - 1) % count;
                NotifyChanged();
            }
        }

        internal void SetConfigData(ConfigData configData)
        {
            _configData = configData;
            NotifyChanged();
        }

        internal void SetStatusData(StatusData statusData)
        {
            _statusData = statusData;
            NotifyChanged();
        }

        /// <summary>全プロパティの変更を通知する</summary>
        private void NotifyChanged()
        {
            if (PropertyChanged != null)
            {
                // An empty property name tells the bindings that every property may have changed,
                // so both tiles refresh all their values.
                PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }
    }

    /// <summary>
    /// タイルの信号表示: チャンネル名・取り込み設定・信号値と、チャンネルを切り替える前後ボタン。
    /// </summary>
    public class SignalChangeControl : UserControl
    {
        private Label _labelChannel = new Label { AutoSize = false, Dock = DockStyle.Top, Height = 16 };
        private Label _labelSetting = new Label { AutoSize = false, Dock = DockStyle.Top };
        private Label _labelSignal = new Label { AutoSize = false, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight };
        private Button _buttonPrevious = new Button { Dock = DockStyle.Left, Width = 20, Text = "<" };
        private Button _buttonNext = new Button { Dock = DockStyle.Right, Width = 20, Text = ">" };
        private bool _isSimple;

        public event EventHandler NextButtonClick;
        public event EventHandler PreviousButtonClick;

        public SignalChangeControl()
        {
            // Docked controls are laid out from the last one added. The channel label therefore
            // takes the top, the setting label sits under it, the buttons take the sides, and the
            // signal label fills the rest. Changing the add order changes the layout.
            this.Controls.Add(_labelSignal);
            this.Controls.Add(_buttonPrevious);
            this.Controls.Add(_buttonNext);
            this.Controls.Add(_labelSetting);
            this.Controls.Add(_labelChannel);
            // The button clicks are re-raised with this control as the sender.
            _buttonNext.Click += (sender, e) => { if (NextButtonClick != null) NextButtonClick(this, e); };
            _buttonPrevious.Click += (sender, e) => { if (PreviousButtonClick != null) PreviousButtonClick(this, e); };
            // The setting label starts 32 px tall.
            this.HeightOfType = 32;
        }

        [Bindable(true)]
        public string Channel
        {
            get { return _labelChannel.Text; }
            set { _labelChannel.Text = value; }
        }

        [Bindable(true)]
        public string AcquitisionSetting
        {
            get { return _labelSetting.Text; }
            set { _labelSetting.Text = value; }
        }

        [Bindable(true)]
        public string Signal
        {
            get { return _labelSignal.Text; }
            set { _labelSignal.Text = value; }
        }

        /// <summary>チャンネル切替ボタンの有効状態</summary>
        [Bindable(true)]
        public bool SignalButtonEnabled
        {
            get { return _buttonNext.Enabled; }
            // One flag drives both buttons, and the getter reads it from the next button.
            set { _buttonNext.Enabled = _buttonPrevious.Enabled = value; }
        }

        /// <summary>取り込み設定の欄の高さ</summary>
        public int HeightOfType
        {
            get { return _labelSetting.Height; }
            set { _labelSetting.Height = value; }
        }

        /// <summary>簡易表示では取り込み設定を出さない</summary>
        public bool IsSimple
        {
            get { return _isSimple; }
            // When the docked-top setting label is hidden, the signal area grows into its space.
            set { _isSimple = value; _labelSetting.Visible = !value; }
        }

        public float SignalFontSize
        {
            get { return _labelSignal.Font.Size; }
            // The new font takes only this control's font family and the given size.
            set { _labelSignal.Font = new Font(this.Font.FontFamily, value); }
        }
    }

    /// <summary>
    /// タイルのランプボタン。Mode (ランプの種類) と StatusOn (点灯中) と有効状態で画像を選ぶ。
    /// </summary>
    public class LampControl : UserControl
    {
        /// <summary>
        /// Mode is used as the index into this array, giving the base image name.
        /// </summary>
        private static readonly string[] ImageNames = { "Det_Lamp_OFF", "Det_Lamp_D2", "Det_Lamp_W", "Det_Lamp_D2W" };
        private Button _button = new Button { Dock = DockStyle.Fill, FlatStyle = FlatStyle.Flat };
        private int _mode;
        private bool _statusOn;

        public LampControl()
        {
            this.Controls.Add(_button);
            // The inner button's click is raised as this control's own Click, so owners subscribe
            // to LampControl.Click.
            _button.Click += (sender, e) => this.OnClick(e);
            this.Size = new Size(38, 34);
            // Sets the starting image for mode 0 with the current enabled and lamp state.
            UpdateImage();
        }

        [Bindable(true)]
        public int Mode
        {
            get { return _mode; }
            set { _mode = value; UpdateImage(); }
        }

        [Bindable(true)]
        public bool StatusOn
        {
            get { return _statusOn; }
            set { _statusOn = value; UpdateImage(); }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Disabling switches to the "_D" image, whatever the lamp state.
            UpdateImage();
        }

        /// <summary>画像名は Det_Lamp_(種類)_(D:無効 / S:点灯 / N:消灯)。範囲外のモードでは画像を変えない。</summary>
        private void UpdateImage()
        {
            // An out-of-range mode keeps whatever image is already shown.
            if (_mode < 0 || ImageNames.Length <= _mode)
            {
                return;
            }
            // For example, Mode 2 while enabled with the lamp on gives "Det_Lamp_W_S".
            string suffix = !this.Enabled ? "_D" : (_statusOn ? "_S" : "_N");
            _button.Image = Properties.Resources.ResourceManager.GetObject(ImageNames[_mode] + suffix, Properties.Resources.Culture) as Image;
        }
    }
}
