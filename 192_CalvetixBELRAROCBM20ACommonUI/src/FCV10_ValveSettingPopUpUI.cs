/*
 * Popup control that shows valves A to D as pictures, one of which carries the "on" image, held in
 * _valveOnPicture. Each picture's Tag stores its index into VALVE_MODES. UpdateUI turns a mode
 * letter into the selected picture, and GetData turns the selected picture back into its letter.
 * Both accept only three ValveType values and throw for the others. Clicking a picture selects it
 * through the same SetValveImage path.
 */
using System;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

using Infragistics.Win.UltraWinEditors;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// ソレノイドバルブ設定ポップアップUIです。
    /// </summary>
    public class FCV10_ValveSettingPopUpUI : UserControl, ISolenoidValvePopupControlContainer
    {
        /// <summary>
        /// バルブ ON 状態
        /// </summary>
        private static readonly int VALVE_ON = 1;

        /// <summary>
        /// バルブ OFF 状態
        /// </summary>
        private static readonly int VALVE_OFF = 0;

        /// <summary>
        /// These indices serve both as Tag values and as positions in VALVE_MODES, so their order
        /// must match pictures A to D.
        /// </summary>
        private static readonly int MODE_A = 0;
        private static readonly int MODE_B = 1;
        private static readonly int MODE_C = 2;
        private static readonly int MODE_D = 3;

        /// <summary>
        /// Letters exchanged with callers; for example, index 2 stands for "C".
        /// </summary>
        private static readonly string[] VALVE_MODES = { "A", "B", "C", "D" };

        /// <summary>
        /// 『ON』となったピクチャーボックスを保持します。
        /// </summary>
        private UltraPictureBox _valveOnPicture;

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private UltraPictureBox _ultraPictureValveA;
        /// <summary>
        /// The image list holds the off image at index 0 and the on image at index 1, matching
        /// VALVE_OFF and VALVE_ON.
        /// </summary>
        private System.Windows.Forms.ImageList _imageListValve;
        private UltraPictureBox _ultraPictureValveB;
        private UltraPictureBox _ultraPictureValveC;
        private UltraPictureBox _ultraPictureValveD;

        /// <summary>
        /// 初期化を要求するだけに留めます。
        /// </summary>
        public FCV10_ValveSettingPopUpUI()
        {
            InitializeComponent();

            // Tags are set after InitializeComponent, which creates the pictures. GetData casts
            // each Tag back to int.
            this._ultraPictureValveA.Tag = MODE_A;
            this._ultraPictureValveB.Tag = MODE_B;
            this._ultraPictureValveC.Tag = MODE_C;
            this._ultraPictureValveD.Tag = MODE_D;

            // 『バルブ A』を『ON』の状態とします。
            this._valveOnPicture = this._ultraPictureValveA;
            // Starting with A as the single "on" picture sets up the rule SetValveImage relies on:
            // the picture it switches off is the only one showing the on image.
            this._ultraPictureValveA.Image = this._imageListValve.Images[VALVE_ON];

            this._ultraPictureValveB.Image = this._imageListValve.Images[VALVE_OFF];
            this._ultraPictureValveC.Image = this._imageListValve.Images[VALVE_OFF];
            this._ultraPictureValveD.Image = this._imageListValve.Images[VALVE_OFF];
        }

        #region プロパティの実装

        /// <summary>
        /// バルブの種類を取得したり、バルブの種類を設定したりします
        /// </summary>
        public EnumSolenoidValveType ValveType { get; set; }

        #endregion プロパティの実装

        #region 公開メソッドの実装

        /// <summary>
        /// 『バルブ情報』を内部 UI に反映します。
        /// </summary>
        /// <param name="solenoidValveMode">バルブ動作モードを表す <see cref="System.String" /> クラスのインスタンスです。</param>
        /// <returns>常に <c>true</c> です。</returns>
        public bool UpdateUI(string solenoidValveMode)
        {
            // The three supported types take the same path. Any other ValveType throws the
            // exception built by ExceptionHelper.
            switch (this.ValveType)
            {
                case EnumSolenoidValveType.LPGEUnit:
                    SetValveMode(solenoidValveMode);
                    break;

                case EnumSolenoidValveType.FCV10AL:
                    SetValveMode(solenoidValveMode);
                    break;

                case EnumSolenoidValveType.FCV10ALvp:
                    SetValveMode(solenoidValveMode);
                    break;

                default:
                    throw ExceptionHelper.CreateArgumentException("Invalid solenoid valve type", true);
            }
            return true;
        }

        /// <summary>
        /// バルブ設定を戻り値に渡します。
        /// </summary>
        /// <returns>UI に登録済みのソレノイドバルブ設定を示す文字列を返します。</returns>
        public string GetData()
        {
            string retVal = string.Empty;

            switch (this.ValveType)
            {
                case EnumSolenoidValveType.LPGEUnit:
                    // The Tag of the selected picture indexes VALVE_MODES; for example, with valve
                    // C selected, Tag 2 gives "C".
                    retVal = VALVE_MODES[(int)this._valveOnPicture.Tag];
                    break;

                case EnumSolenoidValveType.FCV10AL:
                    retVal = VALVE_MODES[(int)this._valveOnPicture.Tag];
                    break;

                case EnumSolenoidValveType.FCV10ALvp:
                    retVal = VALVE_MODES[(int)this._valveOnPicture.Tag];
                    break;

                default:
                    throw ExceptionHelper.CreateArgumentException("Invalid solenoid valve type", true);
            }

            return retVal;
        }

        #endregion  公開メソッドの実装

        #region プライベートメソッドの実装

        /// <summary>
        /// 現在の電磁弁 ON 状態を示すピクチャーボックスの画像を切り替えます。
        /// </summary>
        /// <param name="solenoidValveMode">バルブ動作モードを表す <see cref="System.String" /> クラスのインスタンスです。</param>
        private void SetValveMode(string solenoidValveMode)
        {
            UltraPictureBox valveOn = null;

            // The comparison is exact, so "a", null or any other text falls through to the last
            // branch.
            if (solenoidValveMode == VALVE_MODES[MODE_A])
            {
                valveOn = this._ultraPictureValveA;
            }
            else if (solenoidValveMode == VALVE_MODES[MODE_B])
            {
                valveOn = this._ultraPictureValveB;
            }
            else if (solenoidValveMode == VALVE_MODES[MODE_C])
            {
                valveOn = this._ultraPictureValveC;
            }
            else if (solenoidValveMode == VALVE_MODES[MODE_D])
            {
                valveOn = this._ultraPictureValveD;
            }
            else
            {
                // An unrecognised mode selects valve A, so one picture always shows the on image.
                valveOn = this._ultraPictureValveA;
            }

            this.SetValveImage(valveOn);                           //  画像の更新処理を定義したこれまでに実装済みのメソッドを起動します。
        }

        /// <summary>
        /// 現在の電磁弁 ON 状態を示すピクチャーボックスの画像を切り替えます。
        /// </summary>
        /// <param name="valveOn">ON 状態とするピクチャーボックスを指定する <see cref="Infragistics.Win.UltraWinEditors.UltraPictureBox"/> クラスのインスタンスです。</param>
        private void SetValveImage(UltraPictureBox valveOn)
        {
            // 一度 OFF にした電磁弁の画像を ON にしなければならない理由は無いので、
            // 常に OFF状態となっている画像を ON に切り替える仕様だけを実装します。
            this._valveOnPicture.Image = this._imageListValve.Images[VALVE_OFF];
            // Off is applied before on, so when valveOn is already the selected picture it still
            // ends up showing on.
            valveOn.Image = this._imageListValve.Images[VALVE_ON];
            this._valveOnPicture = valveOn;
        }

        #region 電磁弁画像単位のイベント ハンドラの実装

        /// <summary>
        /// 電磁弁イメージピクチャーボックス Click ハンドラです。
        /// </summary>
        /// <param name="sender">発生イベントを送信したオブジェクトへの参照が入っています。</param>
        /// <param name="e">イベントに関連した情報が入っています。</param>
        private void PictureValve_Click(object sender, EventArgs e)
        {
            // All four pictures share this handler. A click raises no event of its own; callers
            // read the choice later through GetData.
            UltraPictureBox sendControl = sender as UltraPictureBox;
            if (sendControl != null)
            {
                this.SetValveImage(sendControl);
            }
        }
        #endregion  電磁弁画像単位のイベント ハンドラの実装

        #endregion プライベートメソッドの実装

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を設定し、それ以外は false を設定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the image list, which is disposed with this control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabel1A;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCV10_ValveSettingPopUpUI));
            Infragistics.Win.Misc.UltraLabel ultraLabel1B;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel1;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel2;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraPictureValveA = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._imageListValve = new System.Windows.Forms.ImageList(this.components);
            this._ultraPictureValveB = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraPictureValveC = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraPictureValveD = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            _ultraLabel1A = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1B = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // _ultraLabel1A
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            appearance1.ForceApplyResources = "FontData|";
            _ultraLabel1A.Appearance = appearance1;
            resources.ApplyResources(_ultraLabel1A, "_ultraLabel1A");
            _ultraLabel1A.Name = "_ultraLabel1A";
            // 
            // ultraLabel1B
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            appearance4.ForceApplyResources = "FontData|";
            ultraLabel1B.Appearance = appearance4;
            resources.ApplyResources(ultraLabel1B, "ultraLabel1B");
            ultraLabel1B.Name = "ultraLabel1B";
            // 
            // ultraLabel1
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForceApplyResources = "FontData|";
            ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(ultraLabel1, "ultraLabel1");
            ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabel2
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            appearance3.ForceApplyResources = "FontData|";
            ultraLabel2.Appearance = appearance3;
            resources.ApplyResources(ultraLabel2, "ultraLabel2");
            ultraLabel2.Name = "ultraLabel2";
            // 
            // _ultraPictureValveA
            // 
            this._ultraPictureValveA.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this._ultraPictureValveA, "_ultraPictureValveA");
            this._ultraPictureValveA.Name = "_ultraPictureValveA";
            this._ultraPictureValveA.Click += new System.EventHandler(this.PictureValve_Click);
            // 
            // _imageListValve
            // 
            this._imageListValve.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListValve.ImageStream")));
            this._imageListValve.TransparentColor = System.Drawing.Color.Transparent;
            this._imageListValve.Images.SetKeyName(0, "valveinout-Off.PNG");
            this._imageListValve.Images.SetKeyName(1, "valveinout-On.PNG");
            // 
            // _ultraPictureValveB
            // 
            this._ultraPictureValveB.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this._ultraPictureValveB, "_ultraPictureValveB");
            this._ultraPictureValveB.Name = "_ultraPictureValveB";
            this._ultraPictureValveB.Click += new System.EventHandler(this.PictureValve_Click);
            // 
            // _ultraPictureValveC
            // 
            this._ultraPictureValveC.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this._ultraPictureValveC, "_ultraPictureValveC");
            this._ultraPictureValveC.Name = "_ultraPictureValveC";
            this._ultraPictureValveC.Click += new System.EventHandler(this.PictureValve_Click);
            // 
            // _ultraPictureValveD
            // 
            this._ultraPictureValveD.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this._ultraPictureValveD, "_ultraPictureValveD");
            this._ultraPictureValveD.Name = "_ultraPictureValveD";
            this._ultraPictureValveD.Click += new System.EventHandler(this.PictureValve_Click);
            // 
            // FCV10_ValveSettingPopUpUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._ultraPictureValveD);
            this.Controls.Add(this._ultraPictureValveC);
            this.Controls.Add(this._ultraPictureValveB);
            this.Controls.Add(ultraLabel1);
            this.Controls.Add(ultraLabel2);
            this.Controls.Add(_ultraLabel1A);
            this.Controls.Add(ultraLabel1B);
            this.Controls.Add(this._ultraPictureValveA);
            this.Name = "FCV10_ValveSettingPopUpUI";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
