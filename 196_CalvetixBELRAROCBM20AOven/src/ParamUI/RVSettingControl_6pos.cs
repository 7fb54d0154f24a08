/*
 * Presents a six-way valve selector as a row of image radio buttons and reports the choice through
 * ValvePosition as 1 to 6. The integer field and the buttons mirror each other. Assigning the
 * property checks the matching button, and both the getter and every button's CheckedChanged
 * handler copy the checked button back into the field. The constructor builds the buttons first
 * and then applies the starting value of 1, so radioButton1 is selected on a new control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Calvetix.BELRARO.CBM20A.Oven.ParamUI
{
    public class RVSettingControl_6pos : UserControl
    {
        /// <summary>
        /// Values outside 1 to 6, including 0, are ignored without error. There is no same-value
        /// check, so assigning the current position still runs OnValvePositionChanged.
        /// </summary>
        [SuppressMessage("Microsoft.Design",
            "CA1033:InterfaceMethodsShouldBeCallableByChildTypes",
            Justification = "The methods defines with in this class don't refer any other UIForm class.")]
        public int ValvePosition
        {
            get
            {
                this.UpdateValvePosition();
                return _valvePosition;
            }
            set
            {
                if ((value < 1) || (6 < value))
                {
                    return;
                }
                _valvePosition = value;
                this.OnValvePositionChanged();
            }
        }
        private int _valvePosition = 1;

        [SuppressMessage("Microsoft.Design",
            "CA1033:InterfaceMethodsShouldBeCallableByChildTypes",
            Justification = "The methods defines with in this class don't refer any other UIForm class.")]
        public RVSettingControl_6pos()
        {
            this.InitializeComponent();
            this.OnValvePositionChanged();
        }

        /// <summary>
        /// Scans buttons 1 to 6 and keeps the first one found checked; with none checked the field
        /// is left unchanged.
        /// </summary>
        private void UpdateValvePosition()
        {
            if (this.radioButton1.Checked == true)
            {
                _valvePosition = 1;
                return;
            }
            if (this.radioButton2.Checked == true)
            {
                _valvePosition = 2;
                return;
            }
            if (this.radioButton3.Checked == true)
            {
                _valvePosition = 3;
                return;
            }
            if (this.radioButton4.Checked == true)
            {
                _valvePosition = 4;
                return;
            }
            if (this.radioButton5.Checked == true)
            {
                _valvePosition = 5;
                return;
            }
            if (this.radioButton6.Checked == true)
            {
                _valvePosition = 6;
                return;
            }
        }

        /// <summary>
        /// Only the button for the stored position is set. The radio auto-check in the shared
        /// container clears the previously checked button, and that raises CheckedChanged and calls
        /// UpdateValvePosition.
        /// </summary>
        private void OnValvePositionChanged()
        {
            switch (_valvePosition)
            {
                case 1:
                    this.radioButton1.Checked = true;
                    break;
                case 2:
                    this.radioButton2.Checked = true;
                    break;
                case 3:
                    this.radioButton3.Checked = true;
                    break;
                case 4:
                    this.radioButton4.Checked = true;
                    break;
                case 5:
                    this.radioButton5.Checked = true;
                    break;
                case 6:
                    this.radioButton6.Checked = true;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// One handler serves all six buttons, so user clicks and programmatic changes update the
        /// field the same way.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateValvePosition();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Button n sits at x = 50 × (n − 1) and shows image n − 1, so radioButton4 sits at x 150
        /// with image 3, and the row fills the 300 by 63 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RVSettingControl_6pos));
            this.imageListPictureBoxImage = new ImageList(this.components);
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.radioButton5 = new RadioButton();
            this.radioButton6 = new RadioButton();
            this.SuspendLayout();
            // 
            // imageListPictureBoxImage
            // 
            this.imageListPictureBoxImage.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListPictureBoxImage.ImageStream")));
            this.imageListPictureBoxImage.TransparentColor = Color.Transparent;
            this.imageListPictureBoxImage.Images.SetKeyName(0, "O_ValveL_1.png");
            this.imageListPictureBoxImage.Images.SetKeyName(1, "O_ValveL_2.png");
            this.imageListPictureBoxImage.Images.SetKeyName(2, "O_ValveL_3.png");
            this.imageListPictureBoxImage.Images.SetKeyName(3, "O_ValveL_4.png");
            this.imageListPictureBoxImage.Images.SetKeyName(4, "O_ValveL_5.png");
            this.imageListPictureBoxImage.Images.SetKeyName(5, "O_ValveL_6.png");
            // 
            // radioButton1
            // 
            this.radioButton1.CheckAlign = ContentAlignment.BottomCenter;
            this.radioButton1.ImageIndex = 0;
            this.radioButton1.ImageList = this.imageListPictureBoxImage;
            this.radioButton1.Location = new Point(0, 0);
            this.radioButton1.Margin = new Padding(0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(50, 63);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.TextAlign = ContentAlignment.TopCenter;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.CheckAlign = ContentAlignment.BottomCenter;
            this.radioButton2.ImageIndex = 1;
            this.radioButton2.ImageList = this.imageListPictureBoxImage;
            this.radioButton2.Location = new Point(50, 0);
            this.radioButton2.Margin = new Padding(0);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(50, 63);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.TextAlign = ContentAlignment.TopCenter;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.CheckAlign = ContentAlignment.BottomCenter;
            this.radioButton3.ImageIndex = 2;
            this.radioButton3.ImageList = this.imageListPictureBoxImage;
            this.radioButton3.Location = new Point(100, 0);
            this.radioButton3.Margin = new Padding(0);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(50, 63);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.TextAlign = ContentAlignment.TopCenter;
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.CheckAlign = ContentAlignment.BottomCenter;
            this.radioButton4.ImageIndex = 3;
            this.radioButton4.ImageList = this.imageListPictureBoxImage;
            this.radioButton4.Location = new Point(150, 0);
            this.radioButton4.Margin = new Padding(0);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(50, 63);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.TabStop = true;
            this.radioButton4.TextAlign = ContentAlignment.TopCenter;
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.CheckAlign = ContentAlignment.BottomCenter;
            this.radioButton5.ImageIndex = 4;
            this.radioButton5.ImageList = this.imageListPictureBoxImage;
            this.radioButton5.Location = new Point(200, 0);
            this.radioButton5.Margin = new Padding(0);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new Size(50, 63);
            this.radioButton5.TabIndex = 4;
            this.radioButton5.TabStop = true;
            this.radioButton5.TextAlign = ContentAlignment.TopCenter;
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.CheckAlign = ContentAlignment.BottomCenter;
            this.radioButton6.ImageIndex = 5;
            this.radioButton6.ImageList = this.imageListPictureBoxImage;
            this.radioButton6.Location = new Point(250, 0);
            this.radioButton6.Margin = new Padding(0);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new Size(50, 63);
            this.radioButton6.TabIndex = 5;
            this.radioButton6.TabStop = true;
            this.radioButton6.TextAlign = ContentAlignment.TopCenter;
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // RVSettingControl_6pos
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(222, 224, 227);
            this.Controls.Add(this.radioButton6);
            this.Controls.Add(this.radioButton5);
            this.Controls.Add(this.radioButton4);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RVSettingControl_6pos";
            this.Size = new Size(300, 63);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns the image list created with it, so Dispose releases the list through this
        /// container.
        /// </summary>
        private IContainer components;
        private ImageList imageListPictureBoxImage;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
    }
}
