/*
 * Shows one Advanced setting, the auto-zero flag, as a check box and moves it between the screen
 * and an AdvancedData object. UpdateUI loads the flag into the check box, GetData reads it back,
 * and both clear IsDirty. Changes made by the user raise DirtyEvent through FireDirtyEvent.
 * SetReadOnlyMode makes Check_ValidateCheckState hold the check box at its current state.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.Logger;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;

namespace Calvetix.LCDriver.CBM20A.FLD
{
	public partial class AdvancedUI : UserControl
	{
		#region フィールド
		private bool _isReadOnly;
		#endregion

		#region プロパティ
		public bool IsDirty { get; set; }
		#endregion

		#region イベント
		public event DirtyEventHandler DirtyEvent;
		public event AddErrorInformationEventHandler AddErrorEvent;
		#endregion

		#region コンストラクタ
		public AdvancedUI()
		{
			InitializeComponent();
		}
		#endregion

		#region パブリック メソッド

		/// <summary>
		/// deta を画面UIに反映させます。
		/// </summary>
		/// <param name="data">画面UIに反映する Advanced。</param>
		public void UpdateUI(AdvancedData data)
		{
			_ultraCheckAutoZero.Checked = data.AutoZero;

			// This must come after the Checked assignment. A change of Checked raises
			// Check_CheckedChanged, which sets IsDirty to true, so this reset marks freshly loaded
			// data as clean.
			this.IsDirty = false;
		}

		/// <summary>
		/// 画面UIの Advanced の情報を返します。
		/// </summary>
		/// <returns>画面UIの Advanced の情報。</returns>
		public void GetData(out AdvancedData data)
		{
			data = new AdvancedData();
			data.AutoZero = _ultraCheckAutoZero.Checked;

			this.IsDirty = false;
		}

		/// <summary>
		/// データの妥当性を検証します。
		/// </summary>
		/// <returns>妥当なら true。それ以外は、false を返す。</returns>
		public bool ValidateData()
		{
			bool isValid = true;
			return isValid;
		}

		#endregion

		#region 内部メソッド
		/// <summary>
		/// 読み取り専用画面用処理。
		/// </summary>
		/// <param name="readOnly">読み込み専用モードならTrue。</param>
		internal void SetReadOnlyMode(bool readOnly)
		{
			// The flag is only stored here and the check box stays enabled;
			// Check_ValidateCheckState reads this flag to refuse each toggle.
			_isReadOnly = readOnly;
		}
		#endregion

		#region UI のイベント 

		/// <summary>
		/// Dirty イベントを発生させます。
		/// </summary>
		private void FireDirtyEvent()
		{
			// IsDirty is set before the event is raised, so DirtyEvent handlers already see it as
			// true.
			this.IsDirty = true;
			if (DirtyEvent != null)
			{
				DirtyEvent();
			}
		}

		#region UI のイベント (UltraCheckEditor)

		private void Check_CheckedChanged(object sender, EventArgs e)
		{
			FireDirtyEvent();
		}

		private void Check_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
		{
			Infragistics.Win.UltraWinEditors.UltraCheckEditor check = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
			if (check != null)
			{
				if (_isReadOnly)
				{
					// Setting the proposed state back to the present one cancels the user's
					// toggle, so in read-only mode the check box keeps its value.
					e.NewCheckState = check.CheckState;
				}
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// AddErrorEvent を発生させる。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="parent"></param>
		private void FireAddErrorEvent(object sender, Control parent)
		{
			if (AddErrorEvent != null)
			{
				AddErrorEvent(sender, new AddErrorInformationEventArgs(parent));
			}
		}

		#region データ クラス
		public class OptionAdvancedData
		{
			public int IntensityUnit { get; set; }

			public int AuxiliaryRange { get; set; }
		}

		/// <summary>
		/// Advanced データクラスです。
		/// </summary>
		public class AdvancedData
		{
			/// <summary>
			/// オートゼロ設定
			/// </summary>
			public bool AutoZero { get; set; }
		}
		#endregion
	}
}
