/*
 * Edits the rinse speed, internal rinse volume and rinse solution name of a MethodUIData object
 * through one binding source. The name box cannot be typed into; its button opens a
 * NameSettingPopUpUI in a popup container. When the popup closes, its NameLabel is copied back
 * into the box and the popup is disposed.
 */
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
	/// <summary>
	/// オートサンプラー"アドバンスド洗浄設定"UI
	/// </summary>
	public partial class AdvancedRinseSettingsUI : UserControl
	{
		MethodUIData _data;

		internal MethodUIData BindingData
		{
			set
			{
				// デザイン時は処理を中止し戻る。
				if ( DesignMode || ( value == null ) )
					return;

				this._data = value;
				// Rebinds the editors to the given object; null and design-time values are
				// skipped, so any earlier binding stays.
				this._bindingSource.DataSource = this._data;
			}
		}

		// コンストラクター
		public AdvancedRinseSettingsUI()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 移動相ボタンのクリックイベント
		/// </summary>
		private void MobilePhase_EditorButtonClick( object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e )
		{
			// check parameter
			if ( ( this._data == null ) || ( this._data.ReadOnly ) )
				return;

			// PopupUIが表示中の場合は終了させる
			if ( this._ultraPopupControlContainer.IsDisplayed )
				this._ultraPopupControlContainer.Close();

			// Each click builds a new popup seeded with the current name; the Closed handler
			// disposes it, so no instance outlives one opening.
			Control nameSettingPopupUI = new NameSettingPopUpUI( Properties.Resources.NameSettingPopUpUI_RinseSolutionName ) { NameLabel = this._ultraTextRinseSolutionName.Text };
			if ( nameSettingPopupUI != null )
			{
				nameSettingPopupUI.Parent = this;
				AppStyleProcedure.SetStyle( nameSettingPopupUI );
			}

			this._ultraPopupControlContainer.PopupControl = nameSettingPopupUI;
			// 表示
			this._ultraPopupControlContainer.Show();
		}

		private void _ultraPopupControlContainer_Opened( object sender, System.EventArgs e )
		{
			var popupControlContainer = sender as Infragistics.Win.Misc.UltraPopupControlContainer;
			if ( popupControlContainer != null ) {
				// Moves focus into the popup when it opens, unless a control inside it already has
				// focus.
				if ( !popupControlContainer.PopupControl.ContainsFocus ) {
					popupControlContainer.PopupControl.Focus();
				}
			}
		}

		private void _ultraPopupControlContainer_Closed( object sender, System.EventArgs e )
		{
			// setter operation of namelabel to TextEditor.Text
			if ( this._ultraPopupControlContainer.PopupControl is NameSettingPopUpUI )
			{
				NameSettingPopUpUI userControl = this._ultraPopupControlContainer.PopupControl as NameSettingPopUpUI;

				// Setting Text writes the name to RinseSolutionName at once, because that binding
				// updates on property change.
				this._ultraTextRinseSolutionName.Text = userControl.NameLabel;
			}

			// delete the instance
			this._ultraPopupControlContainer.PopupControl.Dispose();
			// Clearing the reference keeps the container from holding a disposed control for the
			// next opening.
			this._ultraPopupControlContainer.PopupControl = null;
		}

		/// <summary>
		/// BindingData must be set first, since _data is read without a null check.
		/// </summary>
		internal void SetReadOnlyMode()
		{
			_ultraNumericRinseSpeed.ReadOnly = this._data.IsReadOnly;
			_ultraNumericRinseVolume.ReadOnly = this._data.IsReadOnly;
		}
	}
}
