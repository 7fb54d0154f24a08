using System;
using System.Windows.Forms;

namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// 詳細設定のbool値を表示するUI
    /// </summary>
    public partial class DetailSettingCheckUI : DetailSettingUI
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>This call is required by the Windows Form Designer.</remarks>
        public DetailSettingCheckUI()
            : base()
        {
            InitializeComponent();
            _labelItem.Visible = false;
        }

        /// <summary>
        /// 設定情報を元に初期化する
        /// </summary>
        /// <param name="detailData">詳細情報</param>
        /// <remarks>This call is required by the Windows Form Designer.</remarks>
        public DetailSettingCheckUI(DetailDataBase detailData)
            : this()
        {
            _detailData = detailData;
            checkBox1.Text = _detailData.Name;
            bool check = false;
            // Only a Boolean parameter can set the check; any other type is shown unchecked.
            if (_detailData.ValueType == DetailDataBase.EnumDeitalType.Boolean)
            {
                check = _detailData.GetCheckState();
            }
            checkBox1.Checked = check;
        }


        /// <summary>
        /// 画面の設定値を取得する。
        /// </summary>
        public override void GetData()
        {
            // The result is ignored; for a non-Boolean parameter the value is simply left
            // unchanged.
            _detailData.SetValue(checkBox1.Checked);
        }

    }
}
