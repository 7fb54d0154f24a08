/*
 * An Infragistics button that shows an info image, stretched as the button background, with a
 * separate image for the disabled state. InitializeComponent sets the starting look: normal-size
 * images, an 11x11 image size, a grey back colour, borderless flat style with hot tracking, no tab
 * stop and a tooltip text read from the form resources. ResizeButton later swaps the images and
 * image size on the Appearance object built there, to match a tile size. Dispose releases the
 * container that owns the tooltip and image list.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
  public class AboutButton : UltraButton
  {
    #region Field
    /// <summary>
    /// Same 11x11 size that InitializeComponent sets, so picking Normal puts the button back to its
    /// starting size.
    /// </summary>
    private static readonly Size ImageSizeNormal= new Size(11,11);
    /// <summary>
    /// Used only for EnumTileSize.Large, together with the L_ image set.
    /// </summary>
    private static readonly Size ImageSizeLarge = new Size(16,16);

    /// <summary>
    /// Owns toolTip1 and _imageListButton, which are both built with it, so disposing it in Dispose
    /// releases both.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.ImageList _imageListButton;
    #endregion

    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    public AboutButton()
    {
      InitializeComponent();
    }
    #endregion

    /// <summary>
    /// Resize the button
    /// </summary>
    /// <param name="panelSize"></param>
    public void ResizeButton(EnumTileSize panelSize)
    {
      // Only Large switches to the L_ images and 16x16. Normal, and any other enum value through
      // the default branch, gets the starting images and 11x11 size. Calling this with Normal
      // therefore undoes an earlier Large.
      switch (panelSize)
      {
        case EnumTileSize.Normal:
          // Image could not be acquired with Properties.Resources.~~
          this.Appearance.ImageBackground = Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.Det_Info_N;
          this.Appearance.ImageBackgroundDisabled = Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.Det_Info_D;
          this.ImageSize = ImageSizeNormal;
          break;
        case EnumTileSize.Large:
          // Image could not be acquired with Properties.Resources.~~
          this.Appearance.ImageBackground = Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.L_Det_Info_N;
          this.Appearance.ImageBackgroundDisabled = Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.L_Det_Info_D;
          this.ImageSize = ImageSizeLarge;
          break;
        default:
          // Image could not be acquired with Properties.Resources.~~
          this.Appearance.ImageBackground = Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.Det_Info_N;
          this.Appearance.ImageBackgroundDisabled = Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.Det_Info_D;
          this.ImageSize = ImageSizeNormal;
          break;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // The container is disposed only on an explicit Dispose, not from a finalizer, and only if
      // InitializeComponent has created it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutButton));
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this._imageListButton = new System.Windows.Forms.ImageList(this.components);
      this.SuspendLayout();
      // 
      // _imageListButton
      // 
      this._imageListButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListButton.ImageStream")));
      this._imageListButton.TransparentColor = System.Drawing.Color.Transparent;
      this._imageListButton.Images.SetKeyName(0, "Min_Detail_N.png");
      this._imageListButton.Images.SetKeyName(1, "Min_Normal_N.png");
      // 
      // AboutButton
      // 
      appearance1.BackColor = System.Drawing.Color.FromArgb(175, 178, 182);
      appearance1.ImageBackground = Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.Det_Info_N;
      appearance1.ImageBackgroundDisabled = Calvetix.BELRARO.CBM20A.CommonUI.Properties.Resources.Det_Info_D;
      appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
      this.Appearance = appearance1;
      this.BackColorInternal = System.Drawing.Color.FromArgb(175, 178, 182);
      resources.ApplyResources(this, "$this");
      this.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
      this.ImageSize = new System.Drawing.Size(11, 11);
      this.ShowFocusRect = false;
      this.ShowOutline = false;
      this.TabStop = false;
      this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
      this.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
      this.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.ResumeLayout(false);
    }
  }
}
