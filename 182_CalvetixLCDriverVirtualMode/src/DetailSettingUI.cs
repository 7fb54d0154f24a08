using System.Windows.Forms;

namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// 詳細設定画面 コントロールの基底クラス
    /// </summary>
    /// <remarks>継承して使用する</remarks>
    public partial class DetailSettingUI : UserControl
    {
        /// <summary>
        /// 詳細設定の値格納用クラスのフィールド
        /// </summary>
        protected DetailDataBase _detailData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DetailSettingUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コントロールを作る メソッド
        /// </summary>
        /// <param name="detailData">このコントロールが扱うデータ</param>
        /// <returns>作ったコントロール</returns>
        public static DetailSettingUI Create(DetailDataBase detailData)
        {
            DetailSettingUI ui = null;
            // Boolean settings get a check box that shows the name itself; values with candidates
            // get a drop-down, all others a text box.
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
        /// 画面の設定値をデータに書き戻す（継承先で実装する）
        /// </summary>
        public virtual void GetData()
        {
        }

        /// <summary>
        /// 画面の設定値の有効をチェックする
        /// </summary>
        /// <returns>有効ならtrue</returns>
        public virtual bool ValidateData()
        {
            return true;
        }
    }
}
