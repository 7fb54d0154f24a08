using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;

using Calvetix.UniversalControl.GenericInterfaces;

using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Pump.ParamUI
{
    /// <summary>
    /// ConcSettingControlのデザインクラス
    /// </summary>
    public class ConcSettingControl : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase
    {
        #region define

        #region UI共通

        /// <summary>
        ///   設定画面を閉じるイベントです
        /// </summary>
        public event CloseEventHandler Close;

        /// <summary>
        /// MinimumPercentage
        /// </summary>
        private const double MinPercentage = 0;
        /// <summary>
        /// MaximumPercentage
        /// </summary>
        private const double MaxPercentage = 100;
        /// <summary>
        /// DecimalPlaces
        /// </summary>
        private const int DecimalPoint = 1;

        private System.ComponentModel.IContainer components;

        #endregion
        private Infragistics.Win.Misc.UltraLabel _ultraLabelConc;
        private System.Windows.Forms.ErrorProvider errorProvider;

        private Infragistics.Win.Misc.UltraLabel ultraLabelA1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelC1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelB1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelA2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelD1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelD2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelC2;
        private Infragistics.Win.Misc.UltraLabel ultraLabelB2;

        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericA;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericB;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericC;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericD;

        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;

        #endregion

        #region Private Method

        /// <summary>
        /// 設定画面クローズイベント
        /// </summary>
        private void FireCloseEvent()
        {
            if (Close != null)
            {
                Close();
            }
        }

        #endregion

        public Calvetix.LCDriver.LCBaseUI.DoSetParamDelegate DoSetParamHandle { get; set; }

        #region Public Method

        /// <summary>
        /// ValueValid
        /// </summary>
        public bool IsValueValid
        {
            get
            {
                if (_ultraNumericB.ValidateValue((double)MinPercentage, (double)MaxPercentage) == false)
                {
                    return false;
                }

                if (_ultraNumericC.ValidateValue((double)MinPercentage, (double)MaxPercentage) == false)
                {
                    return false;
                }

                if (_ultraNumericD.ValidateValue((double)MinPercentage, (double)MaxPercentage) == false)
                {
                    return false;
                }

                if (ValidatePercentA() == false)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// PercentB
        /// </summary>
        public double PercentB
        {
            get
            {
                return (double)_ultraNumericB.Value;
            }
            set
            {
                _ultraNumericB.Value = value;
            }
        }

        /// <summary>
        /// PercentC
        /// </summary>
        public double PercentC
        {
            get
            {
                return (double)_ultraNumericC.Value;
            }
            set
            {
                _ultraNumericC.Value = value;
            }
        }
        /// <summary>
        /// PercentD
        /// </summary>
        public double PercentD
        {
            get
            {
                return (double)_ultraNumericD.Value;
            }
            set
            {
                _ultraNumericD.Value = value;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// ConcSettingControlクラスのインスタンスを初期化します。
        /// </summary>
        public ConcSettingControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Method

        /// <summary>
        /// ValidatePercentA
        /// </summary>
        /// <returns></returns>
        private bool ValidatePercentA()
        {
            double values4;
            double values5;
            double values6;
            try
            {
                values4 = (double)_ultraNumericB.Value;
                values5 = (double)_ultraNumericC.Value;
                values6 = (double)_ultraNumericD.Value;
            }
            catch (NullReferenceException)
            {
                // 初回起動時はnullのはずなのでreturn
                return false;
            }

            double valueA = MaxPercentage - (values4 + values5 + values6);

            if (ValidatePercentage(valueA) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// numeric_ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numeric_ValueChanged(object sender, EventArgs e)
        {
            Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor ultraNumericEditor = sender as Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor;

            if (ultraNumericEditor == null)
            {
                return;
            }
            // Defaultの値チェック
            if (ultraNumericEditor.ValidateValue((double)MinPercentage, (double)MaxPercentage) == false)
            {
                SetError(ultraNumericEditor, ultraNumericEditor.ErrorText);
                return;
            }

            SetError(sender as Control, string.Empty);

            double values4;
            double values5;
            double values6;
            try
            {
                values4 = (double)_ultraNumericB.Value;
                values5 = (double)_ultraNumericC.Value;
                values6 = (double)_ultraNumericD.Value;
            }
            catch (NullReferenceException)
            {
                // 初回起動時はnullのはずなのでreturn
                return;
            }

            // A側の計算
            double valueA = MaxPercentage - (values4 + values5 + values6);

            // A側の範囲チェック
            if (ValidatePercentage(valueA) == false)
            {
                // OKボタンする地理
                SetError(
                    _ultraNumericA,
                    string.Format(
                    Calvetix.LCDriver.LC2030.Pump.Properties.Resources.ErrorMessage_InvalidRange,
                    MinPercentage, MaxPercentage, Math.Pow(10, -DecimalPoint)));

                return;
            }
            else
            {
                _ultraNumericA.Value = valueA;
                SetError(_ultraNumericA, string.Empty);
            }
        }

        /// <summary>
        /// ValidatePercentage
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool ValidatePercentage(double value)
        {
            return ((0 - value) < LC_Constant.DoubleEpsilon
                    && (value - MaxPercentage) < LC_Constant.DoubleEpsilon);
        }

        /// <summary>
        /// SetError
        /// </summary>
        /// <param name="control"></param>
        /// <param name="error"></param>
        private void SetError(Control control, string error)
        {
            this.errorProvider.SetError(control, error);

            if (string.IsNullOrEmpty(errorProvider.GetError(_ultraNumericA))
                && string.IsNullOrEmpty(errorProvider.GetError(_ultraNumericB))
                && string.IsNullOrEmpty(errorProvider.GetError(_ultraNumericC))
                && string.IsNullOrEmpty(errorProvider.GetError(_ultraNumericD)))
            {
                ultraButtonOK.Enabled = true;
            }
            else
            {
                ultraButtonOK.Enabled = false;
            }
        }

        /// <summary>
        /// OKボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            // 呼出し元（ここは基本使っていないはず。）
            if (DoSetParamHandle != null)
            {
                if (!DoSetParamHandle())
                {
                    return;
                }
            }

            // 閉じる
            if (Close != null)
            {
                Close();
            }
        }

        /// <summary>
        /// CANCELボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            // 閉じる
            if (Close != null)
            {
                Close();
            }
        }


        #endregion

        /// <summary>
        ///  使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConcSettingControl));

            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this._ultraLabelConc = new Infragistics.Win.Misc.UltraLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraLabelA1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelB1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelC1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelD1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelA2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelB2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelC2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelD2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraNumericD = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericC = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericB = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericA = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericA)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelConc
            // 
            resources.ApplyResources(this._ultraLabelConc, "_ultraLabelConc");
            this._ultraLabelConc.Name = "_ultraLabelConc";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ultraLabelA1
            // 
            resources.ApplyResources(this.ultraLabelA1, "ultraLabelA1");
            this.ultraLabelA1.Name = "ultraLabelA1";
            // 
            // ultraLabelB1
            // 
            resources.ApplyResources(this.ultraLabelB1, "ultraLabelB1");
            this.ultraLabelB1.Name = "ultraLabelB1";
            // 
            // ultraLabelC1
            // 
            resources.ApplyResources(this.ultraLabelC1, "ultraLabelC1");
            this.ultraLabelC1.Name = "ultraLabelC1";
            // 
            // ultraLabelD1
            // 
            resources.ApplyResources(this.ultraLabelD1, "ultraLabelD1");
            this.ultraLabelD1.Name = "ultraLabelD1";
            // 
            // ultraLabelA2
            // 
            resources.ApplyResources(this.ultraLabelA2, "ultraLabelA2");
            this.ultraLabelA2.Name = "ultraLabelA2";
            // 
            // ultraLabelB2
            // 
            resources.ApplyResources(this.ultraLabelB2, "ultraLabelB2");
            this.ultraLabelB2.Name = "ultraLabelB2";
            // 
            // ultraLabelC2
            // 
            resources.ApplyResources(this.ultraLabelC2, "ultraLabelC2");
            this.ultraLabelC2.Name = "ultraLabelC2";
            // 
            // ultraLabelD2
            // 
            resources.ApplyResources(this.ultraLabelD2, "ultraLabelD2");
            this.ultraLabelD2.Name = "ultraLabelD2";
            // 
            // ultraButtonOK
            // 
            resources.ApplyResources(this.ultraButtonOK, "ultraButtonOK");
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonOK.Appearance = appearance1;
            this.ultraButtonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonOK.HotTrackAppearance = appearance2;
            this.ultraButtonOK.Name = "ultraButtonOK";
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonOK.PressedAppearance = appearance3;
            this.ultraButtonOK.ShowFocusRect = false;
            this.ultraButtonOK.ShowOutline = false;
            this.ultraButtonOK.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraButtonCancel
            // 
            resources.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonCancel.Appearance = appearance5;
            this.ultraButtonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonCancel.HotTrackAppearance = appearance6;
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonCancel.PressedAppearance = appearance7;
            this.ultraButtonCancel.ShowFocusRect = false;
            this.ultraButtonCancel.ShowOutline = false;
            this.ultraButtonCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
            // 
            // _ultraNumericD
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraNumericD.Appearance = appearance4;
            this._ultraNumericD.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericD, "_ultraNumericD");
            this._ultraNumericD.MaskInput = "nnn.n";
            this._ultraNumericD.MaxLength = 15;
            this._ultraNumericD.MaxValue = null;
            this._ultraNumericD.MinValue = null;
            this._ultraNumericD.Name = "_ultraNumericD";
            this._ultraNumericD.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericD.PromptChar = ' ';
            this._ultraNumericD.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Default;
            this._ultraNumericD.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // _ultraNumericC
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraNumericC.Appearance = appearance8;
            this._ultraNumericC.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericC, "_ultraNumericC");
            this._ultraNumericC.MaskInput = "nnn.n";
            this._ultraNumericC.MaxLength = 15;
            this._ultraNumericC.MaxValue = null;
            this._ultraNumericC.MinValue = null;
            this._ultraNumericC.Name = "_ultraNumericC";
            this._ultraNumericC.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericC.PromptChar = ' ';
            this._ultraNumericC.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Default;
            this._ultraNumericC.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // _ultraNumericB
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraNumericB.Appearance = appearance9;
            this._ultraNumericB.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericB, "_ultraNumericB");
            this._ultraNumericB.MaskInput = "nnn.n";
            this._ultraNumericB.MaxLength = 15;
            this._ultraNumericB.MaxValue = null;
            this._ultraNumericB.MinValue = null;
            this._ultraNumericB.Name = "_ultraNumericB";
            this._ultraNumericB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericB.PromptChar = ' ';
            this._ultraNumericB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Default;
            this._ultraNumericB.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            // 
            // _ultraNumericA
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraNumericA.Appearance = appearance10;
            this._ultraNumericA.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericA, "_ultraNumericA");
            this._ultraNumericA.MaskInput = "nnn.n";
            this._ultraNumericA.MaxLength = 15;
            this._ultraNumericA.MaxValue = null;
            this._ultraNumericA.MinValue = null;
            this._ultraNumericA.Name = "_ultraNumericA";
            this._ultraNumericA.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericA.PromptChar = ' ';
            this._ultraNumericA.ReadOnly = true;
            this._ultraNumericA.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Default;
            this._ultraNumericA.TabStop = false;
            // 
            // ConcSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._ultraLabelConc);
            this.Controls.Add(this.ultraLabelA1);
            this.Controls.Add(this.ultraButtonOK);
            this.Controls.Add(this.ultraLabelB1);
            this.Controls.Add(this._ultraNumericD);
            this.Controls.Add(this.ultraButtonCancel);
            this.Controls.Add(this.ultraLabelC1);
            this.Controls.Add(this.ultraLabelC2);
            this.Controls.Add(this._ultraNumericC);
            this.Controls.Add(this.ultraLabelD2);
            this.Controls.Add(this.ultraLabelD1);
            this.Controls.Add(this.ultraLabelB2);
            this.Controls.Add(this._ultraNumericB);
            this.Controls.Add(this._ultraNumericA);
            this.Controls.Add(this.ultraLabelA2);
            resources.ApplyResources(this, "$this");
            this.Name = "ConcSettingControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
