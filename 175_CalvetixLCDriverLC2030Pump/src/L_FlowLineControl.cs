/*
 * Draws one pump flow line as a larger tile holding an index label, a mixer icon and a
 * mixer-volume text. Both lines' volumes are stored, but the volume text follows only the line
 * selected by FlowLine. Changing FlowLine refreshes the label, icon and volume at once. Changing a
 * volume refreshes the display only if its line is the selected one. Clicks on the child controls
 * are forwarded as this control's Click, so callers subscribe in one place.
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
    public partial class L_FlowLineControl : UserControl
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
        public L_FlowLineControl()
        {
            // Initialize runs after InitializeComponent so that it replaces the placeholder texts
            // "1." and "00000" set there, and the tile starts empty.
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
                // An unchanged value returns early, so the child controls are refreshed only when
                // the line really changes.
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


        #region [ Methods ]

        /// <summary>
        /// ミキサー容量の表示更新
        /// </summary>
        /// <param name="line">ミキサー容量の流路タイプ</param>
        private void OnSetMixerVolume(StatusUIData.EnumFlowLine line)
        {
            // The text changes only for the selected line. For example, MixerVolume1 = "25" while
            // Line2 is selected is just stored; switching FlowLine to Line1 then shows "25µL".
            // Other enum values do nothing.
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
            // Image index 0 pairs with Line1 and index 1 with Line2, matching the image list
            // order. Any other value blanks the label, icon and volume. A null volume is formatted
            // as only "µL".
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
