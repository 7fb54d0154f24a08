namespace Calvetix.BELRARO.VirtualMode
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// 詳細設定画面 チェックボックスコントロール
	/// </summary>
	/// <remarks>
	/// 内容は一切なく呼び元としての責務が課せられている
	/// 呼び元は必要なタイミングであるメソッドを呼ぶ
	/// </remarks>
	public partial class DetailSettingCheckUI : DetailSettingUI
	{
		#region __コンストラクタ

		/// <summary>
		/// default constructer
		/// </summary>
		public DetailSettingCheckUI() : base()
		{
			this.InitializeComponent();
			// The setting name is shown as the check box text, so the separate label stays hidden.
			this._labelItem.Visible = false;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="detailData">保持しているデータ</param>
		public DetailSettingCheckUI(DetailDataBase detailData)
			: this()
		{
			this._detailData = detailData;

			this.checkBox1.Text = this._detailData.Name;

			bool isCheck = false;
			if (this._detailData.ValueType == DetailDataBase.EnumDeitalType.Boolean)
			{
				isCheck = this._detailData.GetCheckState();
			}

			this.checkBox1.Checked = isCheck;
		}

		#endregion



		/// <summary>
		/// 保持しているデータを取り出す メソッド
		/// </summary>
		/// <returns>保持しているデータ</returns>
		public override void GetData()
		{
			// Passes a boxed bool, which matches the Boolean value type this control is created
			// for.
			this._detailData.SetValue(this.checkBox1.Checked);
		}
    }
}
