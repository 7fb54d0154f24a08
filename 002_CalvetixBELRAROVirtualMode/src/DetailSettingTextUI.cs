/*
 * Edits a setting that has no list of possible values as free text in a text box, with its unit
 * shown beside it. Leaving the box and calling ValidateData both run the data's ValidateData and
 * show any message through the ErrorProvider. GetData converts the text the same way and stores
 * the converted value through SetValue.
 */
namespace Calvetix.BELRARO.VirtualMode
{
	using System;
	using System.Data;
	using System.Windows.Forms;

	/// <summary>
	/// 詳細設定画面 テキストボックスコントロール
	/// </summary>
	/// <remarks>
	/// 内容は一切なく呼び元としての責務が課せられている
	/// 呼び元は必要なタイミングであるメソッドを呼ぶ
	/// </remarks>
	public partial class DetailSettingTextUI : DetailSettingUI
	{
		#region __コンストラクタ

		/// <summary>
		/// default constructer
		/// </summary>
		public DetailSettingTextUI()
			: base()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="detailData">保持しているデータ</param>
		public DetailSettingTextUI(DetailDataBase detailData)
			: this()
		{
			this._detailData = detailData;

			this._textBox.Text = detailData.GetValueText();
            this._labelUnit.Text = detailData.GetunitText();
		}
		#endregion



		/// <summary>
		/// 保持しているデータを取り出す メソッド
		/// </summary>
		/// <returns>保持しているデータ</returns>
		public override void GetData()
		{
			
			object convertedValue = null;
			string message = "";

            if (_detailData.ValidateData(_textBox.Text, out convertedValue, out message) == false)
            {
                base.GetData();
            }
            // convertedValue already has the boxed type of the setting, such as Int32 12 for the
            // text "12", so the type check in SetValue matches.
            this._detailData.SetValue(convertedValue);
		}

		/// <summary>
		/// 保持しているデータの有効をチェックする メソッド
		/// </summary>
		/// <returns>有効ならtrue</returns>
        public override bool ValidateData()
		{
			
			object convertedValue = null;
			string message = "";

			bool result = this._detailData.ValidateData(this._textBox.Text, out convertedValue, out message);
			if (result)
			{
				// An empty message clears the error icon left by an earlier invalid entry.
				this._errorProvider.SetError(this._textBox, "");
			}
			else
			{
				this._errorProvider.SetError(this._textBox, message);
			}
            return result;
		}

		private void _textBox_Leave(object sender, EventArgs e)
		{
            this.ValidateData();
		}
	}
}
