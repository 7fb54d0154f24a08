/*
 * Shows a channel label, a signal label with a type label beneath it, and previous/next buttons
 * whose clicks are re-raised as PreviousButtonClick and NextButtonClick with this control as
 * sender. Most properties pass straight through to a label's text or a button's state.
 * HeightOfType also lays out the signal panel, with the type label along its bottom and the signal
 * label filling the rest. The constructor and design-time painting both re-run that layout.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;

namespace Calvetix.LCDriver.LC2030.PDA
{
	/// <summary>
	/// タイトル			: SignalChangeControl<br />
	/// 機能概要			: Signal変更Control<br />
	/// </summary>
	public partial class SignalChangeControl : UserControl
	{

		/// <summary>
		/// 「次へ」ボタンが押された時のイベントハンドラです
		/// </summary>
		public event EventHandler NextButtonClick;

		/// <summary>
		/// 「戻る」ボタンが押された時のイベントハンドラです
		/// </summary>
		public event EventHandler PreviousButtonClick;

		/// <summary>
		/// 波長設定の高さを扱います。
		/// </summary>
		public int HeightOfType
		{
			get
			{
				return this._ultraLabelType.Height;
			}
			set
			{
				this._ultraLabelType.Height = value;
				// For example, with a panel height of 60 and a value of 20, the type label gets
				// Top 40 and the signal label gets height 40.
				this._ultraLabelType.Top = this._ultraPanelSignal.Height - this._ultraLabelType.Height;
				this._ultraLabelSignal.Height = this._ultraPanelSignal.Height - this._ultraLabelType.Height;
			}
		}

		/// <summary>
		/// Signalの文字サイズを扱います。
		/// </summary>
		public float SignalFontSize
		{
			get
			{
				return this._ultraLabelSignal.Font.Size;
			}
			set
			{
				// The new font keeps the family and measures the size in points, but it is built
				// with no style argument, so any previous style is not carried over.
				this._ultraLabelSignal.Font = new System.Drawing.Font( this._ultraLabelSignal.Font.FontFamily, value, System.Drawing.GraphicsUnit.Point );
			}
		}

		/// <summary>
		/// 簡易設定かどうかを決めます
		/// </summary>
		public bool IsSimple
		{
			get
			{
				// Simple mode has no field of its own and is read back from the Next button's
				// visibility.
				return !this._ultraButtonNext.Visible;
			}
			set
			{
				this._ultraButtonNext.Visible = (! value);
				// The Previous button always follows the Next button's visibility.
				this._ultraButtonPrevious.Visible = this._ultraButtonNext.Visible;
				if ( value )
				{
					this._ultraLabelChannel.Left = 0;
				}
				else
				{
					this._ultraLabelChannel.Left = 0;
				}
			}
		}

		/// <summary>
		/// Channelのラベルの設定をします
		/// </summary>
		public string Channel
		{
			get
			{
				return this._ultraLabelChannel.Text;
			}
			set
			{
				this._ultraLabelChannel.Text = value;
			}
		}

		/// <summary>
		/// Signalラベルの設定を行います。
		/// </summary>
		public string Signal
		{
			get
			{
				return this._ultraLabelSignal.Text;
			}
			set
			{
				this._ultraLabelSignal.Text = value;
			}
		}

		/// <summary>
		/// トグルスイッチの設定を行います。
		/// </summary>
		public string AcquitisionSetting
		{
			get
			{
				return this._ultraLabelType.Text;
			}
			set
			{
				this._ultraLabelType.Text = value;
			}
		}

		/// <summary>
		/// ボタンが押せるかどうかを変更します。
		/// </summary>
		public bool SignalButtonEnabled
		{
			get
			{
				// Only the Next button is read here, but the setter keeps both buttons in step.
				return this._ultraButtonNext.Enabled;
			}
			set
			{
				this._ultraButtonNext.Enabled = value;
				this._ultraButtonPrevious.Enabled = value;
			}
		}


		/// <summary>
		/// 初期化
		/// </summary>
		public SignalChangeControl()
		{
			this.InitializeComponent();
			// Shows both buttons by default.
			this.IsSimple = false;
			// Assigning the property to itself runs its setter, laying out the labels from the
			// designer's heights.
			this.HeightOfType = this.HeightOfType;
		}

		/// <summary>
		/// 戻るボタンが押された時のイベントハンドラです
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraButtonPrevious_Click( object sender, EventArgs e )
		{
			// With no subscriber the click does nothing.
			if ( this.PreviousButtonClick != null )
			{
				this.PreviousButtonClick( this, e );
			}
		}

		/// <summary>
		/// 次へボタンが押された時のイベントハンドラです
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraButtonNext_Click( object sender, EventArgs e )
		{
			if ( this.NextButtonClick != null )
			{
				this.NextButtonClick( this, e );
			}
		}

		/// <summary>
		/// このコントロールが描画される時に呼ばれます。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SignalChangeControl_Paint( object sender, PaintEventArgs e )
		{
			// Only in design mode, each repaint re-runs the layout so the labels follow panel size
			// changes made in the designer.
			if ( this.DesignMode )
			{
				this.HeightOfType = this.HeightOfType;
			}
		}
	}
}
