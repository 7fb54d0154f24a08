namespace Calvetix.BELRARO.VirtualMode
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	/// <summary>
	/// 詳細設定画面 ドロップダウンリストボックスコントロール
	/// </summary>
	/// <remarks>
	/// 内容は一切なく呼び元としての責務が課せられている
	/// 呼び元は必要なタイミングであるメソッドを呼ぶ
	/// </remarks>
	public partial class DetailSettingSelectUI : DetailSettingUI
	{
		#region __コンストラクタ

		/// <summary>
		/// default constructer
		/// </summary>
		public DetailSettingSelectUI() : base()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="detailData">保持しているデータ</param>
		public DetailSettingSelectUI(DetailDataBase detailData)
			: this()
		{
			this._detailData = detailData;

			CreateCombobox();
		}

		/// <summary>
		/// ドロップダウン作成
		/// </summary>
		private void CreateCombobox()
		{
			this._comboBox.Items.Clear();
			
			// The choice text list must not be null here; Create only builds this control when it
			// has entries.
			this._comboBox.Items.AddRange(this._detailData.GetPossibleValuesText().ToArray());
			try
			{
				// An index past the item count throws ArgumentOutOfRangeException, handled below.
				this._comboBox.SelectedIndex = this._detailData.GetValueIndexInPossibles();
			}
			catch (ArgumentOutOfRangeException)
			{
				// 一見、選択されないようにみえるが
				// DetailSettingBaseUIのIsValid()で検査して設定して問題ない値になるのでひとまず0にセット
				this._comboBox.SelectedIndex = 0;
			}
		}
		#endregion

		/// <summary>
		/// 保持しているデータを取り出す メソッド
		/// </summary>
		/// <returns>保持しているデータ</returns>
		public override void GetData()
		{
			// SelectedIndex equals the PossibleValue index because the texts are padded or cut to
			// that count; -1 leaves the value unchanged.
			this._detailData.SetPossibleValueIndex(this._comboBox.SelectedIndex);
		}

    }
}
