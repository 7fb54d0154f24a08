/*
 * Two small user controls, each showing one field of a MethodUIData object. PurgeSettingUI binds a
 * text box to PurgeTime and AutopurgeSettingUI binds a check box to ExecuteSamplerPurge. Each
 * control reaches its data only through a BindingSource, which the BindingData setter points at
 * the object it is given. Until that setter runs, the controls show no data.
 */
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    /// <summary>
    /// パージ設定 (パージ時間)
    /// </summary>
    public class PurgeSettingUI : UserControl
    {
        private readonly BindingSource _bindingSource = new BindingSource();
        private readonly Label _labelPurgeTime = new Label();
        private readonly TextBox _textPurgeTime = new TextBox();

        public PurgeSettingUI()
        {
            _labelPurgeTime.Text = "Purge time [min]";
            _labelPurgeTime.SetBounds(3, 6, 150, 20);
            _textPurgeTime.SetBounds(160, 3, 80, 20);
            Controls.Add(_labelPurgeTime);
            Controls.Add(_textPurgeTime);
        }

        /// <summary>
        /// バインディング変数設定用
        /// </summary>
        internal MethodUIData BindingData
        {
            set
            {
                // In the designer, or when given null, the setter returns early and any earlier
                // binding stays in place.
                if (DesignMode || (value == null))
                {
                    return;
                }
                _bindingSource.DataSource = value;
                // The collection rejects a second binding for the same property, so the old one is
                // cleared before a new object is bound.
                _textPurgeTime.DataBindings.Clear();
                // With OnValidation, the typed text reaches PurgeTime only when the text box
                // validates, and the true argument lets the binding format and parse it.
                _textPurgeTime.DataBindings.Add("Text", _bindingSource, "PurgeTime", true, DataSourceUpdateMode.OnValidation);
            }
        }

        /// <summary>
        /// 読み取り専用表示
        /// </summary>
        internal void SetReadOnlyMode()
        {
            // Only the text box changes, and nothing shown here clears ReadOnly again.
            _textPurgeTime.ReadOnly = true;
        }
    }

    /// <summary>
    /// オートパージ設定 (メソッド開始時のサンプラパージ実行)
    /// </summary>
    public class AutopurgeSettingUI : UserControl
    {
        private readonly BindingSource _bindingSource = new BindingSource();
        private readonly CheckBox _checkExecuteSamplerPurge = new CheckBox();

        public AutopurgeSettingUI()
        {
            _checkExecuteSamplerPurge.Text = "Execute autosampler purge";
            _checkExecuteSamplerPurge.SetBounds(3, 3, 240, 20);
            Controls.Add(_checkExecuteSamplerPurge);
        }

        /// <summary>
        /// バインディング変数設定用
        /// </summary>
        internal MethodUIData BindingData
        {
            set
            {
                if (DesignMode || (value == null))
                {
                    return;
                }
                _bindingSource.DataSource = value;
                _checkExecuteSamplerPurge.DataBindings.Clear();
                // OnPropertyChanged writes ExecuteSamplerPurge as soon as the box is ticked or
                // cleared, with no wait for validation.
                _checkExecuteSamplerPurge.DataBindings.Add("Checked", _bindingSource, "ExecuteSamplerPurge", true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }
    }
}
