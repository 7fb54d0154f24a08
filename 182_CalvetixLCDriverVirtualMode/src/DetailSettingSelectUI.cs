using System;

namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// 詳細設定の候補値をドロップダウンで表示するUI
    /// </summary>
    public partial class DetailSettingSelectUI : DetailSettingUI
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DetailSettingSelectUI()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 設定情報を元に初期化する
        /// </summary>
        /// <param name="detailData">詳細情報</param>
        public DetailSettingSelectUI(DetailDataBase detailData)
            : this()
        {
            _detailData = detailData;
            _comboBox.Items.AddRange(_detailData.GetPossibleValuesText().ToArray());
            try
            {
                _comboBox.SelectedIndex = _detailData.GetValueIndexInPossibles();
            }
            catch (ArgumentOutOfRangeException)
            {
                _comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 画面の設定値を取得する。
        /// </summary>
        public override void GetData()
        {
            // The texts are aligned to the candidates, so the combo index is the candidate index.
            _detailData.SetPossibleValueIndex(_comboBox.SelectedIndex);
        }
    }
}
