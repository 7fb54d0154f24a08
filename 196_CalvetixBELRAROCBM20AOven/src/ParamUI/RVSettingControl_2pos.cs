/*
 * Shows a two-choice valve selector as a pair of image radio buttons and exposes the choice as
 * ValvePosition, 0 or 1. The value is held twice, in _valvePosition and in the buttons' Checked
 * flags. The setter pushes a value into the buttons, while the getter and the CheckedChanged
 * handler read it back. InitializeComponent must run before OnValvePositionChanged, because the
 * buttons only exist once it has built them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Calvetix.BELRARO.CBM20A.Oven.ParamUI
{
    public class RVSettingControl_2pos : UserControl
    {
        /// <summary>
        /// Reading first resyncs from the buttons, so a click the field has not yet seen is still
        /// returned. Writing 2 or -1 is silently dropped and the old position stays.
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
                if ((value < 0) || (1 < value))
                {
                    return; 
                }
                _valvePosition = value;
                this.OnValvePositionChanged();
            }
        }
        private int _valvePosition;

        [SuppressMessage("Microsoft.Design",
            "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", 
            Justification = "The methods defines with in this class don't refer any other UIForm class.")]
        public RVSettingControl_2pos()
        {
            this.InitializeComponent();
            this.OnValvePositionChanged();
        }

        /// <summary>
        /// Takes the first checked button, 0 before 1; if neither is checked the field keeps its
        /// previous value.
        /// </summary>
        private void UpdateValvePosition()
        {
            if (this.radioButton0.Checked == true)
            {
                _valvePosition = 0;
                return;
            }
            if (this.radioButton1.Checked == true)
            {
                _valvePosition = 1;
                return;
            }
        }

        /// <summary>
        /// Checking one button makes the radio auto-check clear its sibling and raise
        /// CheckedChanged, which rereads the field; a value outside 0 and 1 leaves the buttons as
        /// they are.
        /// </summary>
        private void OnValvePositionChanged()
        {
            switch (_valvePosition)
            {
                case 0:
                    this.radioButton0.Checked = true;
                    break;
                
                case 1:
                    this.radioButton1.Checked = true;
                    break;
                
                default:
                    return;
            }
        }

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
        /// Places two 50 by 63 buttons side by side at x 0 and 50 in a 100-wide control, each
        /// showing the image at its own index.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RVSettingControl_2pos));
            this.imageListPictureBoxImage = new ImageList(this.components);
            this.radioButton0 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.SuspendLayout();
            // 
            // imageListPictureBoxImage
            // 
            this.imageListPictureBoxImage.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListPictureBoxImage.ImageStream")));
            this.imageListPictureBoxImage.TransparentColor = Color.Transparent;
            this.imageListPictureBoxImage.Images.SetKeyName(0, "O_ValveR_0.png");
            this.imageListPictureBoxImage.Images.SetKeyName(1, "O_ValveR_1.png");
            // 
            // radioButton0
            // 
            this.radioButton0.CheckAlign = ContentAlignment.BottomCenter;
            this.radioButton0.ImageIndex = 0;
            this.radioButton0.ImageList = this.imageListPictureBoxImage;
            this.radioButton0.Location = new Point(0, 0);
            this.radioButton0.Margin = new Padding(0);
            this.radioButton0.Name = "radioButton0";
            this.radioButton0.Size = new Size(50, 63);
            this.radioButton0.TabIndex = 0;
            this.radioButton0.TabStop = true;
            this.radioButton0.TextAlign = ContentAlignment.TopCenter;
            this.radioButton0.UseVisualStyleBackColor = true;
            this.radioButton0.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.CheckAlign = ContentAlignment.BottomCenter;
            this.radioButton1.ImageIndex = 1;
            this.radioButton1.ImageList = this.imageListPictureBoxImage;
            this.radioButton1.Location = new Point(50, 0);
            this.radioButton1.Margin = new Padding(0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(50, 63);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.TextAlign = ContentAlignment.TopCenter;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // RVSettingControl_2pos
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(222, 224, 227);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton0);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RVSettingControl_2pos";
            this.Size = new Size(100, 63);
            this.ResumeLayout(false);
        }

        private IContainer components;
        private ImageList imageListPictureBoxImage;
        private RadioButton radioButton0;
        private RadioButton radioButton1;
    }
}
