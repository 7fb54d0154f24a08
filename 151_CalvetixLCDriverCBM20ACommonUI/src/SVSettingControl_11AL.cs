/*
 * Lets the user set three valves, each to A or B, and packs the choices into one integer made of
 * the digits of the valves at B, in ascending order, or 0 when all are at A. For example, valve 2
 * at B gives 2, valves 1 and 3 give 13, and all three give 123. Every button change and every read
 * rebuild this integer from the buttons, and a valid write pushes it back onto them. Each valve's
 * two buttons sit in their own group box, so checking one clears only its partner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
  public class SVSettingControl_11AL : UserControl
  {
    private IContainer components;
    private ImageList imageListPictureBoxImage;
    private RadioButton radioButton1A;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
    private RadioButton radioButton1B;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
    private RadioButton radioButton2B;
    private RadioButton radioButton2A;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
    private RadioButton radioButton3B;
    private RadioButton radioButton3A;
    /// <summary>
    /// Cached code, starting at 0, which the constructor turns into all three valves at A.
    /// </summary>
    private int _valvePosition;

    public int ValvePosition
    {
      get
      {
        // Re-reads the buttons so the result matches the screen rather than an older cached value.
        this.UpdateValvePosition();
        return this._valvePosition;
      }
      set
      {
        int valvePosition = value;
        // The setter ignores, without error, anything outside the eight codes (for example 4 or
        // 21) and any value equal to the cache.
        if ((valvePosition < 0 || valvePosition > 3) && valvePosition != 12 && valvePosition != 13 && valvePosition != 23 && valvePosition != 123 || 
            this._valvePosition == valvePosition)
          return;
        this._valvePosition = valvePosition;
        this.OnValvePositionChanged();
      }
    }

    public SVSettingControl_11AL()
    {
      this.InitializeComponent();
      this.OnValvePositionChanged();
    }

    /// <summary>
    /// Tests the A buttons of valves 1, 2 and 3 in turn; for example, 1A checked, 2A clear and 3A
    /// checked yields 2.
    /// </summary>
    private void UpdateValvePosition()
    {
      if (this.radioButton1A.Checked)
      {
        if (this.radioButton2A.Checked)
        {
          if (this.radioButton3A.Checked)
            this._valvePosition = 0;
          else
            this._valvePosition = 3;
        }
        else if (this.radioButton3A.Checked)
          this._valvePosition = 2;
        else
          this._valvePosition = 23;
      }
      else if (this.radioButton2A.Checked)
      {
        if (this.radioButton3A.Checked)
          this._valvePosition = 1;
        else
          this._valvePosition = 13;
      }
      else if (this.radioButton3A.Checked)
        this._valvePosition = 12;
      else
        this._valvePosition = 123;
    }

    /// <summary>
    /// Each Checked change fires radioButton_CheckedChanged, which rebuilds the cache from half-set
    /// buttons. The switch has already read its value, and once every assignment is done the cache
    /// equals the requested code, as in 0 to 12: 1 after 1B, then 12 after 2B.
    /// </summary>
    private void OnValvePositionChanged()
    {
      switch (this._valvePosition)
      {
        case 0:
          this.radioButton1A.Checked = true;
          this.radioButton2A.Checked = true;
          this.radioButton3A.Checked = true;
          break;
        case 1:
          this.radioButton1B.Checked = true;
          this.radioButton2A.Checked = true;
          this.radioButton3A.Checked = true;
          break;
        case 2:
          this.radioButton1A.Checked = true;
          this.radioButton2B.Checked = true;
          this.radioButton3A.Checked = true;
          break;
        case 3:
          this.radioButton1A.Checked = true;
          this.radioButton2A.Checked = true;
          this.radioButton3B.Checked = true;
          break;
        case 12:
          this.radioButton1B.Checked = true;
          this.radioButton2B.Checked = true;
          this.radioButton3A.Checked = true;
          break;
        case 13:
          this.radioButton1B.Checked = true;
          this.radioButton2A.Checked = true;
          this.radioButton3B.Checked = true;
          break;
        case 23:
          this.radioButton1A.Checked = true;
          this.radioButton2B.Checked = true;
          this.radioButton3B.Checked = true;
          break;
        case 123:
          this.radioButton1B.Checked = true;
          this.radioButton2B.Checked = true;
          this.radioButton3B.Checked = true;
          break;
      }
    }

    private void radioButton_CheckedChanged(object sender, EventArgs e)
    {
      this.UpdateValvePosition();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (SVSettingControl_11AL));
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      this.imageListPictureBoxImage = new ImageList(this.components);
      this.radioButton1A = new RadioButton();
      this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
      this.radioButton1B = new RadioButton();
      this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
      this.radioButton2B = new RadioButton();
      this.radioButton2A = new RadioButton();
      this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
      this.radioButton3B = new RadioButton();
      this.radioButton3A = new RadioButton();
      ((ISupportInitialize) this.ultraGroupBox1).BeginInit();
      this.ultraGroupBox1.SuspendLayout();
      ((ISupportInitialize) this.ultraGroupBox2).BeginInit();
      this.ultraGroupBox2.SuspendLayout();
      ((ISupportInitialize) this.ultraGroupBox3).BeginInit();
      this.ultraGroupBox3.SuspendLayout();
      this.SuspendLayout();
      this.imageListPictureBoxImage.ImageStream = (ImageListStreamer) componentResourceManager.GetObject("imageListPictureBoxImage.ImageStream");
      this.imageListPictureBoxImage.TransparentColor = Color.Transparent;
      this.imageListPictureBoxImage.Images.SetKeyName(0, "P_11AL_A.png");
      this.imageListPictureBoxImage.Images.SetKeyName(1, "P_11AL_B.png");
      this.radioButton1A.CheckAlign = ContentAlignment.BottomCenter;
      this.radioButton1A.ImageIndex = 0;
      this.radioButton1A.ImageList = this.imageListPictureBoxImage;
      this.radioButton1A.Location = new Point(3, 22);
      this.radioButton1A.Name = "radioButton1A";
      this.radioButton1A.Size = new Size(28, 40);
      this.radioButton1A.TabIndex = 0;
      this.radioButton1A.TabStop = true;
      this.radioButton1A.Text = "A";
      this.radioButton1A.TextAlign = ContentAlignment.MiddleCenter;
      this.radioButton1A.TextImageRelation = TextImageRelation.TextAboveImage;
      this.radioButton1A.UseVisualStyleBackColor = true;
      this.radioButton1A.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
      this.ultraGroupBox1.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Near;
      appearance1.BorderColor = Color.FromArgb(137, 140, 143);
      this.ultraGroupBox1.ContentAreaAppearance = appearance1;
      this.ultraGroupBox1.Controls.Add((Control) this.radioButton1B);
      this.ultraGroupBox1.Controls.Add((Control) this.radioButton1A);
      this.ultraGroupBox1.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
      this.ultraGroupBox1.Location = new Point(0, 0);
      this.ultraGroupBox1.Name = "ultraGroupBox1";
      this.ultraGroupBox1.Size = new Size(62, 70);
      this.ultraGroupBox1.TabIndex = 1;
      this.ultraGroupBox1.Text = "Valve 1";
      this.radioButton1B.CheckAlign = ContentAlignment.BottomCenter;
      this.radioButton1B.ImageIndex = 1;
      this.radioButton1B.ImageList = this.imageListPictureBoxImage;
      this.radioButton1B.Location = new Point(31, 22);
      this.radioButton1B.Name = "radioButton1B";
      this.radioButton1B.Size = new Size(28, 40);
      this.radioButton1B.TabIndex = 1;
      this.radioButton1B.TabStop = true;
      this.radioButton1B.Text = "B";
      this.radioButton1B.TextAlign = ContentAlignment.MiddleCenter;
      this.radioButton1B.TextImageRelation = TextImageRelation.TextAboveImage;
      this.radioButton1B.UseVisualStyleBackColor = true;
      this.radioButton1B.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
      this.ultraGroupBox2.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Near;
      appearance2.BorderColor = Color.FromArgb(137, 140, 143);
      this.ultraGroupBox2.ContentAreaAppearance = appearance2;
      this.ultraGroupBox2.Controls.Add((Control) this.radioButton2B);
      this.ultraGroupBox2.Controls.Add((Control) this.radioButton2A);
      this.ultraGroupBox2.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
      this.ultraGroupBox2.Location = new Point(68, 0);
      this.ultraGroupBox2.Name = "ultraGroupBox2";
      this.ultraGroupBox2.Size = new Size(62, 70);
      this.ultraGroupBox2.TabIndex = 2;
      this.ultraGroupBox2.Text = "Valve 2";
      this.radioButton2B.CheckAlign = ContentAlignment.BottomCenter;
      this.radioButton2B.ImageIndex = 1;
      this.radioButton2B.ImageList = this.imageListPictureBoxImage;
      this.radioButton2B.Location = new Point(31, 22);
      this.radioButton2B.Name = "radioButton2B";
      this.radioButton2B.Size = new Size(28, 40);
      this.radioButton2B.TabIndex = 1;
      this.radioButton2B.TabStop = true;
      this.radioButton2B.Text = "B";
      this.radioButton2B.TextAlign = ContentAlignment.MiddleCenter;
      this.radioButton2B.TextImageRelation = TextImageRelation.TextAboveImage;
      this.radioButton2B.UseVisualStyleBackColor = true;
      this.radioButton2B.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
      this.radioButton2A.CheckAlign = ContentAlignment.BottomCenter;
      this.radioButton2A.ImageIndex = 0;
      this.radioButton2A.ImageList = this.imageListPictureBoxImage;
      this.radioButton2A.Location = new Point(3, 22);
      this.radioButton2A.Name = "radioButton2A";
      this.radioButton2A.Size = new Size(28, 40);
      this.radioButton2A.TabIndex = 0;
      this.radioButton2A.TabStop = true;
      this.radioButton2A.Text = "A";
      this.radioButton2A.TextAlign = ContentAlignment.MiddleCenter;
      this.radioButton2A.TextImageRelation = TextImageRelation.TextAboveImage;
      this.radioButton2A.UseVisualStyleBackColor = true;
      this.radioButton2A.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
      this.ultraGroupBox3.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Near;
      appearance3.BorderColor = Color.FromArgb(137, 140, 143);
      this.ultraGroupBox3.ContentAreaAppearance = appearance3;
      this.ultraGroupBox3.Controls.Add((Control) this.radioButton3B);
      this.ultraGroupBox3.Controls.Add((Control) this.radioButton3A);
      this.ultraGroupBox3.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
      this.ultraGroupBox3.Location = new Point(136, 0);
      this.ultraGroupBox3.Name = "ultraGroupBox3";
      this.ultraGroupBox3.Size = new Size(62, 70);
      this.ultraGroupBox3.TabIndex = 3;
      this.ultraGroupBox3.Text = "Valve 3";
      this.radioButton3B.CheckAlign = ContentAlignment.BottomCenter;
      this.radioButton3B.ImageIndex = 1;
      this.radioButton3B.ImageList = this.imageListPictureBoxImage;
      this.radioButton3B.Location = new Point(31, 22);
      this.radioButton3B.Name = "radioButton3B";
      this.radioButton3B.Size = new Size(28, 40);
      this.radioButton3B.TabIndex = 1;
      this.radioButton3B.TabStop = true;
      this.radioButton3B.Text = "B";
      this.radioButton3B.TextAlign = ContentAlignment.MiddleCenter;
      this.radioButton3B.TextImageRelation = TextImageRelation.TextAboveImage;
      this.radioButton3B.UseVisualStyleBackColor = true;
      this.radioButton3B.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
      this.radioButton3A.CheckAlign = ContentAlignment.BottomCenter;
      this.radioButton3A.ImageIndex = 0;
      this.radioButton3A.ImageList = this.imageListPictureBoxImage;
      this.radioButton3A.Location = new Point(3, 22);
      this.radioButton3A.Name = "radioButton3A";
      this.radioButton3A.Size = new Size(28, 40);
      this.radioButton3A.TabIndex = 0;
      this.radioButton3A.TabStop = true;
      this.radioButton3A.Text = "A";
      this.radioButton3A.TextAlign = ContentAlignment.MiddleCenter;
      this.radioButton3A.TextImageRelation = TextImageRelation.TextAboveImage;
      this.radioButton3A.UseVisualStyleBackColor = true;
      this.radioButton3A.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.FromArgb(222, 224, 227);
      this.Controls.Add(this.ultraGroupBox3);
      this.Controls.Add(this.ultraGroupBox2);
      this.Controls.Add(this.ultraGroupBox1);
      this.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.Name = "SVSettingControl_11AL";
      this.Size = new Size(198, 70);
      ((ISupportInitialize) this.ultraGroupBox1).EndInit();
      this.ultraGroupBox1.ResumeLayout(false);
      ((ISupportInitialize) this.ultraGroupBox2).EndInit();
      this.ultraGroupBox2.ResumeLayout(false);
      ((ISupportInitialize) this.ultraGroupBox3).EndInit();
      this.ultraGroupBox3.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
