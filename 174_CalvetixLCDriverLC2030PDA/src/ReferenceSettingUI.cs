/*
 * Edits the reference wavelength, reference bandwidth and output-reference-channel values of a
 * MethodUIData through the designer's binding source. BindingData must be set before UpdateUI runs
 * or the checkbox is toggled, since both read _data. SetReadOnlyMode locks only the two numeric
 * editors, while the checkbox is held in place by its validate handler.
 */
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.PDA
{
	/// <summary>
	/// タイトル			: 参照設定UI<br />
	/// 機能概要			: 参照設定UI<br />
	/// </summary>
	public partial class ReferenceSettingUI : UserControl
	{
		private MethodUIData _data;

		/// <summary>
		/// データを取得、設定する
		/// </summary>
		public MethodUIData BindingData
		{
			set
			{
				// A null value or design-time assignment is ignored, so any previously bound data
				// stays bound.
				if ( DesignMode || value == null )
				{
					return;
				}

				this._data = value;
				this._bindingSource.DataSource = this._data;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReferenceSettingUI()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// UIの更新を行います。
		/// </summary>
		internal void UpdateUI()
		{
			// Copies the current values straight into the editors, refreshing them from _data.
			this._ultraNumericReferenceWavelength.Text = this._data.ReferenceWavelength;
			this._ultraNumericReferenceBandWidth.Text = this._data.ReferenceBandwidth;
			this._ultraCheckOutputReferenceChannel.Checked = this._data.OutputReferenceChannel;
		}

		/// <summary>
		/// コントロールの有効、無効を切り替えます
		/// </summary>
		/// <param name="isReadOnly"></param>
		public void SetReadOnlyMode( bool isReadOnly )
		{
			this._ultraNumericReferenceWavelength.ReadOnly = isReadOnly;
			this._ultraNumericReferenceBandWidth.ReadOnly = isReadOnly;
		}

		/// <summary>
		/// リファレンス出力のチェックボックスのチェック状態が変化する直前のイベントハンドラです。
		/// ReadOnlyのときはチェック状態を変更しません。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraCheckOutputReferenceChannel_ValidateCheckState( object sender,
			Infragistics.Win.ValidateCheckStateEventArgs e )
		{
			// Setting NewCheckState back to the current state cancels the toggle, so the bound
			// OutputReferenceChannel is left unchanged.
			if ( this._data.ReadOnly )
			{
				e.NewCheckState = this._ultraCheckOutputReferenceChannel.CheckState;
			}
		}

	}
}
