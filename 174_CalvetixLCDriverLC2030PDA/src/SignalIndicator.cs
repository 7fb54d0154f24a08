/*
 * Shows one channel's signal value beside either its acquisition setting or a second channel's
 * signal, in a single 180×20 strip. Property setters write straight into the designer's labels,
 * and ChannelNumber hides parts whose number falls outside 1..MethodData.Max2DChannel.
 * ShowSubSignal and SubChannelNumber both route through UpadateSubChannelPanel, which keeps the
 * settings panel and the sub-channel panel from showing together.
 */
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// 信号表示用コントロール
    /// </summary>
    public partial class SignalIndicator : UserControl
    {
        #region フィールド

        /// <summary>
        /// チャンネル番号
        /// </summary>
        private int _channel = 1;

        /// <summary>
        /// サブチャンネル番号
        /// </summary>
        private int _subChannel = 1;

        /// <summary>
        /// サブチャンネル情報表示
        /// </summary>
        private bool _showSubSignal;

        #endregion

        #region プロパティ

        /// <summary>
        /// 取り込み波長範囲
        /// </summary>
        public string AcquisitionSetting
        {
            get { return _ultraLabelWavelength.Text; }
            set { _ultraLabelWavelength.Text = value; }
        }

        /// <summary>
        /// サブチャンネル情報表示
        /// </summary>
        public bool ShowSubSignal
        {
            get { return _showSubSignal; }
            set 
            {
                _showSubSignal = value;
                // Re-evaluated here so that toggling the mode swaps the panels at once.
                UpadateSubChannelPanel();
            }
        }

        /// <summary>
        /// チャンネル番号
        /// </summary>
        public int ChannelNumber
        {
            get { return _channel; }
            set
            {
                _channel = value;
                _ultraLabelChannel.Text = string.Format(Properties.Resources.ChannelFormat, _channel);
                // An out-of-range number, e.g. 0 or Max2DChannel+1, hides the channel label, its
                // value and the separator, but the wavelength label stays visible.
                _ultraLabelChannel.Visible = (_channel >= 1) && (_channel <= MethodData.Max2DChannel);
                _ultraLabelSignal.Visible = (_channel >= 1) && (_channel <= MethodData.Max2DChannel);
                _ultraLabelSepareter.Visible = (_channel >= 1) && (_channel <= MethodData.Max2DChannel);
            }
        }

        /// <summary>
        /// サブチャンネル番号
        /// </summary>
        public int SubChannelNumber
        {
            get { return _subChannel; }
            set 
            { 
                _subChannel = value;
                _ultraLabelSubChannel.Text = string.Format(Properties.Resources.ChannelFormat, _subChannel);
                // Sub-panel visibility depends on the number too, so it is rechecked whenever the
                // number changes, not only when the mode does.
                UpadateSubChannelPanel();
            }
        }


        /// <summary>
        /// 波長
        /// </summary>
        public string Signal
        {
            get { return _ultraLabelSignal.Text; }
            set { _ultraLabelSignal.Text = value; }
        }

        /// <summary>
        /// サブ波長
        /// </summary>
        public string SubSignal
        {
            get { return _ultraLabelSubSignal.Text; }
            set { _ultraLabelSubSignal.Text = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SignalIndicator()
        {
            InitializeComponent();

            // Assigned through the setter rather than the field so the panel swap runs; otherwise
            // both panels keep the designer's visible state.
            ShowSubSignal = false;

            // The designer puts the sub-channel panel on a second row (Top 20); moving it to the
            // top row lets it take the place of the settings panel, since only one is visible at a
            // time.
            _ultraPanelSubChannel.Top = 0;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// サブチャンネルパネル更新
        /// </summary>
        private void UpadateSubChannelPanel()
        {
            if (_showSubSignal)
            {
                this._ultraPanelSettings.Visible = false;
                // With sub mode on and an invalid sub-channel, e.g. 0, both panels end up hidden.
                this._ultraPanelSubChannel.Visible = (_subChannel >= 1) && (_subChannel <= MethodData.Max2DChannel);
            }
            else
            {
                // Here _showSubSignal is false, so this hides the sub panel and shows the settings
                // panel.
                this._ultraPanelSubChannel.Visible = _showSubSignal;
                this._ultraPanelSettings.Visible = !_showSubSignal;
            }
        }

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing">管理リソースを破棄する場合はtrue、破棄しない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
