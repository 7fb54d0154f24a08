/*
 * Status tile for the column oven. It builds six status views, one per contents mode (Detail,
 * Normal, Abstruct) and size (Large, Small), and stacks them all in one panel filling the tile.
 * Only one view is shown at a time. UpdateUI pushes the view models to every view and resets the
 * display to Normal/Small; SelectUI then switches to the requested pair and tells that view its
 * mode.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using Calvetix.GCDriver.GCUIControl.TileStatusUI;
using Calvetix.GCDriver.GC2030UI.Status.Oven;

namespace Calvetix.GCDriver.GC2030UI.Status
{
	/// <summary>
	/// Column oven tile: one status view per contents mode and size, only the selected one visible.
	/// There is no large detail view: the large normal view stands for it.
	/// </summary>
	public class ColumnOvenTile : UserControl, IModuleTileView, IRootDataUIDirectControl
	{
		/// <summary>
		/// Indexed as [contents][size]. A contents mode other than the three added below throws
		/// KeyNotFoundException on lookup.
		/// </summary>
		private Dictionary<EUIContentsMode, Dictionary<EUISizeMode, ColumnOvenStatusUIBase>> _dicStatusUI = new Dictionary<EUIContentsMode, Dictionary<EUISizeMode, ColumnOvenStatusUIBase>>();
		private Infragistics.Win.Misc.UltraPanel _contentsPanel = new Infragistics.Win.Misc.UltraPanel();
		private string _id = null;

		public ColumnOvenTile(GCZStatusData refStatusData)
		{
			_contentsPanel.Dock = DockStyle.Fill;
			this.Controls.Add(_contentsPanel);
			this.Name = "ColumnOvenTile";

			// Detail gets its own L_ColumnOvenNormalStatusUI instance for its large view, separate
			// from the Normal one.
			_dicStatusUI.Add(EUIContentsMode.Detail, new Dictionary<EUISizeMode, ColumnOvenStatusUIBase>
			{
				{ EUISizeMode.Large, new L_ColumnOvenNormalStatusUI(refStatusData) },
				{ EUISizeMode.Small, new S_ColumnOvenAdvanceStatusUI(refStatusData) },
			});
			_dicStatusUI.Add(EUIContentsMode.Normal, new Dictionary<EUISizeMode, ColumnOvenStatusUIBase>
			{
				{ EUISizeMode.Large, new L_ColumnOvenNormalStatusUI(refStatusData) },
				{ EUISizeMode.Small, new S_ColumnOvenNormalStatusUI(refStatusData) },
			});
			_dicStatusUI.Add(EUIContentsMode.Abstruct, new Dictionary<EUISizeMode, ColumnOvenStatusUIBase>
			{
				{ EUISizeMode.Large, new L_ColumnOvenSimpleStatusUI(refStatusData) },
				{ EUISizeMode.Small, new S_ColumnOvenSimpleStatusUI(refStatusData) },
			});

			foreach (var ui in AllUI())
			{
				ui.Dock = DockStyle.Fill;
				// All views fill the same panel area, so the Visible flags alone decide which one
				// is seen.
				_contentsPanel.ClientArea.Controls.Add(ui);
			}
		}

		private List<ColumnOvenStatusUIBase> AllUI()
		{
			var uiList = new List<ColumnOvenStatusUIBase>();
			// Builds a new flat list on each call; changing it does not alter the dictionary.
			_dicStatusUI.Values.ToList().ForEach(n => uiList.AddRange(n.Values));
			return uiList;
		}

		public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
		{
			// GetID returns this ID, which stays null until the first update.
			_id = viewModel.ID;
			var uiList = AllUI();
			uiList.ForEach(one => one.UpdateUI(viewModel, commandViewModel));
			uiList.ForEach(one => one.Visible = false);
			// Every update hides the current view and shows Normal/Small, so an earlier SelectUI
			// is undone. SetUIMode is not called for this default.
			_dicStatusUI[EUIContentsMode.Normal][EUISizeMode.Small].Visible = true;
		}

		public string GetID()
		{
			return _id;
		}

		public void SetVisible(bool visible)
		{
			this.Visible = visible;
		}

		public void SelectUI(EUIContentsMode contents, EUISizeMode size)
		{
			AllUI().ForEach(one => one.Visible = false);
			// All views are already hidden when an unknown contents/size pair throws here.
			var display = _dicStatusUI[contents][size];
			display.Visible = true;
			display.SetUIMode(contents, size);
		}
	}
}
