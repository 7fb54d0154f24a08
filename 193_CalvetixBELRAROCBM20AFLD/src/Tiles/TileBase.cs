using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.FLD.Tiles
{
    /// <summary>
    /// FLD タイルの基底: 6 つのタイルが StatusUI の TileData を bindingSource で共有する。
    /// </summary>
    public class TileBase : UserControl
    {
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();

        /// <summary>
        /// データソース (派生タイルの InitializeComponent がバインドに使う)
        /// </summary>
        protected BindingSource bindingSource;

        /// <summary>
        /// ツールチップ
        /// </summary>
        protected ToolTip toolTip;

        /// <summary>
        /// StatusUIクラス
        /// </summary>
        protected StatusUI _statusUI;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TileBase()
        {
            this.bindingSource = new BindingSource(this.components);
            this.bindingSource.DataSource = typeof(TileData);
            this.toolTip = new ToolTip(this.components);
            this.AutoScaleMode = AutoScaleMode.None;
        }

        public BindingSource BindingSource
        {
            get
            {
                return bindingSource;
            }
        }

        /// <summary>
        /// StatusUIの設定 (null で派生タイルはクリックを渡さなくなる)
        /// </summary>
        public void SetStatusUI(StatusUI statusUI)
        {
            this._statusUI = statusUI;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// 通常サイズのタイル: 詳細タイルと同じ表示と操作を持つ。
    /// </summary>
    public class FldNormalTile : FldDetailTile
    {
    }

    /// <summary>
    /// 通常サイズの簡易タイル: 詳細タイルと同じ表示。
    /// </summary>
    public class FldSimpleTile : FldDetailTile
    {
    }

    /// <summary>
    /// 大型の通常タイル: 大型詳細タイルと同じ表示と操作を持つ。
    /// </summary>
    public class L_FldNormalTile : L_FldDetailTile
    {
    }

    /// <summary>
    /// 大型の簡易タイル: 大型詳細タイルと同じ表示。
    /// </summary>
    public class L_FldSimpleTile : L_FldDetailTile
    {
    }
}
