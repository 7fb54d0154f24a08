/*
 * Shows one pump flow line as a small tile with an index label, a mixer icon and a mixer-volume
 * text. The volumes for both lines are kept in fields, but only the volume of the line chosen by
 * FlowLine is displayed. Switching FlowLine redraws the label, icon and volume together. Setting a
 * volume redraws only when that volume's line is the current one. A click on any child control is
 * re-raised as this control's own Click, so a parent only needs to handle one event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// リニアタイプ流路制御UI
    /// </summary>
    public partial class FlowLineControl : UserControl
    {
        #region [ Fileds ]
        /// <summary>
        /// 表示形式レベル
        /// </summary>
        private readonly string _formatMixerVolume = "{0}µL";

        /// <summary>
        /// 流路タイプ
        /// </summary>
        private StatusUIData.EnumFlowLine _flowLine;

        /// <summary>
        /// ミキサー容量1
        /// </summary>
        private string _mixerVolume1;

        /// <summary>
        /// ミキサー容量2
        /// </summary>
        private string _mixerVolume2;
        #endregion


        #region [ Constructors ]

        /// <summary>
        /// イニシャライズありコンストラクター
        /// </summary>
        public FlowLineControl()
        {
            // Initialize has to run after InitializeComponent, because it overwrites the
            // placeholder texts "1." and "00000" set there, so the tile starts out blank.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        internal void Initialize()
        {
            _ultraLabelLineIndex.Text = "";
            _paramControlMixerVolume.Text = "";
            _ultraPictureBoxMixer.Image = null;
        }
        #endregion


        #region [ Properties ]

        /// <summary>
        /// 流路タイプ
        /// </summary>
        [DefaultValue(typeof(StatusUIData.EnumFlowLine), "None")]
        public StatusUIData.EnumFlowLine FlowLine
        {
            get { return _flowLine; }
            set
            {
                // Assigning the value already held does nothing, so the display is rebuilt only on
                // an actual change.
                if (_flowLine == value) return;

                _flowLine = value;
                OnFlowLineChanged();
            }
        }

        /// <summary>
        /// ミキサー容量1
        /// </summary>
        [DefaultValue(0)]
        public string MixerVolume1
        {
            get { return _mixerVolume1; }
            set
            {
                if (_mixerVolume1 == value) return;

                _mixerVolume1 = value;
                OnSetMixerVolume(StatusUIData.EnumFlowLine.Line1);
            }
        }

        /// <summary>
        /// ミキサー容量2
        /// </summary>
        [DefaultValue(0)]
        public string MixerVolume2
        {
            get { return _mixerVolume2; }
            set
            {
                if (_mixerVolume2 == value) return;

                _mixerVolume2 = value;
                OnSetMixerVolume(StatusUIData.EnumFlowLine.Line2);
            }
        }
        #endregion


        #region [ Method ]

        /// <summary>
        /// ミキサー容量の表示更新
        /// </summary>
        /// <param name="line">ミキサー容量の流路タイプ</param>
        private void OnSetMixerVolume(StatusUIData.EnumFlowLine line)
        {
            // Only the active line's text is touched. For example, setting MixerVolume2 to "40"
            // while Line1 is shown leaves the text alone; once FlowLine becomes Line2, "40µL" is
            // shown. Any other enum value has no effect here.
            switch (line)
            {
                case StatusUIData.EnumFlowLine.Line1:
                    if (_flowLine == StatusUIData.EnumFlowLine.Line1)
                    {
                        _paramControlMixerVolume.Text = string.Format(_formatMixerVolume, _mixerVolume1);
                    }
                    break;
                case StatusUIData.EnumFlowLine.Line2:
                    if (_flowLine == StatusUIData.EnumFlowLine.Line2)
                    {
                        _paramControlMixerVolume.Text = string.Format(_formatMixerVolume, _mixerVolume2);
                    }
                    break;
            }
        }

        /// <summary>
        /// F流路タイプの更新イベント
        /// </summary>
        private void OnFlowLineChanged()
        {
            // Image index 0 goes with Line1 and index 1 with Line2, following the order of the
            // image list. Any other value clears all three parts. A null volume is formatted as
            // just "µL".
            switch(_flowLine)
            {
                case StatusUIData.EnumFlowLine.Line1:
                    _ultraLabelLineIndex.Text = "1.";
                    _ultraPictureBoxMixer.Image = _imageListMixers.Images[0];
                    _paramControlMixerVolume.Text = string.Format(_formatMixerVolume, _mixerVolume1);
                    break;
                case StatusUIData.EnumFlowLine.Line2:
                    _ultraLabelLineIndex.Text = "2.";
                    _ultraPictureBoxMixer.Image = _imageListMixers.Images[1];
                    _paramControlMixerVolume.Text = string.Format(_formatMixerVolume, _mixerVolume2);
                    break;
                default:
                    _ultraLabelLineIndex.Text = "";
                    _ultraPictureBoxMixer.Image = null;
                    _paramControlMixerVolume.Text = "";
                    break;
            }
        }

        /// <summary>
        /// 子コントロールがクリックされた時の処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void OnChildClick(object sender, EventArgs e)
        {
            //自分のクリックイベントを発生させる
            this.OnClick(e);
        }
        #endregion
    }
}
