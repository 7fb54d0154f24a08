/*
 * Lets the user pick position A or B for one valve with two radio buttons, and exposes the choice
 * as 0 for A or 1 for B. Reads rebuild the value from the buttons, and valid writes check the
 * matching button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
  public class SVSettingControl_11ALS : UserControl
  {
    private IContainer components;
    private ImageList imageListPictureBoxImage;
    private RadioButton radioButtonA;
    private RadioButton radioButtonB;
    private int _valvePosition;

    public int ValvePosition
    {
      get
      {
        this.UpdateValvePosition();
        return this._valvePosition;
      }
      set
      {
        // The setter ignores anything other than 0 or 1, and also the current cached value.
        if (value != 0 && value != 1 || this._valvePosition == value)
          return;
        this._valvePosition = value;
        this.OnValvePositionChanged();
      }
    }

    public SVSettingControl_11ALS()
    {
      this.InitializeComponent();
      this.OnValvePositionChanged();
    }

    private void UpdateValvePosition()
    {
      // Any state with A unchecked, including neither button checked, reads as 1.
      this._valvePosition = !this.radioButtonA.Checked ? 1 : 0;
    }

    private void OnValvePositionChanged()
    {
      switch (this._valvePosition)
      {
        case 0:
          this.radioButtonA.Checked = true;
          break;
        case 1:
          this.radioButtonB.Checked = true;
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
      this.imageListPictureBoxImage = new ImageList(this.components);
      this.radioButtonA = new RadioButton();
      this.radioButtonB = new RadioButton();
      this.SuspendLayout();
      this.imageListPictureBoxImage.ImageStream = (ImageListStreamer) new ComponentResourceManager(typeof (SVSettingControl_11ALS)).GetObject("imageListPictureBoxImage.ImageStream");
      this.imageListPictureBoxImage.TransparentColor = Color.Transparent;
      this.imageListPictureBoxImage.Images.SetKeyName(0, "L_P_11ALS_A.png");
      this.imageListPictureBoxImage.Images.SetKeyName(1, "L_P_11ALS_B.png");
      this.radioButtonA.CheckAlign = ContentAlignment.BottomCenter;
      this.radioButtonA.ImageIndex = 0;
      this.radioButtonA.ImageList = this.imageListPictureBoxImage;
      this.radioButtonA.Location = new Point(0, 0);
      this.radioButtonA.Margin = new Padding(0);
      this.radioButtonA.Name = "radioButtonA";
      this.radioButtonA.Size = new Size(53, 47);
      this.radioButtonA.TabIndex = 0;
      this.radioButtonA.TabStop = true;
      this.radioButtonA.Text = "A";
      this.radioButtonA.TextAlign = ContentAlignment.TopCenter;
      this.radioButtonA.TextImageRelation = TextImageRelation.TextAboveImage;
      this.radioButtonA.UseVisualStyleBackColor = true;
      this.radioButtonA.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
      this.radioButtonB.CheckAlign = ContentAlignment.BottomCenter;
      this.radioButtonB.ImageIndex = 1;
      this.radioButtonB.ImageList = this.imageListPictureBoxImage;
      this.radioButtonB.Location = new Point(53, 0);
      this.radioButtonB.Margin = new Padding(0);
      this.radioButtonB.Name = "radioButtonB";
      this.radioButtonB.Size = new Size(53, 47);
      this.radioButtonB.TabIndex = 1;
      this.radioButtonB.TabStop = true;
      this.radioButtonB.Text = "B";
      this.radioButtonB.TextAlign = ContentAlignment.TopCenter;
      this.radioButtonB.TextImageRelation = TextImageRelation.TextAboveImage;
      this.radioButtonB.UseVisualStyleBackColor = true;
      this.radioButtonB.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.FromArgb(222, 224, 227);
      this.Controls.Add(this.radioButtonB);
      this.Controls.Add(this.radioButtonA);
      this.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.Name = "SVSettingControl_11ALS";
      this.Size = new Size(106, 47);
      this.ResumeLayout(false);
    }
  }
}
