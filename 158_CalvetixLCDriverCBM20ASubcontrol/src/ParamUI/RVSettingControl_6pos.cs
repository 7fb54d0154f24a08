/*
 * Presents a valve position from 1 to 6 as a row of six image radio buttons, each 50 pixels wide
 * and placed 50 pixels to the right of the previous one. The stored position and the checked
 * button are kept in step in both directions. OnValvePositionChanged pushes the stored number onto
 * a button, and UpdateValvePosition reads the checked button back into the number. The
 * ValvePosition property calls the second before a read and the first after a write.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller.ParamUI
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class RVSettingControl_6pos : UserControl
    {
        /// <summary>
        /// Starts at 1 and keeps its last value whenever no button is checked.
        /// </summary>
        private int _valvePosition = 1;
        private IContainer components;
        private ImageList imageListPictureBoxImage;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;

        public RVSettingControl_6pos()
        {
            this.InitializeComponent();
            // Checks radioButton1 for the default position, so the control never starts with all
            // six buttons clear.
            this.OnValvePositionChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(RVSettingControl_6pos));
            this.imageListPictureBoxImage = new ImageList(this.components);
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.radioButton5 = new RadioButton();
            this.radioButton6 = new RadioButton();
            this.SuspendLayout();
            this.imageListPictureBoxImage.ImageStream = (ImageListStreamer)manager.GetObject("imageListPictureBoxImage.ImageStream");
            this.imageListPictureBoxImage.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPictureBoxImage.Images.SetKeyName(0, "O_ValveL_1.png");
            this.imageListPictureBoxImage.Images.SetKeyName(1, "O_ValveL_2.png");
            this.imageListPictureBoxImage.Images.SetKeyName(2, "O_ValveL_3.png");
            this.imageListPictureBoxImage.Images.SetKeyName(3, "O_ValveL_4.png");
            this.imageListPictureBoxImage.Images.SetKeyName(4, "O_ValveL_5.png");
            this.imageListPictureBoxImage.Images.SetKeyName(5, "O_ValveL_6.png");
            this.radioButton1.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton1.ImageIndex = 0;
            this.radioButton1.ImageList = this.imageListPictureBoxImage;
            this.radioButton1.Location = new System.Drawing.Point(0, 0);
            this.radioButton1.Margin = new Padding(0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(50, 0x3f);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton2.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton2.ImageIndex = 1;
            this.radioButton2.ImageList = this.imageListPictureBoxImage;
            this.radioButton2.Location = new System.Drawing.Point(50, 0);
            this.radioButton2.Margin = new Padding(0);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(50, 0x3f);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton3.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton3.ImageIndex = 2;
            this.radioButton3.ImageList = this.imageListPictureBoxImage;
            this.radioButton3.Location = new System.Drawing.Point(100, 0);
            this.radioButton3.Margin = new Padding(0);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(50, 0x3f);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton4.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton4.ImageIndex = 3;
            this.radioButton4.ImageList = this.imageListPictureBoxImage;
            this.radioButton4.Location = new System.Drawing.Point(150, 0);
            this.radioButton4.Margin = new Padding(0);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(50, 0x3f);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.TabStop = true;
            this.radioButton4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton5.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton5.ImageIndex = 4;
            this.radioButton5.ImageList = this.imageListPictureBoxImage;
            this.radioButton5.Location = new System.Drawing.Point(200, 0);
            this.radioButton5.Margin = new Padding(0);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(50, 0x3f);
            this.radioButton5.TabIndex = 4;
            this.radioButton5.TabStop = true;
            this.radioButton5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton6.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton6.ImageIndex = 5;
            this.radioButton6.ImageList = this.imageListPictureBoxImage;
            this.radioButton6.Location = new System.Drawing.Point(250, 0);
            this.radioButton6.Margin = new Padding(0);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(50, 0x3f);
            this.radioButton6.TabIndex = 5;
            this.radioButton6.TabStop = true;
            this.radioButton6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.radioButton6.UseVisualStyleBackColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0xde, 0xe0, 0xe3);
            this.Controls.Add(this.radioButton6);
            this.Controls.Add(this.radioButton5);
            this.Controls.Add(this.radioButton4);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "RVSettingControl_6pos";
            this.Size = new System.Drawing.Size(300, 0x3f);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Maps the stored number to its button, so 3 checks radioButton3. The buttons share one
        /// parent and so clear each other, leaving only that one checked. A value outside 1 to 6
        /// matches no case and changes nothing.
        /// </summary>
        private void OnValvePositionChanged()
        {
            switch (this._valvePosition)
            {
                case 1:
                    this.radioButton1.Checked = true;
                    return;

                case 2:
                    this.radioButton2.Checked = true;
                    return;

                case 3:
                    this.radioButton3.Checked = true;
                    return;

                case 4:
                    this.radioButton4.Checked = true;
                    return;

                case 5:
                    this.radioButton5.Checked = true;
                    return;

                case 6:
                    this.radioButton6.Checked = true;
                    return;
            }
        }

        /// <summary>
        /// Tests the buttons in order and takes the first checked one. If none is checked, the
        /// previous position stays.
        /// </summary>
        private void UpdateValvePosition()
        {
            if (this.radioButton1.Checked)
            {
                this._valvePosition = 1;
            }
            else if (this.radioButton2.Checked)
            {
                this._valvePosition = 2;
            }
            else if (this.radioButton3.Checked)
            {
                this._valvePosition = 3;
            }
            else if (this.radioButton4.Checked)
            {
                this._valvePosition = 4;
            }
            else if (this.radioButton5.Checked)
            {
                this._valvePosition = 5;
            }
            else if (this.radioButton6.Checked)
            {
                this._valvePosition = 6;
            }
        }

        /// <summary>
        /// The getter reads the buttons first, so a click by the user shows up in the result. The
        /// setter drops 0, 7 or any other value outside 1 to 6 without error.
        /// </summary>
        public int ValvePosition
        {
            get
            {
                this.UpdateValvePosition();
                return this._valvePosition;
            }
            set
            {
                if ((value < 1) || (6 < value))
                {
                    return;
                }
                this._valvePosition = value;
                this.OnValvePositionChanged();
            }
        }
    }
}
