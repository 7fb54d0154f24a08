using System;

namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// 詳細設定の値をテキストボックスで表示するUI
    /// </summary>
    public partial class DetailSettingTextUI : DetailSettingUI
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DetailSettingTextUI()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 設定情報を元に初期化する
        /// </summary>
        /// <param name="detailData">詳細情報</param>
        public DetailSettingTextUI(DetailDataBase detailData)
            : this()
        {
            _detailData = detailData;
            _textBox.Text = detailData.GetValueText();
            _labelUnit.Text = detailData.GetunitText();
        }

        /// <summary>
        /// 画面の設定値を取得する。
        /// </summary>
        public override void GetData()
        {
            object value = null;
            string message = "";
            // The converted value is stored ("12.7" on an Integer setting becomes 12); text that
            // does not validate or convert leaves the value unchanged.
            if (_detailData.ValidateData(_textBox.Text, out value, out message) && value != null)
            {
                _detailData.SetValue(value);
            }
        }

        /// <summary>
        /// 画面の設定値を検証し、エラーを表示する。
        /// </summary>
        /// <returns>有効ならtrue</returns>
        public override bool ValidateData()
        {
            object value = null;
            string message = "";
            bool result = _detailData.ValidateData(_textBox.Text, out value, out message);
            _errorProvider.SetError(_textBox, result ? "" : message);
            return result;
        }

        private void _textBox_Leave(object sender, EventArgs e)
        {
            ValidateData();
        }
    }
}
