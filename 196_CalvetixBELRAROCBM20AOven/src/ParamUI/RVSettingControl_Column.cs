/*
 * Shows a six-position column selector in which each image radio button has an UltraLabel whose
 * text callers set through Nickname1 to Nickname6. ValvePosition runs from 1 to 6 and is held in
 * _valvePosition, kept equal to the checked button. The setter checks a button, while the getter
 * and the shared CheckedChanged handler read the buttons back. Positions, sizes and other button
 * and label settings come from the class's resources through ApplyResources rather than from code.
 * The constructor must build the controls before it applies the initial position of 1.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Calvetix.BELRARO.CBM20A.Oven.ParamUI
{
    public class RVSettingControl_Column : UserControl
    {
        /// <summary>
        /// Out-of-range values are dropped. A value equal to the stored field skips
        /// OnValvePositionChanged entirely. The field normally tracks the buttons because every
        /// CheckedChanged rereads them.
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
                if ((value < 1) || (6 < value))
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
        /// Starts at 1, so a new control shows the first column selected.
        /// </summary>
        private int _valvePosition = 1;


        /// <summary>
        /// Each NicknameN reads and writes the text of label N directly and has no storage of its
        /// own, so the text lives only in the label.
        /// </summary>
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
            "CA1060:MovePInvokesToNativeMethodsClass",
            Justification = "UI property.")]
        public string Nickname3
        {
            get { return this.ultraLabelNickname3.Text; }
            set { this.ultraLabelNickname3.Text = value; }
        }

        [SuppressMessage("Microsoft.Design",
            "CA1060:MovePInvokesToNativeMethodsClass",
            Justification = "UI property.")]
        public string Nickname4
        {
            get { return this.ultraLabelNickname4.Text; }
            set { this.ultraLabelNickname4.Text = value; }
        }

        [SuppressMessage("Microsoft.Design",
            "CA1060:MovePInvokesToNativeMethodsClass",
            Justification = "UI property.")]
        public string Nickname5
        {
            get { return this.ultraLabelNickname5.Text; }
            set { this.ultraLabelNickname5.Text = value; }
        }

        [SuppressMessage("Microsoft.Design",
            "CA1060:MovePInvokesToNativeMethodsClass",
            Justification = "UI property.")]
        public string Nickname6
        {
            get { return this.ultraLabelNickname6.Text; }
            set { this.ultraLabelNickname6.Text = value; }
        }

        [SuppressMessage("Microsoft.Design",
            "CA1033:InterfaceMethodsShouldBeCallableByChildTypes",
            Justification = "The methods defines with in this class don't refer any other UIForm class.")]
        public RVSettingControl_Column()
        {
            this.InitializeComponent();
            this.OnValvePositionChanged();
        }

        /// <summary>
        /// Checks the buttons in order 1 to 6; the first checked button wins, and if none is
        /// checked the field keeps its last value.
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
        /// A stored value of 3, for example, checks radioButton3. Auto-check then clears the
        /// others, and their CheckedChanged events call back into UpdateValvePosition, so values
        /// outside 1 to 6 change nothing.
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
        /// Shared by all six buttons, so a user click and a programmatic change update the field
        /// the same way.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateValvePosition();
        }

        /// <summary>
        /// Disposing components releases the image list it owns; the buttons and labels, as child
        /// controls, are handled by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the image list from the resource stream with six keyed entries. Button and label
        /// geometry is not set in code but read by ApplyResources, and the control's own settings
        /// are applied last under the $this key.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RVSettingControl_Column));
            this.imageListPictureBoxImage = new ImageList(this.components);
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.radioButton5 = new RadioButton();
            this.radioButton6 = new RadioButton();
            this.ultraLabelNickname1 = new UltraLabel();
            this.ultraLabelNickname2 = new UltraLabel();
            this.ultraLabelNickname3 = new UltraLabel();
            this.ultraLabelNickname4 = new UltraLabel();
            this.ultraLabelNickname5 = new UltraLabel();
            this.ultraLabelNickname6 = new UltraLabel();
            this.SuspendLayout();
            // 
            // imageListPictureBoxImage
            // 
            this.imageListPictureBoxImage.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListPictureBoxImage.ImageStream")));
            this.imageListPictureBoxImage.TransparentColor = Color.Transparent;
            this.imageListPictureBoxImage.Images.SetKeyName(0, "O_Column_1.png");
            this.imageListPictureBoxImage.Images.SetKeyName(1, "O_Column_2.png");
            this.imageListPictureBoxImage.Images.SetKeyName(2, "O_Column_3.png");
            this.imageListPictureBoxImage.Images.SetKeyName(3, "O_Column_4.png");
            this.imageListPictureBoxImage.Images.SetKeyName(4, "O_Column_5.png");
            this.imageListPictureBoxImage.Images.SetKeyName(5, "O_Column_6.png");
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
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.ImageList = this.imageListPictureBoxImage;
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabStop = true;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.ImageList = this.imageListPictureBoxImage;
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabStop = true;
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton4
            // 
            resources.ApplyResources(this.radioButton4, "radioButton4");
            this.radioButton4.ImageList = this.imageListPictureBoxImage;
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.TabStop = true;
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton5
            // 
            resources.ApplyResources(this.radioButton5, "radioButton5");
            this.radioButton5.ImageList = this.imageListPictureBoxImage;
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.TabStop = true;
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton6
            // 
            resources.ApplyResources(this.radioButton6, "radioButton6");
            this.radioButton6.ImageList = this.imageListPictureBoxImage;
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.TabStop = true;
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // ultraLabelNickname1
            // 
            resources.ApplyResources(this.ultraLabelNickname1, "ultraLabelNickname1");
            this.ultraLabelNickname1.Name = "ultraLabelNickname1";
            // 
            // ultraLabelNickname2
            // 
            resources.ApplyResources(this.ultraLabelNickname2, "ultraLabelNickname2");
            this.ultraLabelNickname2.Name = "ultraLabelNickname2";
            // 
            // ultraLabelNickname3
            // 
            resources.ApplyResources(this.ultraLabelNickname3, "ultraLabelNickname3");
            this.ultraLabelNickname3.Name = "ultraLabelNickname3";
            // 
            // ultraLabelNickname4
            // 
            resources.ApplyResources(this.ultraLabelNickname4, "ultraLabelNickname4");
            this.ultraLabelNickname4.Name = "ultraLabelNickname4";
            // 
            // ultraLabelNickname5
            // 
            resources.ApplyResources(this.ultraLabelNickname5, "ultraLabelNickname5");
            this.ultraLabelNickname5.Name = "ultraLabelNickname5";
            // 
            // ultraLabelNickname6
            // 
            resources.ApplyResources(this.ultraLabelNickname6, "ultraLabelNickname6");
            this.ultraLabelNickname6.Name = "ultraLabelNickname6";
            // 
            // RVSettingControl_Column
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(222, 224, 227);
            this.Controls.Add(this.ultraLabelNickname6);
            this.Controls.Add(this.ultraLabelNickname5);
            this.Controls.Add(this.ultraLabelNickname4);
            this.Controls.Add(this.ultraLabelNickname3);
            this.Controls.Add(this.ultraLabelNickname2);
            this.Controls.Add(this.ultraLabelNickname1);
            this.Controls.Add(this.radioButton6);
            this.Controls.Add(this.radioButton5);
            this.Controls.Add(this.radioButton4);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            resources.ApplyResources(this, "$this");
            this.Name = "RVSettingControl_Column";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns the image list created in InitializeComponent.
        /// </summary>
        private IContainer components;
        private ImageList imageListPictureBoxImage;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        /// <summary>
        /// One label per button, reached from outside only through the Nickname properties.
        /// </summary>
        private UltraLabel ultraLabelNickname1;
        private UltraLabel ultraLabelNickname2;
        private UltraLabel ultraLabelNickname3;
        private UltraLabel ultraLabelNickname4;
        private UltraLabel ultraLabelNickname5;
        private UltraLabel ultraLabelNickname6;
    }
}
