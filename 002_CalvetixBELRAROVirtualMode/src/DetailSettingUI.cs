namespace Calvetix.BELRARO.VirtualMode
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// 詳細設定画面 コントロールの基底クラス
	/// </summary>
	/// <remarks>継承して使用する</remarks>
	public partial class DetailSettingUI : UserControl
	{
		/// <summary>
		/// 詳細設定の値格納用クラスのフィールド
		/// データ内容は継承先で実装
		/// </summary>
		protected DetailDataBase _detailData;

        #region __コンストラクタ

        /// <summary>
        /// default constructer
        /// </summary>
        public DetailSettingUI()
        {
            this.InitializeComponent();
        }
        #endregion

		/// <summary>
		/// コントロールを作る メソッド
		/// </summary>
		/// <param name="detailData">このコントロールが扱うデータ</param>
		/// <returns>作ったコントロール</returns>
		public static DetailSettingUI Create(DetailDataBase detailData)
		{
			DetailSettingUI ui = null;
			// Boolean settings always get a check box, whatever choices exist; the name is shown
			// on the check box, so the label text is not set.
			if (detailData.ValueType == DetailDataBase.EnumDeitalType.Boolean)
			{
				ui = new DetailSettingCheckUI(detailData);
			}
			else if (detailData.GetPossibleValuesText() == null || detailData.GetPossibleValuesText().Count == 0)
			{
				ui = new DetailSettingTextUI(detailData);
				ui._labelItem.Text = detailData.Name + ":";
			}
			else
			{
				ui = new DetailSettingSelectUI(detailData);
				ui._labelItem.Text = detailData.Name + ":";
			}

			return ui;
		}

		/// <summary>
		/// 保持しているデータを取り出す メソッド
		/// </summary>
		/// <returns>保持しているデータ</returns>
		/// <remarks>継承先で実装する</remarks>
		public virtual void GetData()
		{
			// No-op here; subclasses copy their control state into the data.
			return;
		}


		/// <summary>
		/// 保持しているデータの有効をチェックする メソッド
		/// </summary>
		/// <returns>有効ならtrue</returns>
		/// <remarks>継承先で実装する</remarks>
        public virtual bool ValidateData()
        {
            return true;
        }
	}
}
