/*
 * Renders a small clickable icon whose label letter and picture follow a valve position, and tints
 * its background when selected. Setting ValvePosition or Selected stores the value and, only when
 * it changed, repaints through a change method. ListIndex maps the position to one index used in
 * both the label table and the image list, which share the same order. Clicks on inner child
 * controls are raised again as this control's own Click.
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
	public class SVIconControl_10AL : UserControl{
		private bool _selected = false;
		private int _valvePosition = 1;
		private Color _selectedColor = Color.FromArgb(0x75, 0xBF, 0xF9);
		private IContainer components;
		private UltraLabel ultraLabelOuter;
		private UltraLabel ultraLabelPosition;
		private UltraPanel ultraPanelInner;
		private ImageList imageListPictureBoxImage;
		private UltraPictureBox ultraPictureBox;
		/// <summary>
		/// The setters skip unchanged values, so the initial position has to be drawn here
		/// explicitly.
		/// </summary>
		public SVIconControl_10AL(){
			this.InitializeComponent();
			this.OnValvePositionChanged();
		}
		private void OnValvePositionChanged(){
			this.ultraLabelPosition.Text = LABELTEXTLIST[this.ListIndex];
			this.ultraPictureBox.Image = this.imageListPictureBoxImage.Images[this.ListIndex];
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
		/// Positions 1 to 4 map to indices 0 to 3; any other value (the setter also admits -1) maps
		/// to 4, which gives the empty label and the fifth image.
		/// </summary>
		private int ListIndex{
			get{
				switch (_valvePosition){
					case 1:
					case 2:
					case 3:
					case 4: return _valvePosition - 1;
					default: return 4;
				}
			}
		}
		/// <summary>
		/// Without this, clicks that land on the label, picture or panel would not reach handlers
		/// of this control's Click.
		/// </summary>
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
				// Accepts -1 or 1 to 4; any other value is ignored and the old position stays
				// shown.
				if (value != -1 && (value < 1 || 4 < value)) return;
				if (_valvePosition != value){
					_valvePosition = value;
					OnValvePositionChanged();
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
			Infragistics.Win.Appearance appearanceOuter = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearancePosition = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceInner = new Infragistics.Win.Appearance();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SVIconControl_10AL));
			this.ultraLabelOuter = new UltraLabel();
			this.ultraLabelPosition = new UltraLabel();
			this.ultraPanelInner = new UltraPanel();
			this.ultraPictureBox = new UltraPictureBox();
			this.imageListPictureBoxImage = new ImageList(this.components);
			this.ultraPanelInner.ClientArea.SuspendLayout();
			this.ultraPanelInner.SuspendLayout();
			this.SuspendLayout();
			appearanceOuter.BackColor = Color.White;
			appearanceOuter.BorderColor = Color.White;
			this.ultraLabelOuter.Appearance = appearanceOuter;
			this.ultraLabelOuter.BorderStyleOuter = (Infragistics.Win.UIElementBorderStyle)16;
			this.ultraLabelOuter.Location = new Point(0, 0);
			this.ultraLabelOuter.Name = "ultraLabelOuter";
			this.ultraLabelOuter.Size = new Size(51, 29);
			this.ultraLabelOuter.TabIndex = 0;
			appearancePosition.TextHAlignAsString = "Center";
			this.ultraLabelPosition.Appearance = appearancePosition;
			this.ultraLabelPosition.Location = new Point(19, -2);
			this.ultraLabelPosition.Name = "ultraLabelPosition";
			this.ultraLabelPosition.Size = new Size(11, 17);
			this.ultraLabelPosition.TabIndex = 0;
			this.ultraLabelPosition.Text = "A";
			this.ultraLabelPosition.Click += new EventHandler(this.OnChildClick);
			appearanceInner.BackColor = Color.White;
			this.ultraPanelInner.Appearance = appearanceInner;
			this.ultraPanelInner.ClientArea.Controls.Add(this.ultraPictureBox);
			this.ultraPanelInner.ClientArea.Controls.Add(this.ultraLabelPosition);
			this.ultraPanelInner.ClientArea.Click += new EventHandler(this.OnChildClick);
			this.ultraPanelInner.Location = new Point(1, 1);
			this.ultraPanelInner.Name = "ultraPanelInner";
			this.ultraPanelInner.Size = new Size(49, 27);
			this.ultraPanelInner.TabIndex = 1;
			this.ultraPictureBox.BorderShadowColor = Color.Empty;
			this.ultraPictureBox.Location = new Point(3, 12);
			this.ultraPictureBox.Name = "ultraPictureBox";
			this.ultraPictureBox.Size = new Size(43, 12);
			this.ultraPictureBox.TabIndex = 1;
			this.ultraPictureBox.Click += new EventHandler(this.OnChildClick);
			this.imageListPictureBoxImage.ImageStream = (ImageListStreamer)resources.GetObject("imageListPictureBoxImage.ImageStream");
			this.imageListPictureBoxImage.TransparentColor = Color.Transparent;
			this.imageListPictureBoxImage.Images.SetKeyName(0, "P_10AL_A.png");
			this.imageListPictureBoxImage.Images.SetKeyName(1, "P_10AL_B.png");
			this.imageListPictureBoxImage.Images.SetKeyName(2, "P_10AL_C.png");
			this.imageListPictureBoxImage.Images.SetKeyName(3, "P_10AL_D.png");
			this.imageListPictureBoxImage.Images.SetKeyName(4, "P_10AL_E.png");
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.ultraPanelInner);
			this.Controls.Add(this.ultraLabelOuter);
			this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = Color.FromArgb(13, 103, 172);
			this.Name = "SVIconControl_10AL";
			this.Size = new Size(51, 29);
			this.ultraPanelInner.ClientArea.ResumeLayout(false);
			this.ultraPanelInner.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private static readonly String[] LABELTEXTLIST = new String[] {"A", "B", "C", "D", ""};
	}
}
