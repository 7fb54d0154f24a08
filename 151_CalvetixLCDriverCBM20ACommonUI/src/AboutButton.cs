/*
 * A flat, borderless Infragistics button that shows a stretched info image with a resource
 * tooltip. The constructor builds its initial Normal-size look. ResizeButton later swaps the
 * enabled and disabled images and the image size to match the tile size. Dispose releases the
 * container that owns the tooltip and image list.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

using Calvetix.LCDriver.CBM20A.CommonUI.Properties;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// クラス概要：CBM20A UI用Aboutボタンサポートクラス
    /// CBM20A UI用Aboutボタンサポートクラス
    /// </summary>
    public class AboutButton : UltraButton
    {
        #region <<定数・変数>>

        // Normalイメージのサイズ
        private static readonly Size ImageSizeNormal = new Size(11, 11);
        // Largeイメージのサイズ
        private static readonly Size ImageSizeLarge = new Size(16, 16);

        /// <summary>
        /// Owns toolTip1 and _imageListButton, so disposing it in Dispose releases both with the
        /// button.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        /// <summary>
        /// Filled from the serialized resource stream, with two keyed entries.
        /// </summary>
        private ImageList _imageListButton;
        #endregion

        #region <<メソッド群>>
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AboutButton()
        {
            // 'コンポーネント の設計をサポートするために必要です。
            InitializeComponent();
        }

        /// <summary>
        /// ボタンサイズを再設定する
        /// </summary>
        /// <param name="panelSize">パネルのサイズ</param>
        public void ResizeButton(EnumTileSize panelSize)
        {
            // Each branch sets the enabled image, the disabled image and the size together, so
            // they always match.
            switch (panelSize)
            {
                case EnumTileSize.Normal:
                    this.Appearance.ImageBackground = Properties.Resources.Det_Info_N;
                    this.Appearance.ImageBackgroundDisabled = Properties.Resources.Det_Info_D;
                    this.ImageSize = ImageSizeNormal;
                    break;
                case EnumTileSize.Large:
                    this.Appearance.ImageBackground = Properties.Resources.L_Det_Info_N;
                    this.Appearance.ImageBackgroundDisabled = Properties.Resources.L_Det_Info_D;
                    this.ImageSize = ImageSizeLarge;
                    break;
                // Any unrecognized tile size falls back to the Normal images at 11x11, which is
                // the same look the constructor sets up.
                default:
                    this.Appearance.ImageBackground = Properties.Resources.Det_Info_N;
                    this.Appearance.ImageBackgroundDisabled = Properties.Resources.Det_Info_D;
                    this.ImageSize = ImageSizeNormal;
                    break;
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, never from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the starting look: the Normal images and 11x11 size on a grey background, with
        /// focus outline and tab stop turned off.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutButton));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.toolTip1 = new ToolTip(this.components);
            this._imageListButton = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // _imageListButton
            // 
            this._imageListButton.ImageStream = ((ImageListStreamer)(resources.GetObject("_imageListButton.ImageStream")));
            this._imageListButton.TransparentColor = Color.Transparent;
            this._imageListButton.Images.SetKeyName(0, "Min_Detail_N.png");
            this._imageListButton.Images.SetKeyName(1, "Min_Normal_N.png");
            // 
            // AboutButton
            // 
            appearance1.BackColor = Color.FromArgb(175, 178, 182);
            appearance1.ImageBackground = Properties.Resources.Det_Info_N;
            appearance1.ImageBackgroundDisabled = Properties.Resources.Det_Info_D;
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.Appearance = appearance1;
            this.BackColorInternal = Color.FromArgb(175, 178, 182);
            resources.ApplyResources(this, "$this");
            this.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ImageSize = new Size(11, 11);
            this.ShowFocusRect = false;
            this.ShowOutline = false;
            this.TabStop = false;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
