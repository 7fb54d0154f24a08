/*
 * Base user control for tiles, holding a designer-built BindingSource typed to TileData, a
 * tooltip, and a StatusUI reference that callers inject later.
 */
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.PDA.Tiles
{
    /// <summary>
    /// <para>タイルユーザコントロール基底クラス。</para>
    /// <para>タイルの実装はUserControlの小型版</para>
    /// <para>専用にテンプレートを用意するのが大変なので共通で用意した</para>
    /// </summary>
    public partial class TileBase : UserControl
    {
        /// <summary>
        /// パラメータや状態の保持用フィールド
        /// </summary>
        protected StatusUI _statusUI;
        /// <summary>
        /// <para>コンストラクタ</para>
        /// </summary>
        public TileBase()
        {
            InitializeComponent();
        }

        public BindingSource BindingSource
        {
            get { return this._tileDataBindingSource; }
        }


        /// <summary>
        /// There is no null check here. Each call replaces the earlier reference, and a tile that
        /// never gets this call keeps a null _statusUI.
        /// </summary>
        internal void SetStatusUI(StatusUI statusUI)
        {
            this._statusUI = statusUI;
        }
    }
}
