/*
 * A grid built on UltraGrid with three changes. A draw filter paints an arrow on the active row's
 * selector. Up and Down move between rows while keeping a cell in edit mode. Ctrl+C, Ctrl+V and
 * Ctrl+X are swallowed while a cell is active. InitializeComponent hooks the KeyDown handler, and
 * the constructor then installs the draw filter.
 */
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LCBaseUI
{
    public class CustomUltraGrid : UltraGrid
    {
        public CustomUltraGrid()
        {
            this.InitializeComponent();

            base.DrawFilter = new RemovePencil();
        }

        /// <summary>
        /// Asks the grid to call DrawElement only after each row selector has been drawn, and for
        /// no other element or phase.
        /// </summary>
        internal class RemovePencil : IUIElementDrawFilter
        {
            #region IUIElementDrawFilter Members

            DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
            {
                if (drawParams.Element is RowSelectorUIElement)
                {
                    return DrawPhase.AfterDrawElement;
                }

                return DrawPhase.None;
            }

            bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                if (drawPhase == DrawPhase.AfterDrawElement && drawParams.Element is RowSelectorUIElement)
                {
                    if ((drawParams.Element.GetContext(typeof(UltraGridRow)) as UltraGridRow).IsActiveRow)
                    {
                        // Arrow box spans the right half of the selector less 5 px. Example: X=0,
                        // width 20 gives a box at X=15 that is 5 px wide (0+10+5, 10-5) and full
                        // height.
                        Rectangle rect = new Rectangle(drawParams.Element.Rect.X + (drawParams.Element.Rect.Width / 2) + 5, drawParams.Element.Rect.Y, (drawParams.Element.Rect.Width / 2) - 5, drawParams.Element.Rect.Height);
                        drawParams.DrawArrowIndicator(ScrollButton.Right, rect, UIElementButtonState.StateButtonDown);
                    }
                    return true;
                }
                return false;
            }

            #endregion IUIElementDrawFilter Members
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each arrow key leaves edit mode, moves the active row, marks the key handled, then
        /// re-enters edit mode, so editing continues in the adjacent row.
        /// </summary>
        private void CustomUltraGrid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    // With a modifier held, no active cell, or an open dropdown, the key is left
                    // to default handling, so arrows still move within dropdown lists.
                    if (e.Alt || e.Control || e.Shift || this.ActiveCell == null || this.ActiveCell.DroppedDown)
                    {
                        return;
                    }
                    PerformAction(UltraGridAction.ExitEditMode, false, false);
                    PerformAction(UltraGridAction.AboveRow, false, false);
                    e.Handled = true;
                    PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
                case Keys.Down:
                    if (e.Alt || e.Control || e.Shift || this.ActiveCell == null || this.ActiveCell.DroppedDown)
                    {
                        return;
                    }
                    PerformAction(UltraGridAction.ExitEditMode, false, false);
                    PerformAction(UltraGridAction.BelowRow, false, false);
                    e.Handled = true;
                    this.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    break;
            }
        }

        /// <summary>
        /// Returning true marks the key as processed, so neither the grid nor the cell editor sees
        /// Ctrl+C, V or X while a cell is active. With no active cell, every key reaches the base
        /// handler. Keys.KeyCode masks off the modifier bits before the key is compared.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.ActiveCell != null)
            {
                if (((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.C) || // Ctrl + C
                    ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.V) || // Ctrl + V
                    ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.X))   // Ctrl + X
                {
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.KeyDown += new KeyEventHandler(CustomUltraGrid_KeyDown);

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
