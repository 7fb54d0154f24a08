/*
 * A two-position column selector: two image radio buttons, each with an UltraLabel set through
 * Nickname1 and Nickname2, and a ValvePosition of 0 or 1. The numbering is shifted against the
 * control names, so position 0 is radioButton1 and position 1 is radioButton2. The field and the
 * buttons are kept in step in both directions, and the layout comes from resources.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Calvetix.BELRARO.CBM20A.Oven.ParamUI
{
    public class RVSettingControl_Column2 : UserControl
    {
        /// <summary>
        /// Accepts only 0 or 1, and skips the update when the value equals the stored field.
        /// </summary>
        [SuppressMessage("Microsoft.Design",
            "CA1308:NormalizeStringsToUppercase",
            Justification = "Valve position is directional property.")]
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
                if (_valvePosition != value)
                {
                    _valvePosition = value;
                    this.OnValvePositionChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0, so the constructor checks radioButton1.
        /// </summary>
        private int _valvePosition;


        [SuppressMessage("Microsoft.Design", 
            "CA1060:MovePInvokesToNativeMethodsClass", 
            Justification = "UI property.")]
        public string Nickname1
        {
            get { return this.ultraLabelNickname1.Text; }
            set { this.ultraLabelNickname1.Text = value; }
        }
        
        [SuppressMessage("Microsoft.Design", 
            "CA1060:MovePInvokesToNativeMethodsClass", 
            Justification = "UI property.")]
        public string Nickname2
        {
            get { return this.ultraLabelNickname2.Text; }
            set { this.ultraLabelNickname2.Text = value; }
        }

        [SuppressMessage("Microsoft.Design",
            "CA1033:InterfaceMethodsShouldBeCallableByChildTypes",
            Justification = "The methods defines with in this class don't refer any other UIForm class.")]
        public RVSettingControl_Column2()
        {
            this.InitializeComponent();
            this.OnValvePositionChanged();
        }

        /// <summary>
        /// Maps radioButton1 to 0 and radioButton2 to 1; if neither is checked the field is left
        /// unchanged.
        /// </summary>
        private void UpdateValvePosition()
        {
            if (this.radioButton1.Checked == true)
            {
                _valvePosition = 0;
                return;
            }
            if (this.radioButton2.Checked == true)
            {
                _valvePosition = 1;
                return;
            }
        }

        /// <summary>
        /// Checking one button makes the other clear itself and raise CheckedChanged, which resyncs
        /// the field.
        /// </summary>
        private void OnValvePositionChanged()
        {
            switch (_valvePosition)
            {
                case 0:
                    this.radioButton1.Checked = true;
                    break;
                case 1:
                    this.radioButton2.Checked = true;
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
        /// Adds the labels first and the buttons last, and takes all placement from ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RVSettingControl_Column2));
            this.imageListPictureBoxImage = new ImageList(this.components);
            this.ultraLabelNickname2 = new UltraLabel();
            this.ultraLabelNickname1 = new UltraLabel();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.SuspendLayout();
            // 
            // imageListPictureBoxImage
            // 
            this.imageListPictureBoxImage.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListPictureBoxImage.ImageStream")));
            this.imageListPictureBoxImage.TransparentColor = Color.Transparent;
            this.imageListPictureBoxImage.Images.SetKeyName(0, "O_Column_1.png");
            this.imageListPictureBoxImage.Images.SetKeyName(1, "O_Column_2.png");
            // 
            // ultraLabelNickname2
            // 
            resources.ApplyResources(this.ultraLabelNickname2, "ultraLabelNickname2");
            this.ultraLabelNickname2.Name = "ultraLabelNickname2";
            // 
            // ultraLabelNickname1
            // 
            resources.ApplyResources(this.ultraLabelNickname1, "ultraLabelNickname1");
            this.ultraLabelNickname1.Name = "ultraLabelNickname1";
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.ImageList = this.imageListPictureBoxImage;
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabStop = true;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.ImageList = this.imageListPictureBoxImage;
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // RVSettingControl_Column2
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(222, 224, 227);
            this.Controls.Add(this.ultraLabelNickname2);
            this.Controls.Add(this.ultraLabelNickname1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            resources.ApplyResources(this, "$this");
            this.Name = "RVSettingControl_Column2";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns the image list, so Dispose releases it.
        /// </summary>
        private IContainer components;
        private ImageList imageListPictureBoxImage;
        private UltraLabel ultraLabelNickname2;
        private UltraLabel ultraLabelNickname1;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
    }
}
