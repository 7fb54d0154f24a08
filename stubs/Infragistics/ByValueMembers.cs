// Stand-in for the Infragistics control library: UltraGrid.DeleteSelectedRows(bool) and ValueListItemsCollection.Contains(data value), added beside the other stand-in files (called by 180).
namespace Infragistics.Win.UltraWinGrid
{
    public static class UltraGridDeleteRows
    {
        /// <summary>Deletes the selected rows (no prompt here), as the grid's DeleteRows action.</summary>
        public static void DeleteSelectedRows(this UltraGrid grid, bool displayPrompt)
        {
            grid.PerformAction(UltraGridAction.DeleteRows);
        }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public static class ValueListItemsByValue
    {
        /// <summary>True when an item has this data value.</summary>
        public static bool Contains(this ValueListItemsCollection items, object dataValue)
        {
            return items.Find(dataValue) != null;
        }
    }
}
