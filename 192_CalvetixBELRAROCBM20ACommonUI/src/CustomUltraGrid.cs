/*
 * A grid control that changes three default behaviours. First, a draw filter draws a
 * right-pointing arrow in the row selector of the active row instead of the usual pencil. Second,
 * plain Up and Down keys move to the cell above or below through a short edit-mode round trip.
 * Third, Ctrl+C, Ctrl+V and Ctrl+X are swallowed while a cell is active. The constructor first
 * runs InitializeComponent, which hooks up the KeyDown handler, and then installs the draw filter.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
  public class CustomUltraGrid : UltraGrid
  {
    internal class RemovePencil : IUIElementDrawFilter
    {
      DrawPhase IUIElementDrawFilter.GetPhasesToFilter (ref UIElementDrawParams drawParams)
      {
        // Only row selector elements are filtered, and only in the phase before borders. Cells,
        // headers and every other element draw as usual.
        if (drawParams.Element is RowSelectorUIElement)
        {
          return DrawPhase.BeforeDrawBorders;
        }

        return DrawPhase.None;
      }

      bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
      {
        // Deleting a pencil
        if ((drawPhase == DrawPhase.BeforeDrawBorders) && (drawParams.Element is RowSelectorUIElement))
        {
          // Gets the grid row that this selector belongs to, so that only the active row is drawn
          // differently.
          UltraGridRow row = (UltraGridRow)drawParams.Element.GetContext(typeof(UltraGridRow));

          if (row.IsActiveRow)
          {
            Rectangle rect1 = drawParams.Element.Rect;
            // The arrow is placed in the right half of the selector, less 5 pixels. For example, a
            // selector at X=0 with width 20 and height 18 gives an arrow rectangle at X=15 with
            // width 5 and height 18.
            Rectangle rect2 = new Rectangle(rect1.X + drawParams.Element.Rect.Width / 2 + 5, drawParams.Element.Rect.Y, drawParams.Element.Rect.Width / 2 - 5, drawParams.Element.Rect.Height);
            drawParams.DrawArrowIndicator(System.Windows.Forms.ScrollButton.Right, rect2, UIElementButtonState.Pressed);
            // Returning true marks this phase as drawn, so the default pencil does not appear on
            // the active row.
            return true;
          }
        }

        // Rows that are not active keep the standard row selector drawing.
        return false;   // Drawing the remainder in a usual way
      }
    }

    #region フィールド
    #region 定数
    #endregion

    private IContainer components;
    #endregion

    #region プロパティ
    #endregion

    #region イベントハンドラ
    #endregion

    #region コンストラクタ
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CustomUltraGrid ()
    {
      // The draw filter is set after the designer setup, so the grid already exists when the
      // filter is attached.
      InitializeComponent ();

      // Delete a pencil because the row selector is ON.
      this.DrawFilter=new RemovePencil();
    }
    #endregion

    #region イベントハンドラ
    private void CustomUltraGrid_KeyDown ( object sender, KeyEventArgs e )
    {
      switch ( e.KeyCode )
      {
        case Keys.Up:
          // Only unmodified Up is taken over, and only when a cell is active and its dropdown is
          // closed. An open dropdown keeps the arrow keys for its own list, and Alt, Ctrl or Shift
          // combinations go to the grid's defaults.
          if ( (!e.Alt && !e.Control && !e.Shift) && ( ActiveCell != null ) && !ActiveCell.DroppedDown )
          {
            // Up
            PerformAction ( UltraGridAction.EnterEditMode, false, false );
            // The move is wrapped in entering and then leaving edit mode. It ends with the target
            // cell active but not in edit mode, and the key is marked handled so the grid does not
            // move a second time.
            PerformAction ( UltraGridAction.AboveCell, false, false );
            e.Handled = true;
            PerformAction(UltraGridAction.ExitEditMode, false, false);
          }
          break;
        case Keys.Down:
          if ( (!e.Alt && !e.Control && !e.Shift) && ( ActiveCell != null ) && !ActiveCell.DroppedDown )
          {
            // Down
            PerformAction ( UltraGridAction.EnterEditMode, false, false );
            // Same sequence as for Up, but it moves to the cell below.
            PerformAction ( UltraGridAction.BelowCell, false, false );
            e.Handled = true;
            PerformAction(UltraGridAction.ExitEditMode, false, false);
          }
          break;
      }
    }

    /// <summary>
    /// Overrided ProcessCmdKey
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="keyData"></param>
    /// <returns></returns>
    protected override bool ProcessCmdKey ( ref Message msg, Keys keyData )
    {
      // The block applies only while a cell is active; otherwise every key goes to the base
      // handling.
      if (this.ActiveCell != null)
      {
        //---------------------------------------------------------------------
        // Cancellation of Ctrl+<key>, when Grid have Focus, cell active.
        // Added this for Human Error Prevention
        //---------------------------------------------------------------------
        if (((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.C)
          || ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.V)
          || ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.X))
        {
          return true;
        }
        //---------------------------------------------------------------------
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }
    #endregion

    #region メソッド
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose ( bool disposing )
    {
      // The components container is released only on an explicit Dispose, and only if it was
      // created.
      if ( disposing && ( components != null ) )
      {
        components.Dispose ();
      }
      base.Dispose ( disposing );
    }

    #region コンポーネント デザイナで生成されたコード
    private void InitializeComponent ()
    {
      ( ( System.ComponentModel.ISupportInitialize ) ( this ) ).BeginInit();
      this.SuspendLayout();
      // 
      // CustomUltraGrid
      // 
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomUltraGrid_KeyDown);
      ( ( System.ComponentModel.ISupportInitialize ) ( this ) ).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
    #endregion
  }
}
