/*
 * Lets the user pick valve position A or B plus a rinse check box, and packs the three controls
 * into one code. A gives 0 and B gives 1, and with rinse checked these become 3 and 13. Sizes,
 * positions, text and image choice for the buttons, the check box and the control itself come from
 * the class resources, not from code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
  public class SVSettingControl_15AL : UserControl
  {
    private IContainer components;
    private ImageList imageListPictureBoxImage;
    private RadioButton radioButtonA;
    private RadioButton radioButtonB;
    private CheckBox checkBoxRinse;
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
        int valvePosition = value;
        // The setter accepts only 0, 1, 3 and 13; it ignores any other value and the cached one.
        if (valvePosition != 0 && valvePosition != 1 && valvePosition != 13 && valvePosition != 3 || this._valvePosition == valvePosition)
          return;
        this._valvePosition = valvePosition;
        this.OnValvePositionChanged();
      }
    }

    public SVSettingControl_15AL()
    {
      this.InitializeComponent();
      this.OnValvePositionChanged();
    }

    private void UpdateValvePosition()
    {
      // The radio button picks the pair and rinse picks within it; for example, B with rinse gives
      // 13.
      if (this.radioButtonA.Checked)
        this._valvePosition = !this.checkBoxRinse.Checked ? 0 : 3;
      else
        this._valvePosition = !this.checkBoxRinse.Checked ? 1 : 13;
    }

    private void OnValvePositionChanged()
    {
      switch (this._valvePosition)
      {
        case 0:
          this.radioButtonA.Checked = true;
          this.checkBoxRinse.Checked = false;
          break;
        case 1:
          this.radioButtonB.Checked = true;
          this.checkBoxRinse.Checked = false;
          break;
        case 3:
          this.radioButtonA.Checked = true;
          this.checkBoxRinse.Checked = true;
          break;
        case 13:
          this.radioButtonB.Checked = true;
          this.checkBoxRinse.Checked = true;
          break;
      }
    }

    /// <summary>
    /// The rinse check box is wired to this handler as well, so toggling rinse also refreshes the
    /// cached code.
    /// </summary>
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
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (SVSettingControl_15AL));
      this.imageListPictureBoxImage = new ImageList(this.components);
      this.radioButtonA = new RadioButton();
      this.radioButtonB = new RadioButton();
      this.checkBoxRinse = new CheckBox();
      this.SuspendLayout();
      this.imageListPictureBoxImage.ImageStream = (ImageListStreamer) componentResourceManager.GetObject("imageListPictureBoxImage.ImageStream");
      this.imageListPictureBoxImage.TransparentColor = Color.Transparent;
      this.imageListPictureBoxImage.Images.SetKeyName(0, "L_P_11ALS_A.png");
      this.imageListPictureBoxImage.Images.SetKeyName(1, "L_P_11ALS_B.png");
      
      // radioButtonA
      componentResourceManager.ApplyResources(this.radioButtonA, "radioButtonA");
      this.radioButtonA.ImageList = this.imageListPictureBoxImage;
      this.radioButtonA.Name = "radioButtonA";
      this.radioButtonA.TabStop = true;
      this.radioButtonA.UseVisualStyleBackColor = true;
      this.radioButtonA.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
      // radioButtonB
      componentResourceManager.ApplyResources(this.radioButtonB, "radioButtonB");
      this.radioButtonB.ImageList = this.imageListPictureBoxImage;
      this.radioButtonB.Name = "radioButtonB";
      this.radioButtonB.TabStop = true;
      this.radioButtonB.UseVisualStyleBackColor = true;
      this.radioButtonB.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
      // checkBoxRinse
      componentResourceManager.ApplyResources(this.checkBoxRinse, "checkBoxRinse");
      this.checkBoxRinse.Name = "checkBoxRinse";
      this.checkBoxRinse.UseVisualStyleBackColor = true;
      this.checkBoxRinse.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
      // SVSettingControl_15AL
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = Color.FromArgb(222, 224, 227);
      this.Controls.Add(this.checkBoxRinse);
      this.Controls.Add(this.radioButtonB);
      this.Controls.Add(this.radioButtonA);
      componentResourceManager.ApplyResources(this, "$this");
      this.Name = "SVSettingControl_15AL";
      this.ResumeLayout(false);
    }
  }
}
