/*
 * Lets the user enter a numeric setting within a range and send it through an ISetPropertyService,
 * while showing the latest measured value beside it. Initialize supplies the name, unit and
 * service; SetPropertyDescription then sets the value type, range, mask and starting value;
 * SetValue refreshes the measured reading. Each edit or loss of focus reruns the range check into
 * IsValid. The download button is enabled only while both CanDownload and IsValid are true, and a
 * click forwards the editor's value to the service only when the last check passed.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.UniversalControl;
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// CBMの送液側の編集画面
    /// </summary>
    public class SetPropertyActionUI : UserControl, IUCIFBase
    {
        /// <summary>
        /// Result of the last range check on the input editor. It starts false until OnValueUpdated
        /// finds the input within range.
        /// </summary>
        private bool _isValid;
        private bool _canDownload;
        /// <summary>
        /// This editor is never added to the form's controls. It only formats measured values with
        /// the same type, range and mask as the input, so SetValue can copy its text into the
        /// label.
        /// </summary>
        private CalvetixNumericEditor _ultraEditorCurrent = new CalvetixNumericEditor();

        private bool IsValid
        {
            get { return _isValid; }
            set
            {
                // Returning early when nothing changed keeps UpdateButtonState from running on
                // every check.
                if (_isValid == value) return;
                _isValid = value;
                UpdateButtonState();
            }
        }

        public bool CanDownload
        {
            get { return _canDownload; }
            set
            {
                // The host sets this to allow or block downloads. As with IsValid, a real change
                // re-evaluates the button.
                if (_canDownload == value) return;
                _canDownload = value;
                UpdateButtonState();
            }
        }

        // ダウンロード可否とダウンロードボタンをクリック可能か明示的に表現しておきたいため、CanDownloadだけだとわかりにくくなるので、メソッドにしておく
        private void UpdateButtonState()
        {
            // When CanDownload is false, the button is disabled whatever the input. When it is
            // true, the button follows IsValid, so a true CanDownload with an out-of-range value
            // still leaves it disabled.
            if (!_canDownload)
            {
                _buttonDownload.Enabled = false;
            }
            else
            {
                _buttonDownload.Enabled = _isValid;
            }
        }

        private ISetPropertyService _setPropertyService;        // プロパティの読み書きサービス

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetPropertyActionUI()
        {
            InitializeComponent();

            AppStyleProcedure.SetStyle(this);

            // The font and color are set after the app style is applied, so the style does not
            // replace them. The designer also turns off app styling for this label.
            _ultraLabelCurrent.Font = AppStyleProcedure.GetFont();
            _ultraLabelCurrent.Appearance.ForeColor = Color.FromArgb(13, 103, 172);
        }

        /// <summary>
        /// 初期設定を行います。
        /// </summary>
        /// <param name="setPropertyService">読み書きサービス</param>
        /// <param name="name">名前</param>
        /// <param name="unit">単位</param>
        public void Initialize(string name, string unit, ISetPropertyService setPropertyService)
        {
            _ultraLabelName.Text = name;
            _ultraLabelUnit.Text = unit;
            // Kept for SetProperty, so Initialize must run before the download button is clicked.
            _setPropertyService = setPropertyService;
        }

        /// <summary>
        /// プロパティの説明を設定します
        /// </summary>
        /// <param name="initValue">初期値</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        public void SetPropertyDescription(int initValue, int min, int max)
        {
            // Both editors get the same type, range and mask, so the measured value is shown
            // exactly as the input would be.
            _ultraEditor.NumericType = NumericType.Integer;
            _ultraEditor.MinValue = min;
            _ultraEditor.MaxValue = max;
            _ultraEditor.IsRoundDigit = false;
            _ultraEditor.MaskInput = CreateMaskText(0);
            // The value is assigned last, after the range and mask it must fit are in place.
            _ultraEditor.Value = initValue;

            _ultraEditorCurrent.NumericType = NumericType.Integer;
            _ultraEditorCurrent.MinValue = min;
            _ultraEditorCurrent.MaxValue = max;
            _ultraEditorCurrent.IsRoundDigit = false;
            _ultraEditorCurrent.MaskInput = CreateMaskText(0);
            _ultraEditorCurrent.Value = initValue;

            // Validates the starting value right away, so the button reflects it before the user
            // types anything.
            OnValueUpdated();
            InitialFocus();
        }

        /// <summary>
        /// プロパティの説明を設定します
        /// </summary>
        /// <param name="initValue">初期値</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="decimalPlaces">小数部の桁数</param>
        public void SetPropertyDescription(double initValue, double min, double max, int decimalPlaces)
        {
            _ultraEditor.NumericType = NumericType.Double;
            _ultraEditor.MinValue = min;
            _ultraEditor.MaxValue = max;
            _ultraEditor.IsRoundDigit = false;
            // decimalPlaces drives the mask; for example, 2 gives "n.nn".
            _ultraEditor.MaskInput = CreateMaskText(decimalPlaces);
            _ultraEditor.Value = initValue;

            _ultraEditorCurrent.NumericType = NumericType.Double;
            _ultraEditorCurrent.MinValue = min;
            _ultraEditorCurrent.MaxValue = max;
            _ultraEditorCurrent.IsRoundDigit = false;
            _ultraEditorCurrent.MaskInput = CreateMaskText(decimalPlaces);
            _ultraEditorCurrent.Value = initValue;


            OnValueUpdated();
            InitialFocus();
        }

        /// <summary>
        /// 実測値を表示します
        /// </summary>
        /// <param name="value">値</param>
        public void SetValue(object value)
        {
            _ultraEditorCurrent.Value = value;
            // The label shows the formatted text rather than the raw object, so the reading
            // matches the input's mask.
            _ultraLabelCurrent.Text = _ultraEditorCurrent.Text;

            // This re-checks the input editor, not the measured value, so the button state is
            // refreshed after each reading.
            OnValueUpdated();
        }

        /// <summary>
        /// 値を更新する
        /// </summary>
        private void OnValueUpdated()
        {
            // 入力値が範囲内かどうかを調べて、ダウンロードボタンの押下可否を判定する
            IsValid = _ultraEditor.ValidateValue(_ultraEditor.MinValue, _ultraEditor.MaxValue);
        }

        /// <summary>
        /// 初期のフォーカス位置指定 
        /// </summary>
        private void InitialFocus()
        {
            // Keeping the editor in edit mode lets the caret placement below take effect.
            _ultraEditor.AlwaysInEditMode = true;
            //空のとき
            if (string.IsNullOrEmpty(_ultraEditor.Text))
            {
                _ultraEditor.Select(0, 0); //カーソルを先頭に置く
            }
            else
            {
                // For example, the text "12.50" has length 5, so the caret goes after the last
                // character.
                _ultraEditor.Select(_ultraEditor.Text.Length, 0); //カーソルを末尾に置く
            }
        }

        private string CreateMaskText(int digitPoint)
        {
            // A count of 0 gives "n" with no decimal point, and 3 gives "n.nnn".
            if (digitPoint == 0) return "n";
            return "n." + new string('n', digitPoint);
        }

        /// <summary>
        /// UltraEditor の Leave イベント (フォーカス離脱時)
        /// </summary>
        /// <param name="sender">The sender.</param><param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _ultraEditor_Leave(object sender, EventArgs e)
        {
            // The designer wires this handler to both ValueChanged and Leave, so validation runs
            // on every change as well as on loss of focus.
            OnValueUpdated();
        }

        /// <summary>
        /// ダウンロードボタンのClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _buttonDownload_Click(object sender, EventArgs e)
        {
            // The click path has its own validity guard in SetProperty, in addition to the
            // button's enabled state.
            SetProperty();
        }

        #region メソッド

        /// <summary>
        /// プロパティ情報をセットする
        /// </summary>
        private void SetProperty()
        {
            // 無効な値が入力されている場合
            if (_isValid == false)
            {
                // メソッドを続行しない
                return;
            }

            // Reached only when the last range check passed. The editor's Value object is passed
            // to the service unchanged.
            _setPropertyService.SetProperty(_ultraEditor.Value);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UltraPanel ultraPanel1;
        private UltraButton _buttonDownload;
        /// <summary>
        /// _ultraEditor holds the user's input, while _ultraLabelCurrent shows the measured value
        /// that SetValue formats.
        /// </summary>
        private CalvetixNumericEditor _ultraEditor;
        private UltraLabel _ultraLabelName;
        private UltraLabel _ultraLabelUnit;
        private UltraLabel _ultraLabelCurrent;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-held components only on explicit disposal. The base call then
            // disposes the control and its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetPropertyActionUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._buttonDownload = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelCurrent = new Infragistics.Win.Misc.UltraLabel();
            this._ultraEditor = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraLabelUnit);
            this.ultraPanel1.ClientArea.Controls.Add(this._buttonDownload);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraEditor);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraLabelName);
            this.ultraPanel1.ClientArea.Controls.Add(this._ultraLabelCurrent);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // _ultraLabelUnit
            // 
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelUnit.Appearance = appearance1;
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _buttonDownload
            // 
            resources.ApplyResources(this._buttonDownload, "_buttonDownload");
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance2.Image = global::Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.down_N;
            this._buttonDownload.Appearance = appearance2;
            this._buttonDownload.ImageSize = new System.Drawing.Size(32, 32);
            appearance3.Image = global::Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.down_P;
            this._buttonDownload.PressedAppearance = appearance3;
            this._buttonDownload.Name = "_buttonDownload";
            this._buttonDownload.Click += new System.EventHandler(this._buttonDownload_Click);
            // 
            // _ultraLabelName
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelName.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelName, "_ultraLabelName");
            this._ultraLabelName.Name = "_ultraLabelName";
            // 
            // _ultraLabelCurrent
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelCurrent.Appearance = appearance6;
            resources.ApplyResources(this._ultraLabelCurrent, "_ultraLabelCurrent");
            this._ultraLabelCurrent.Name = "_ultraLabelCurrent";
            this._ultraLabelCurrent.UseAppStyling = false;
            // 
            // _ultraEditor
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraEditor.Appearance = appearance4;
            this._ultraEditor.IsRoundDigit = false;
            this._ultraEditor.MaxLength = 15;
            this._ultraEditor.MaxValue = null;
            this._ultraEditor.MinValue = null;
            resources.ApplyResources(this._ultraEditor, "_ultraEditor");
            this._ultraEditor.Name = "_ultraEditor";
            this._ultraEditor.PromptChar = ' ';
            this._ultraEditor.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraEditor.ValueChanged += new System.EventHandler(this._ultraEditor_Leave);
            this._ultraEditor.Leave += new System.EventHandler(this._ultraEditor_Leave);
            // 
            // SetPropertyActionUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.MaximumSize = new System.Drawing.Size(0, 60);
            this.MinimumSize = new System.Drawing.Size(250, 60);
            this.Name = "SetPropertyActionUI";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraEditor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }

}
