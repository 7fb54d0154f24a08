/*
 * Shows three valve slots side by side, each with a letter and a picture, all driven by one
 * ValvePosition code, and tints the background when selected. The decimal digits of the code name
 * the slots that switch to the second state. Each ListIndex property returns 1 when its slot's
 * digit appears in the code, 2 for -1, and 0 otherwise. OnValvePositionChanged applies the three
 * indices to the labels and images, which share their order with LABELTEXTLIST. Clicks on child
 * controls are raised again as this control's Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
namespace Calvetix.LCDriver.CBM20A.CommonUI{
	[
	DefaultEvent("Click")
	]
	public class SVIconControl_11AL : UserControl{
		private Boolean _selected = false;
		/// <summary>
		/// Starts at 0, so the constructor draws all three slots as "A" with the first image.
		/// </summary>
		private int _valvePosition = 0;
		private Color _selectedColor = Color.FromArgb(0x75, 0xBF, 0xF9);
		private IContainer components;
		private ImageList imageListPictureBoxImage;
		private UltraPanel ultraPanelInner;
		private UltraLabel ultraLabelOuter;
		private UltraLabel ultraLabelPosition1;
		private UltraLabel ultraLabelPosition2;
		private UltraLabel ultraLabelPosition3;
		private UltraPictureBox ultraPictureBox1;
		private UltraPictureBox ultraPictureBox2;
		private UltraPictureBox ultraPictureBox3;
		private UltraLabel ultraLabel1;
		private UltraLabel ultraLabel2;
		public SVIconControl_11AL(){
			this.InitializeComponent();
			this.OnValvePositionChanged();
		}
		private void OnValvePositionChanged(){
			this.ultraLabelPosition1.Text = LABELTEXTLIST[this.ListIndex1];
			this.ultraLabelPosition2.Text = LABELTEXTLIST[this.ListIndex2];
			this.ultraLabelPosition3.Text = LABELTEXTLIST[this.ListIndex3];
			this.ultraPictureBox1.Image = this.imageListPictureBoxImage.Images[this.ListIndex1];
			this.ultraPictureBox2.Image = this.imageListPictureBoxImage.Images[this.ListIndex2];
			this.ultraPictureBox3.Image = this.imageListPictureBoxImage.Images[this.ListIndex3];
		}
		private void OnSelectedChanged(){
			if(_selected){
				this.ultraLabelOuter.Appearance.BackColor = _selectedColor;
				this.ultraLabelOuter.Appearance.BorderColor = _selectedColor;
				this.ultraPanelInner.Appearance.BackColor = _selectedColor;
			} else {
				this.ultraLabelOuter.Appearance.BackColor = Color.White;
				this.ultraLabelOuter.Appearance.BorderColor = Color.White;
				this.ultraPanelInner.Appearance.BackColor = Color.White;
			}
		}
		/// <summary>
		/// Example: position 13 gives slot 1 index 1 ("B"), slot 2 index 0 ("A") and slot 3 index 1
		/// ("B").
		/// </summary>
		private int ListIndex1{
			get{
				switch(_valvePosition){
					case 1:
					case 12:
					case 13:
					case 123:
						return 1;
					case -1:
						return 2;
					default:
						return 0;
				}
			}
		}
		private int ListIndex2{
			get{
				switch(_valvePosition){
					case 2:
					case 12:
					case 23:
					case 123:
						return 1;
					case -1:
						return 2;
					default:
						return 0;
				}
			}
		}
		private int ListIndex3{
			get{
				switch(_valvePosition){
					case 3:
					case 13:
					case 23:
					case 123:
						return 1;
					case -1:
						return 2;
					default:
						return 0;
				}
			}
		}
		private void OnChildClick(object sender, EventArgs e){
			this.OnClick(e);
		}
		public Boolean Selected{
			get{
				return _selected;
			}
			set{
				if (_selected != value){
					_selected = value;
					OnSelectedChanged();
				}
			}
		}
		public int ValvePosition{
			get{
				return _valvePosition;
			}
			set{
				// Because && binds tighter than ||, this accepts -1 through 3 or one of 12, 13, 23
				// and 123; other codes such as 21 or 32 are ignored and leave the display
				// unchanged.
				if(-1 <= value && value <= 3 || value == 12 || value == 13 || value == 23 || value == 123){
					if (_valvePosition != value){
						_valvePosition = value;
						OnValvePositionChanged();
					}
				}
			}
		}
		protected override void Dispose(bool disposing){
			if (disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent(){
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SVIconControl_11AL));
			Infragistics.Win.Appearance appearanceInner = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearancePosition3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearancePosition2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearancePosition1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceLabel2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceLabel1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceOuter = new Infragistics.Win.Appearance();
			this.ultraPictureBox1 = new UltraPictureBox();
			this.imageListPictureBoxImage = new ImageList(this.components);
			this.ultraPanelInner = new UltraPanel();
			this.ultraPictureBox3 = new UltraPictureBox();
			this.ultraPictureBox2 = new UltraPictureBox();
			this.ultraLabelPosition3 = new UltraLabel();
			this.ultraLabelPosition2 = new UltraLabel();
			this.ultraLabelPosition1 = new UltraLabel();
			this.ultraLabel2 = new UltraLabel();
			this.ultraLabel1 = new UltraLabel();
			this.ultraLabelOuter = new UltraLabel();
			this.ultraPanelInner.ClientArea.SuspendLayout();
			this.ultraPanelInner.SuspendLayout();
			this.SuspendLayout();
			this.ultraPictureBox1.BorderShadowColor = Color.Empty;
			this.ultraPictureBox1.Location = new Point(3, 13);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new Size(18, 9);
			this.ultraPictureBox1.TabIndex = 2;
			this.ultraPictureBox1.Click += new EventHandler(this.OnChildClick);
			this.imageListPictureBoxImage.ImageStream = (ImageListStreamer)resources.GetObject("imageListPictureBoxImage.ImageStream");
			this.imageListPictureBoxImage.TransparentColor = Color.Transparent;
			this.imageListPictureBoxImage.Images.SetKeyName(0, "P_11AL_A.png");
			this.imageListPictureBoxImage.Images.SetKeyName(1, "P_11AL_B.png");
			this.imageListPictureBoxImage.Images.SetKeyName(2, "P_11AL_E.png");
			appearanceInner.BackColor = Color.White;
			this.ultraPanelInner.Appearance = appearanceInner;
			this.ultraPanelInner.ClientArea.Controls.Add(this.ultraPictureBox3);
			this.ultraPanelInner.ClientArea.Controls.Add(this.ultraPictureBox2);
			this.ultraPanelInner.ClientArea.Controls.Add(this.ultraPictureBox1);
			this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPosition3);
			this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPosition2);
			this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPosition1);
			this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel2);
			this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabel1);
			this.ultraPanelInner.ClientArea.Click += new EventHandler(this.OnChildClick);
			this.ultraPanelInner.Location = new Point(1, 1);
			this.ultraPanelInner.Name = "ultraPanelInner";
			this.ultraPanelInner.Size = new Size(64, 27);
			this.ultraPanelInner.TabIndex = 4;
			this.ultraPictureBox3.BorderShadowColor = Color.Empty;
			this.ultraPictureBox3.Location = new Point(43, 13);
			this.ultraPictureBox3.Name = "ultraPictureBox3";
			this.ultraPictureBox3.Size = new Size(18, 9);
			this.ultraPictureBox3.TabIndex = 6;
			this.ultraPictureBox3.Click += new EventHandler(this.OnChildClick);
			this.ultraPictureBox2.BorderShadowColor = Color.Empty;
			this.ultraPictureBox2.Location = new Point(23, 13);
			this.ultraPictureBox2.Name = "ultraPictureBox2";
			this.ultraPictureBox2.Size = new Size(18, 9);
			this.ultraPictureBox2.TabIndex = 5;
			this.ultraPictureBox2.Click += new EventHandler(this.OnChildClick);
			appearancePosition3.TextHAlignAsString = "Center";
			this.ultraLabelPosition3.Appearance = appearancePosition3;
			this.ultraLabelPosition3.Location = new Point(46, -2);
			this.ultraLabelPosition3.Name = "ultraLabelPosition3";
			this.ultraLabelPosition3.Size = new Size(11, 17);
			this.ultraLabelPosition3.TabIndex = 4;
			this.ultraLabelPosition3.Text = "A";
			this.ultraLabelPosition3.Click += new EventHandler(this.OnChildClick);
			appearancePosition2.TextHAlignAsString = "Center";
			this.ultraLabelPosition2.Appearance = appearancePosition2;
			this.ultraLabelPosition2.Location = new Point(26, -2);
			this.ultraLabelPosition2.Name = "ultraLabelPosition2";
			this.ultraLabelPosition2.Size = new Size(11, 17);
			this.ultraLabelPosition2.TabIndex = 3;
			this.ultraLabelPosition2.Text = "A";
			this.ultraLabelPosition2.Click += new EventHandler(this.OnChildClick);
			appearancePosition1.TextHAlignAsString = "Center";
			this.ultraLabelPosition1.Appearance = appearancePosition1;
			this.ultraLabelPosition1.Location = new Point(6, -2);
			this.ultraLabelPosition1.Name = "ultraLabelPosition1";
			this.ultraLabelPosition1.Size = new Size(11, 17);
			this.ultraLabelPosition1.TabIndex = 1;
			this.ultraLabelPosition1.Text = "A";
			this.ultraLabelPosition1.Click += new EventHandler(this.OnChildClick);
			appearanceLabel2.TextHAlignAsString = "Center";
			this.ultraLabel2.Appearance = appearanceLabel2;
			this.ultraLabel2.Location = new Point(37, -3);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new Size(9, 17);
			this.ultraLabel2.TabIndex = 8;
			this.ultraLabel2.Text = "-";
			this.ultraLabel2.Click += new EventHandler(this.OnChildClick);
			appearanceLabel1.TextHAlignAsString = "Center";
			this.ultraLabel1.Appearance = appearanceLabel1;
			this.ultraLabel1.Location = new Point(17, -3);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new Size(9, 17);
			this.ultraLabel1.TabIndex = 7;
			this.ultraLabel1.Text = "-";
			this.ultraLabel1.Click += new EventHandler(this.OnChildClick);
			appearanceOuter.BackColor = Color.White;
			appearanceOuter.BorderColor = Color.White;
			this.ultraLabelOuter.Appearance = appearanceOuter;
			this.ultraLabelOuter.BorderStyleOuter = (Infragistics.Win.UIElementBorderStyle)16;
			this.ultraLabelOuter.Location = new Point(0, 0);
			this.ultraLabelOuter.Name = "ultraLabelOuter";
			this.ultraLabelOuter.Size = new Size(66, 29);
			this.ultraLabelOuter.TabIndex = 3;
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.ultraPanelInner);
			this.Controls.Add(this.ultraLabelOuter);
			this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = Color.FromArgb(13, 103, 172);
			this.Name = "SVIconControl_11AL";
			this.Size = new Size(66, 29);
			this.ultraPanelInner.ClientArea.ResumeLayout(false);
			this.ultraPanelInner.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Index 2, reached only for position -1, leaves every position label empty.
		/// </summary>
		private static readonly String[] LABELTEXTLIST = new String[]{"A", "B", ""};
	}
}
