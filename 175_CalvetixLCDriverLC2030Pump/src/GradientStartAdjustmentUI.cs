/*
 * Edits the gradient-start adjustment settings of a MethodUIData object. Designer bindings tie the
 * mode combo, volume editor and delay label to the data through the binding source, and assigning
 * BindingData swaps in the real object. Its change notifications then toggle the delay panel, the
 * volume editor with its unit label, and the warning icon and text. InitializeUI must follow
 * InitializeComponent, since it fills the combo created there.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LC2030.Pump.Properties;

namespace Calvetix.LCDriver.LC2030.Pump
{
    public partial class GradientStartAdjustmentUI : UserControl
    {
        #region Fields

        // 補足ラベル間のマージン
        private static readonly int _warningLabelMargin = 15;
        // データ
        private MethodUIData _data = null;

        #endregion

        #region Constructors

        public GradientStartAdjustmentUI()
        {
            this.InitializeComponent();
            this.InitializeUI();
        }

        #endregion

        #region Properties

        internal MethodUIData BindingData
        {
            // A null value or design mode leaves the current data and binding unchanged; otherwise
            // the change handler is attached after binding.
            set
            {
                // デザイナモードなら抜ける
                if (this.DesignMode || value == null)
                {
                    return;
                }
                _data = value;
                // データをバインドする
                _bindingSource.DataSource = _data;

                // 値変更イベント
                _data.PropertyChanged += new PropertyChangedEventHandler(_data_PropertyChanged);
            }
        }

        #endregion

        #region Event Handler

        // データクラスのプロパティ変更ハンドラ
        void _data_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // 遅延時間パネルの可視
            if (e.PropertyName == "GradientAdjustTimeVisible")
            {
                // Visibility follows the flag only when a change is reported, so the panel keeps
                // its designer state until the first notification.
                _ultraPanelAdjustTime.Visible = _data.GradientAdjustTimeVisible;
            }

            // 警告メッセージの可視
            if (e.PropertyName == "AdjustVolumeWarningVisible")
            {
                // Showing adds 15 to the control's height and hiding removes 15, so a show
                // followed by a hide returns to the starting height.
                if (_data.AdjustVolumeWarningVisible)
                {
                    _ultraPictureBox.Image = System.Drawing.SystemIcons.Information.ToBitmap();
                    _ultraLabelWarning.Visible = true;

                    // フォームの高さを拡張
                    this.Height += _warningLabelMargin;
                }
                else
                {
                    _ultraPictureBox.Image = null;
                    _ultraLabelWarning.Visible = false;

                    // フォームの高さを縮小
                    this.Height -= _warningLabelMargin;
                }
            }

            // 補正量の可視
            if (e.PropertyName == "GradientAdjustValueVisible")
            {
                // Editor and unit label share one flag so they appear together; both start hidden
                // in the designer.
                _calvetixNumericEditorValue.Visible = _data.GradientAdjustValueVisible;
                _ultraLabelUnit.Visible = _data.GradientAdjustValueVisible;
            }
        }

        #endregion

        #region Methods

        // 初期化
        private void InitializeUI()
        {
            // モード
            _ultraComboEditorMode.Items.Add(MethodUIData.EnumGradientAdjustMode.None, Properties.Resources.GradientAdjustMode_None);
            // Each item's value is the enum member that the combo's Value binding writes to
            // GradientAdjustMode; the resource string is only its display text.
            _ultraComboEditorMode.Items.Add(MethodUIData.EnumGradientAdjustMode.Auto, Properties.Resources.GradientAdjustMode_Auto);
            _ultraComboEditorMode.Items.Add(MethodUIData.EnumGradientAdjustMode.BeforeInjection, Properties.Resources.GradientAdjustMode_BeforeInjection);
            _ultraComboEditorMode.Items.Add(MethodUIData.EnumGradientAdjustMode.AfterInjection, Properties.Resources.GradientAdjustMode_AfterInjection);
        }

        // 読み取りモードへ変更
        internal void SetReadOnlyMode(bool readOnly)
        {
            // Only the two editors are disabled; labels stay as they are.
            _ultraComboEditorMode.Enabled = !readOnly;
            _calvetixNumericEditorValue.Enabled = !readOnly;
        }

        #endregion
    }
}
