/*
 * Shows one oven column as an icon: a picture and a position label, both chosen from the valve
 * type and position, plus a nickname label exposed through Text. Setting ValveType or
 * ValvePosition recomputes ListIndex, and OnValvePositionChanged uses that one index for both
 * LABELTEXTLIST and imageListColumn, so the text and the image stay in step. Setting Selected
 * recolours the outer label and both inner panels. Clicks on child controls are re-raised as this
 * control's own Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Oven
{
	/// <summary>
	/// Oven のカラムを表現する UserControl です。
	/// </summary>
	[DefaultEvent("Click")]
	public class ColumnIconControl : UserControl
	{
		#region コンストラクタ.
		/// <summary>
		/// デフォルトの値でオブジェクトを作成します。
		/// </summary>
		public ColumnIconControl()
		{
			// InitializeComponent must run first, because OnValvePositionChanged reads
			// ultraLabelPos, ultraPictureBox and imageListColumn, which it creates; the defaults
			// FCV12AH and position 0 then show index 0.
			InitializeComponent();

			OnValvePositionChanged();
		}
		#endregion


		#region パブリックプロパティ.
		/// <summary>
		/// 現在の ValveType を設定/取得します。
		/// </summary>
		public EnumOvenValveType ValveType
		{
			get
			{
				return _valveType;
			}
			set
			{
				// Changing the type does not re-check the stored position. For example, position 6
				// under FCV14AH followed by a switch to FCV12AH makes ListIndex fall back to 0.
				if (_valveType != value)
				{
					_valveType = value;
				
					OnValvePositionChanged();
				}
			}
		}


		/// <summary>
		/// 選択状態を設定/取得します。
		/// </summary>
		public bool Selected
		{
			get
			{
				return _selected;
			}
			set
			{
				if (_selected != value)
				{
					_selected = value;

					OnSelectedChanged();
				}
			}
		}


		/// <summary>
		/// 現在の ValvePosition を設定/取得します。
		/// </summary>
		public int ValvePosition
		{
			get
			{
				return _valvePosition;
			}
			set
			{
				// Values are checked against the current type, so set ValveType before
				// ValvePosition. An out-of-range value returns early and keeps the old position,
				// while -1 is accepted for every listed type.
				switch(_valveType)
				{
					case EnumOvenValveType.FCV12AH:
					case EnumOvenValveType.FCV32AH:
						if (value != -1)
						{
							if (value < 0 || 1 < value)
							{
								return;
							}
						}
						break;

					// FCV14AH positions are 1-based, 1 to 6.
					case EnumOvenValveType.FCV14AH:
						if (value != -1)
						{
							if (value < 1 || 6 < value)
							{
								return;
							}
						}
						break;

					// Any other valve type rejects every value, including -1.
					default:
						return;
				}

				if (_valvePosition != value)
				{
					_valvePosition = value;

					OnValvePositionChanged();
				}
			}
		}


		/// <remarks>
		/// Bindable属性をtrueにしています。
		/// </remarks>
		[Bindable(true)]	
		[Browsable(true)]
		public override string Text
		{
			get
			{
				// The nickname label holds the text, so binding to Text shows it on the icon.
				return ultraLabelNickname.Text;
			}
			set
			{
				ultraLabelNickname.Text = value;
			}
		}
		#endregion


		#region プライベートメソッド.
		/// <summary>
		/// 選択状態の変更イベント処理
		/// </summary>
		private void OnSelectedChanged()
		{
			// Both the background and the border of the outer label are recoloured, so the rounded
			// frame is tinted as a whole.
			if(Selected)
			{
				this.ultraLabelOuter.Appearance.BackColor = _selectedColor;
				this.ultraLabelOuter.Appearance.BorderColor = _selectedColor;
				this.ultraPanelInner1.Appearance.BackColor = _selectedColor;
				this.ultraPanelInner2.Appearance.BackColor = _selectedColor;
			}
			else
			{
				this.ultraLabelOuter.Appearance.BackColor = Color.White;
				this.ultraLabelOuter.Appearance.BorderColor = Color.White;
				this.ultraPanelInner1.Appearance.BackColor = Color.White;
				this.ultraPanelInner2.Appearance.BackColor = Color.White;
			}
		}


		/// <summary>
		/// バルブポジション更新処理
		/// </summary>
		private void OnValvePositionChanged()
		{
			//プロット文字の変更
			this.ultraLabelPos.Text = LABELTEXTLIST[ListIndex];

			//ValveTypeに応じたColumn画像を変更
			this.ultraPictureBox.Image = imageListColumn.Images[ListIndex];
		}


		/// <summary>
		/// Child の Click イベント処理
		/// </summary>
		private void OnChildClick(object sender, System.EventArgs e)
		{
			// Forwarding the click makes a click on any child raise this control's Click, its
			// default event.
			this.OnClick(e);
		}


		/// <summary>
		/// バルブ位置 → イメージリストインデックス のマッピング
		/// </summary>
		private int ListIndex
		{
			// Index 6 is the LABELTEXTLIST entry with no text and the last image in the list. For
			// example, FCV14AH at position 3 gives 3-1=2, which shows "3." and image 2.
			get
			{
				switch(_valveType)
				{
					case EnumOvenValveType.FCV12AH:
					case EnumOvenValveType.FCV32AH:
						if (_valvePosition >= 0 && _valvePosition <= 1)
						{
							return _valvePosition;
						}
						else if (_valvePosition == -1)
						{
							return 6;
						}
						break;

					case EnumOvenValveType.FCV14AH:
						if (_valvePosition >= 1 && _valvePosition <= 6)
						{
							return _valvePosition-1;
						}
						else if (_valvePosition == -1)
						{
							return 6;
						}
						break;

					default:
						break;
				}

				// Unmatched positions or types show index 0.
				return 0;
			}
		}
		#endregion


		#region 破棄処理.
		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// components owns imageListColumn, so disposing it also frees the image list.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Designer generated code
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnIconControl));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.ultraPanelInner1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraLabelPos = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPanelInner2 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabelNickname = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelOuter = new Infragistics.Win.Misc.UltraLabel();
			this.imageListColumn = new System.Windows.Forms.ImageList(this.components);
			this.ultraPanelInner1.ClientArea.SuspendLayout();
			this.ultraPanelInner1.SuspendLayout();
			this.ultraPanelInner2.ClientArea.SuspendLayout();
			this.ultraPanelInner2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraPanelInner1
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			this.ultraPanelInner1.Appearance = appearance1;
			// 
			// ultraPanelInner1.ClientArea
			// 
			this.ultraPanelInner1.ClientArea.Controls.Add(this.ultraPictureBox);
			this.ultraPanelInner1.ClientArea.Controls.Add(this.ultraLabelPos);
			this.ultraPanelInner1.ClientArea.Click += new System.EventHandler(this.OnChildClick);
			resources.ApplyResources(this.ultraPanelInner1, "ultraPanelInner1");
			this.ultraPanelInner1.Name = "ultraPanelInner1";
			// 
			// ultraPictureBox
			// 
			this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.ultraPictureBox, "ultraPictureBox");
			this.ultraPictureBox.Name = "ultraPictureBox";
			this.ultraPictureBox.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabelPos
			// 
			resources.ApplyResources(this.ultraLabelPos, "ultraLabelPos");
			this.ultraLabelPos.Name = "ultraLabelPos";
			this.ultraLabelPos.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraPanelInner2
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			this.ultraPanelInner2.Appearance = appearance2;
			// 
			// ultraPanelInner2.ClientArea
			// 
			this.ultraPanelInner2.ClientArea.Controls.Add(this.ultraLabelNickname);
			this.ultraPanelInner2.ClientArea.Click += new System.EventHandler(this.OnChildClick);
			resources.ApplyResources(this.ultraPanelInner2, "ultraPanelInner2");
			this.ultraPanelInner2.Name = "ultraPanelInner2";
			// 
			// ultraLabelNickname
			// 
			resources.ApplyResources(this.ultraLabelNickname, "ultraLabelNickname");
			this.ultraLabelNickname.Name = "ultraLabelNickname";
			this.ultraLabelNickname.Click += new System.EventHandler(this.OnChildClick);
			// 
			// ultraLabelOuter
			// 
			appearance3.BackColor = System.Drawing.Color.White;
			appearance3.BorderColor = System.Drawing.Color.White;
			this.ultraLabelOuter.Appearance = appearance3;
			this.ultraLabelOuter.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
			resources.ApplyResources(this.ultraLabelOuter, "ultraLabelOuter");
			this.ultraLabelOuter.Name = "ultraLabelOuter";
			// 
			// imageListColumn
			// 
			this.imageListColumn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListColumn.ImageStream")));
			this.imageListColumn.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListColumn.Images.SetKeyName(0, "O_Column_1.png");
			this.imageListColumn.Images.SetKeyName(1, "O_Column_2.png");
			this.imageListColumn.Images.SetKeyName(2, "O_Column_3.png");
			this.imageListColumn.Images.SetKeyName(3, "O_Column_4.png");
			this.imageListColumn.Images.SetKeyName(4, "O_Column_5.png");
			this.imageListColumn.Images.SetKeyName(5, "O_Column_6.png");
			this.imageListColumn.Images.SetKeyName(6, "O_Column_E.png");
			// 
			// ColumnIconControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.ultraPanelInner2);
			this.Controls.Add(this.ultraPanelInner1);
			this.Controls.Add(this.ultraLabelOuter);
			resources.ApplyResources(this, "$this");
			this.Name = "ColumnIconControl";
			this.ultraPanelInner1.ClientArea.ResumeLayout(false);
			this.ultraPanelInner1.ResumeLayout(false);
			this.ultraPanelInner2.ClientArea.ResumeLayout(false);
			this.ultraPanelInner2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		#region 内部データ.
		/// <summary>ValveType</summary>
		private EnumOvenValveType _valveType = EnumOvenValveType.FCV12AH;

		/// <summary>Selected</summary>
		private bool _selected;

		/// <summary>選択時の色</summary>
		private Color _selectedColor = Color.FromArgb(117, 191, 249);

		/// <summary>Valve Position</summary>
		private int _valvePosition;

		/// <summary>ラベルテキスト</summary>
		static readonly string[] LABELTEXTLIST = {"1.",
												  "2.",
												  "3.",
												  "4.",
												  "5.",
												  "6.",
												  string.Empty};

		/// <summary>Container</summary>
		private System.ComponentModel.IContainer components;
		#endregion

		
		#region 子コントロール.
		/// <summary>
		/// The outer label is added last, so it lies behind the two inner panels and draws the
		/// rounded frame around them.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel ultraLabelOuter;
		private Infragistics.Win.Misc.UltraPanel ultraPanelInner1;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPos;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
		private Infragistics.Win.Misc.UltraPanel ultraPanelInner2;
		private Infragistics.Win.Misc.UltraLabel ultraLabelNickname;
		private System.Windows.Forms.ImageList imageListColumn;
		#endregion
	}
}
