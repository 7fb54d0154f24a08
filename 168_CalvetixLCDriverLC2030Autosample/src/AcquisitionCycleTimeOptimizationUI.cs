/*
 * Shows the pretreatment overlap settings as a mode drop-down and an overlap time box, both bound
 * through one binding source to the MethodUIData object given to BindingData. Picking Manual
 * unlocks the time box, and any other mode locks it.
 */
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
	/// <summary>
	/// オートサンプラー'分析サイクル時間最適化'UI
	/// </summary>
	public partial class AcquisitionCycleTimeOptimizationUI : UserControl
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
				// Rebinds both editors to the new object; null and design-time values are skipped,
				// so any earlier binding stays.
				this._bindingSource.DataSource = this._data;
			}
		}

		// コンストラクター
		public AcquisitionCycleTimeOptimizationUI()
		{
			InitializeComponent();

			// Fills the mode list after the designer has created the combo.
			CreateCombobox();
		}

		/// <summary>
		/// BindingData must be set first, since _data is read without a null check; later mode
		/// changes reset the time box's lock, so the latest call wins.
		/// </summary>
		internal void SetReadOnlyMode()
		{
			_ultraComboBegining.ReadOnly = this._data.IsReadOnly;
			_ultraNumericOverapTime.ReadOnly = this._data.IsReadOnly;
		}

		private void CreateCombobox()
		{
			this._ultraComboBegining.Items.Clear();
			this._ultraComboBegining.Items.Add( MethodData.EnumPretreatmentOverlapMode.Off, Properties.Resources.AdvancedMethod_PretratBegining_Off );
			this._ultraComboBegining.Items.Add( MethodData.EnumPretreatmentOverlapMode.Automatic, Properties.Resources.AdvancedMethod_PretratBegining_Automatic );
			this._ultraComboBegining.Items.Add( MethodData.EnumPretreatmentOverlapMode.Manual, Properties.Resources.AdvancedMethod_PretratBegining_Manual );
		}

		private void Combo_ValueChanged( object sender, System.EventArgs e )
		{
			// parameter check
			if ( this._ultraComboBegining.Value == null )
				return;

			// Only Manual makes the overlap time editable; Off and Automatic make it read-only.
			bool isReadOnly = ( (MethodData.EnumPretreatmentOverlapMode)( this._ultraComboBegining.Value ) == MethodData.EnumPretreatmentOverlapMode.Manual )
								? false : true;
			this._ultraNumericOverapTime.ReadOnly = isReadOnly;
		}
	}
}
