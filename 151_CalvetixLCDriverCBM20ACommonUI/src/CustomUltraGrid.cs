/*
 * Extends the Infragistics grid so that plain Up and Down arrows move to the cell above or below
 * and reopen editing there, Ctrl+C, Ctrl+V and Ctrl+X are swallowed while a cell is active, and
 * row selectors show only an arrow on the active row. The constructor runs InitializeComponent,
 * which hooks the KeyDown handler, and then installs the nested draw filter as the grid's
 * DrawFilter. The grid asks the filter which phases to intercept per element, and the filter
 * claims only the image phase of row selectors and draws its own arrow there.
 */
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// Utlra Grid のカスタム クラス
    /// </summary>
    public class CustomUltraGrid : UltraGrid
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// UltraGridカスタムクラスのデフォルトコンストラクタ
        /// </summary>
        public CustomUltraGrid()
            : base()
        {
            //デザイナで自動生成されたコードのコンポーネントの初期化
            this.InitializeComponent();
            //描画用
            DrawFilter = new RemovePencil();
            
        }

        /// <summary>
        /// キー押下時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomUltraGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // A held modifier or an open dropdown lets the key fall through, so Up still moves
            // inside a dropped-down list.
            if (e.KeyCode == Keys.Up &&
                !e.Alt &&
                !e.Control &&
                !e.Shift &&
                (ActiveCell != null) &&
                (!ActiveCell.DroppedDown))
            {
                // The current cell leaves edit mode before activation moves, so editing does not
                // stay on the old cell.
                this.PerformAction(UltraGridAction.ExitEditMode, false, false);
                this.PerformAction(UltraGridAction.AboveCell, false, false);
                // Marking the key handled keeps the grid's own arrow handling from acting on the
                // same key press.
                e.Handled = true;
                // Editing restarts on the newly active cell, so the user can type right after
                // moving.
                this.PerformAction(UltraGridAction.EnterEditMode, false, false);
            }
            else if (e.KeyCode == Keys.Down &&
                !e.Alt &&
                !e.Control &&
                !e.Shift &&
                (ActiveCell != null) &&
                (!ActiveCell.DroppedDown))
            {
                // Same exit, move and re-enter sequence as for Up, moving one cell down.
                this.PerformAction(UltraGridAction.ExitEditMode, false, false);
                this.PerformAction(UltraGridAction.BelowCell, false, false);
                e.Handled = true;
                this.PerformAction(UltraGridAction.EnterEditMode, false, false);
            }
        }

        #region オーバーライド
        /// <summary>
        /// <see cref="CustomUltraGrid"/> のコマンドキーを処理します。
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // With no active cell, every key, clipboard shortcuts included, goes to the base grid.
            if (ActiveCell != null)
            {
                // keyData holds the modifier bits plus the key code, so the masks also match extra
                // modifiers: Ctrl+Shift+C is Control|Shift|C, its KeyCode part is C and the
                // Control bit is set.
                if (((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.C) || // Ctrl + C
                ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.V) || // Ctrl + V
                ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.X)) // Ctrl + X
                {
                    // Returning true reports the key as processed, so it is not dispatched on to
                    // the grid or the cell editor.
                    return true; // コピー、ペースト、切り取りキーはカット
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion // オーバーライド

        /// <summary>
        /// デザイナで自動生成されたコードのコンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // CustomUltraGrid
            // 
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomUltraGrid_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 描画処理を行うクラス
        /// </summary>
        internal class RemovePencil : IUIElementDrawFilter
        {
            #region プロパティ
            /// <summary>
            /// キャンセル要求を行った描画要素
            /// </summary>
            DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
            {
                // Only row selectors are filtered, and only in the image phase, so every other
                // element draws normally.
                if (drawParams.Element is RowSelectorUIElement)
                {
                    return DrawPhase.BeforeDrawImage;
                }
                else
                {
                    return DrawPhase.None;
                }
            }
            #endregion // プロパティ

            /// <summary>
            /// UI要素の表示を行います。
            /// </summary>
            /// <param name="drawPhase"></param>
            /// <param name="drawParams"></param>
            /// <returns></returns>
            bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                if (drawPhase == DrawPhase.BeforeDrawImage)
                {
                    if (drawParams.Element is RowSelectorUIElement)
                    {
                        // アクティブ行には常に矢印を表示する
                        var rowPanel = drawParams.Element.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                        if (rowPanel.IsActiveRow)
                        {
                            // The arrow goes in the right half, shifted 5 px: for a selector at
                            // X=0 with Width=20, the box starts at 0+10+5=15 and is 10-5=5 wide,
                            // ending at the right edge.
                            System.Drawing.Rectangle centerRect = new System.Drawing.Rectangle(
                                drawParams.Element.Rect.X + drawParams.Element.Rect.Width / 2 + 5,
                                drawParams.Element.Rect.Y,
                                drawParams.Element.Rect.Width / 2 - 5,
                                drawParams.Element.Rect.Height);
                            drawParams.DrawArrowIndicator(
                                ScrollButton.Right, centerRect, UIElementButtonState.Hot);
                        }
                        // True suppresses the default image for every row selector, so inactive
                        // rows show no image and the active row shows only the arrow.
                        return true;//これを返すとDrawing処理は行われない
                    }
                }
                // False leaves all other phases and elements to the grid's default drawing.
                return false;//これを返すとDrawing処理がデフォルトで行われる
            }
        } //end class RemovePencil
    }  //end class CustomUltraGrid
}
