/*
 * A grid control built on UltraGrid whose right-click menu items (Cut, Copy, Paste, Insert, Clear)
 * only raise events, so the host does the actual work. Initialize rebuilds the menu from a list
 * and turns on the matching multi-cell operations. Before the menu opens, and before each grid
 * action, the grid raises RequiresCustomOperationStatusUpdate. A subscriber can then call
 * UpdateCustomOperationStatus to set which items are enabled. A DeleteRows action is turned into
 * ClearRequested when the Clear item is enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Calvetix.LCDriver.LCBaseUI
{
    public class CalvetixGrid : UltraGrid
    {
        public CalvetixGrid()
        {
            // Designer setup runs first so the menu, its handlers and the layout defaults exist
            // before the shared style is applied to the grid.
            this.InitializeComponent();

            AppStyleProcedure.SetStyle(this);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set as the grid's ContextMenuStrip. Initialize rebuilds its Items list, while the item
        /// fields below keep every item instance, including items currently left out of the menu.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _menuCut;
        private System.Windows.Forms.ToolStripMenuItem _menuCopy;
        private System.Windows.Forms.ToolStripMenuItem _menuPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _menuClear;
        private System.Windows.Forms.ToolStripMenuItem _menuInsert;

        #region Event Handler
        /// <summary>
        /// Raised before the menu opens and before each grid action. A subscriber can answer by
        /// calling UpdateCustomOperationStatus, so item Enabled states match the current state of
        /// the grid.
        /// </summary>
        public delegate void RequiresCustomOperationStatusUpdateEventHander();
        public event RequiresCustomOperationStatusUpdateEventHander RequiresCustomOperationStatusUpdate;

        /// <summary>
        /// Each request event takes no arguments and is raised only from the matching menu item's
        /// Click, and only when it has a subscriber.
        /// </summary>
        public delegate void CutRequestedEventHander();
        public event CutRequestedEventHander CutRequested;

        public delegate void CopyRequestedEventHander();
        public event CopyRequestedEventHander CopyRequested;

        public delegate void PasteRequestedEventHander();
        public event PasteRequestedEventHander PasteRequested;

        public delegate void InsertRequestedEventHander();
        public event InsertRequestedEventHander InsertRequested;

        public delegate void ClearRequestedEventHander();
        public event ClearRequestedEventHander ClearRequested;

        #endregion Event Handler

        /// <summary>
        /// With no status subscriber the menu opens unchanged, even with nothing selected. With
        /// one, an empty row selection cancels the opening; otherwise the subscriber refreshes the
        /// items before they are shown.
        /// </summary>
        private void _contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (RequiresCustomOperationStatusUpdate == null)
            {
                return;
            }
            // Only selected rows count here, so a selection made only of cells still leaves
            // Rows.Count at 0 and keeps the menu closed.
            if (base.Selected.Rows.Count < 1)
            {
                e.Cancel = true;
                return;
            }
            this.RequiresCustomOperationStatusUpdate();
        }

        /// <summary>
        /// Only toggles Enabled, so an item left out of the menu by Initialize still has its state
        /// stored. Separator and any other value change nothing.
        /// </summary>
        public void UpdateCustomOperationStatus(CalvetixGridCustomOperation menu, bool enabled)
        {
            switch (menu)
            {
                case CalvetixGridCustomOperation.Cut:
                    this._menuCut.Enabled = enabled;
                    break;
                case CalvetixGridCustomOperation.Copy:
                    this._menuCopy.Enabled = enabled;
                    break;
                case CalvetixGridCustomOperation.Paste:
                    this._menuPaste.Enabled = enabled;
                    break;
                case CalvetixGridCustomOperation.Insert:
                    this._menuInsert.Enabled = enabled;
                    break;
                case CalvetixGridCustomOperation.Clear:
                    this._menuClear.Enabled = enabled;
                    break;
                case CalvetixGridCustomOperation.Separator:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Example: [Copy, Separator, Clear] gives a menu of Copy, a separator, then Clear, and
        /// allows the multi-cell Copy and Delete operations. Insert only adds a menu item, because
        /// it has no matching multi-cell operation.
        /// </summary>
        public void Initialize(List<CalvetixGridCustomOperation> toolStripItems)
        {
            this._contextMenuStrip.Items.Clear();
            // Resetting first drops the designer default of Copy, Cut, Delete and Paste, so only
            // the operations in the list end up allowed.
            this.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.Default;

            foreach (CalvetixGridCustomOperation item in toolStripItems)
            {
                switch (item)
                {
                    case CalvetixGridCustomOperation.Cut:
                        this._contextMenuStrip.Items.Add(this._menuCut);
                        this.DisplayLayout.Override.AllowMultiCellOperations |= AllowMultiCellOperation.Cut;
                        break;
                    case CalvetixGridCustomOperation.Copy:
                        this._contextMenuStrip.Items.Add(this._menuCopy);
                        this.DisplayLayout.Override.AllowMultiCellOperations |= AllowMultiCellOperation.Copy;
                        break;
                    case CalvetixGridCustomOperation.Paste:
                        this._contextMenuStrip.Items.Add(this._menuPaste);
                        this.DisplayLayout.Override.AllowMultiCellOperations |= AllowMultiCellOperation.Paste;
                        break;
                    case CalvetixGridCustomOperation.Insert:
                        this._contextMenuStrip.Items.Add(this._menuInsert);
                        break;
                    case CalvetixGridCustomOperation.Clear:
                        this._contextMenuStrip.Items.Add(this._menuClear);
                        this.DisplayLayout.Override.AllowMultiCellOperations |= AllowMultiCellOperation.Delete;
                        break;
                    case CalvetixGridCustomOperation.Separator:
                        this._contextMenuStrip.Items.Add(this.toolStripSeparator1);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Gives the row selector the same image for an active row with changed data as for a plain
        /// active row. That image is loaded from resources in InitializeComponent.
        /// </summary>
        private void CalvetixGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.RowSelectorImages.ActiveAndDataChangedImage = this.DisplayLayout.RowSelectorImages.ActiveRowImage;
        }

        private void _menuInsert_Click(object sender, EventArgs e)
        {
            if (InsertRequested == null)
            {
                return;
            }

            this.InsertRequested();
        }

        private void _menuClear_Click(object sender, EventArgs e)
        {
            if (ClearRequested == null)
            {
                return;
            }
            this.ClearRequested();
        }

        private void _menuPaste_Click(object sender, EventArgs e)
        {
            if (PasteRequested == null)
            {
                return;
            }

            this.PasteRequested();

        }

        private void _menuCopy_Click(object sender, EventArgs e)
        {
            if (CopyRequested == null)
            {
                return;
            }
            this.CopyRequested();

        }

        private void _menuCut_Click(object sender, EventArgs e)
        {
            if (CutRequested == null)
            {
                return;
            }

            this.CutRequested();
        }

        /// <summary>
        /// Every grid action first refreshes the menu item states. Without a status subscriber the
        /// method returns at once, so the DeleteRows path below never runs either.
        /// </summary>
        private void CalvetixGrid_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            if (RequiresCustomOperationStatusUpdate == null)
            {
                return;
            }
            this.RequiresCustomOperationStatusUpdate();

            // A DeleteRows action raises ClearRequested only if Clear is still enabled after the
            // refresh. e.Cancel is never set here, so the grid's own action still goes ahead under
            // its own settings.
            if (e.UltraGridAction == UltraGridAction.DeleteRows)
            {
                if (!this._menuClear.Enabled)
                {
                    return;
                }
                if (ClearRequested == null)
                {
                    return;
                }
                ClearRequested();
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalvetixGrid));
            this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuCut = new System.Windows.Forms.ToolStripMenuItem();
            this._menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this._menuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this._menuInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this._contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // _contextMenuStrip
            // 
            resources.ApplyResources(this._contextMenuStrip, "_contextMenuStrip");
            this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuCut,
            this._menuCopy,
            this._menuPaste,
            this._menuInsert,
            this.toolStripSeparator1,
            this._menuClear});
            this._contextMenuStrip.Name = "contextMenuStrip1";
            this._contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this._contextMenuStrip_Opening);
            // 
            // _menuCut
            // 
            resources.ApplyResources(this._menuCut, "_menuCut");
            this._menuCut.Name = "_menuCut";
            this._menuCut.Click += new System.EventHandler(this._menuCut_Click);
            // 
            // _menuCopy
            // 
            resources.ApplyResources(this._menuCopy, "_menuCopy");
            this._menuCopy.Name = "_menuCopy";
            this._menuCopy.Click += new System.EventHandler(this._menuCopy_Click);
            // 
            // _menuPaste
            // 
            resources.ApplyResources(this._menuPaste, "_menuPaste");
            this._menuPaste.Name = "_menuPaste";
            this._menuPaste.Click += new System.EventHandler(this._menuPaste_Click);
            // 
            // _menuInsert
            // 
            resources.ApplyResources(this._menuInsert, "_menuInsert");
            this._menuInsert.Name = "_menuInsert";
            this._menuInsert.Click += new System.EventHandler(this._menuInsert_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // _menuClear
            // 
            resources.ApplyResources(this._menuClear, "_menuClear");
            this._menuClear.Name = "_menuClear";
            this._menuClear.Click += new System.EventHandler(this._menuClear_Click);
            // 
            // CalvetixGrid
            // 
            resources.ApplyResources(this, "$this");
            this.ContextMenuStrip = this._contextMenuStrip;
            this.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Copy | Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Cut | Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Delete | Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Paste;
            this.DisplayLayout.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            this.DisplayLayout.Override.AllowRowLayoutCellSpanSizing = Infragistics.Win.Layout.GridBagLayoutAllowSpanSizing.None;
            this.DisplayLayout.Override.AllowRowLayoutColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.DisplayLayout.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            this.DisplayLayout.Override.AllowRowLayoutLabelSpanSizing = Infragistics.Win.Layout.GridBagLayoutAllowSpanSizing.None;
            this.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.DisplayLayout.RowSelectorImages.ActiveRowImage = ((System.Drawing.Image)(resources.GetObject("CalvetixGrid.DisplayLayout.RowSelectorImages.ActiveRowImage")));
            this.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CalvetixGrid_InitializeLayout);
            this.BeforePerformAction += new Infragistics.Win.UltraWinGrid.BeforeUltraGridPerformActionEventHandler(this.CalvetixGrid_BeforePerformAction);
            this._contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        /// <summary>
        /// Disposing the container also disposes the context menu, which was created with
        /// components as its container.
        /// </summary>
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
    }
}
