/*
 * Shows the status of one injection module as a tile that holds six views: three content modes
 * (Detail, Normal, Abstruct), each in a Large and a Small size. The constructor picks the module's
 * status object by status ID and finds its config and display name by line number. It then builds
 * all six views over the same data and docks them on top of each other in one panel. UpdateUI
 * refreshes every view. SelectUI then makes exactly one of them visible and tells it its mode and
 * size.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Status.Inj;
using Calvetix.GCDriver.GCUIControl.TileStatusUI;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using Calvetix.TalleDex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030UI.Status
{
	public partial class InjTile : UserControl, IModuleTileView, IRootDataUIDirectControl
	{
		#region Private メンバ変数

		private string _id = string.Empty;
		private InjStatusUIBase _displayControl = null;
		private GCZConfigData _refConfigData;

		/// <summary>
		/// Content mode maps to size, which maps to view. Only the six pairs added in the
		/// constructor exist, so any other pair makes SelectUI's indexer throw
		/// KeyNotFoundException.
		/// </summary>
		private Dictionary<EUIContentsMode, Dictionary<EUISizeMode, InjStatusUIBase>> _dicStatusUI = new Dictionary<EUIContentsMode, Dictionary<EUISizeMode, InjStatusUIBase>>();

		#endregion

		#region Constructor

		public InjTile(string statusID,
						ELineNo lineNo,
						IViewModelStruct configViewModel,
						GCZStatusData refStatusData,
						GCZConfigData refConfigData)
		{
			InitializeComponent();

			_refConfigData = refConfigData;
			// Any statusID that does not match Inj1Status's ID selects Inj2Status, so no ID is
			// rejected here.
			InjStatus status = (refStatusData.InjsStatus.Inj1Status.GetID() == statusID) ?
								refStatusData.InjsStatus.Inj1Status :
								refStatusData.InjsStatus.Inj2Status;
			InjModuleConfig config;
			// Fills config with the module whose configured line number equals lineNo; its LineNo
			// ID is then passed to every view through SetIndicateLineNo.
			string injName = GetInjData(configViewModel, lineNo, out config);
			string lineNoString = config.LineNo.GetID();

			Dictionary<EUISizeMode, InjStatusUIBase> injAdvanceUIDic = new Dictionary<EUISizeMode, InjStatusUIBase>();
			injAdvanceUIDic.Add(EUISizeMode.Large, new L_InjAdvanceStatusUI(refStatusData, status, config, configViewModel, injName));
			injAdvanceUIDic.Add(EUISizeMode.Small, new S_InjAdvanceStatusUI(refStatusData, status, config, configViewModel, injName));
			_dicStatusUI.Add(EUIContentsMode.Detail, injAdvanceUIDic);

			Dictionary<EUISizeMode, InjStatusUIBase> injNormalUIDic = new Dictionary<EUISizeMode, InjStatusUIBase>();
			injNormalUIDic.Add(EUISizeMode.Large, new L_InjNormalStatusUI(refStatusData, status, config, configViewModel, injName));
			injNormalUIDic.Add(EUISizeMode.Small, new S_InjNormalStatusUI(refStatusData, status, config, configViewModel, injName));
			_dicStatusUI.Add(EUIContentsMode.Normal, injNormalUIDic);

			Dictionary<EUISizeMode, InjStatusUIBase> injSimpleUIDic = new Dictionary<EUISizeMode, InjStatusUIBase>();
			injSimpleUIDic.Add(EUISizeMode.Large, new L_InjSimpleStatusUI(refStatusData, status, config, configViewModel, injName));
			injSimpleUIDic.Add(EUISizeMode.Small, new S_InjSimpleStatusUI(refStatusData, status, config, configViewModel, injName));
			_dicStatusUI.Add(EUIContentsMode.Abstruct, injSimpleUIDic);

			// All six views are docked to fill the same client area, so visibility alone decides
			// which one the user sees.
			List<InjStatusUIBase> uiList = new List<InjStatusUIBase>();
			_dicStatusUI.Values.ToList().ForEach((dic) =>
			{
				uiList.AddRange(dic.Values.ToList());
			});
			uiList.ForEach((one) =>
			{
				one.Dock = DockStyle.Fill;
				one.SetIndicateLineNo(configViewModel, lineNoString);
				_contentsPanel.ClientArea.Controls.Add(one);
			});
		}

		#endregion

		#region Public メソッド

		#region IModuleTileView メンバ

		/// <summary>
		/// Every view is refreshed, hidden or not, so a later SelectUI shows current data.
		/// Afterwards the tile always falls back to normal mode, small size, discarding any earlier
		/// SelectUI choice.
		/// </summary>
		public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
		{
			// GetID returns this value, so it stays empty until the first UpdateUI call.
			this._id = viewModel.ID;

			List<InjStatusUIBase> uiList = new List<InjStatusUIBase>();
			_dicStatusUI.Values.ToList().ForEach((dic) =>
			{
				uiList.AddRange(dic.Values.ToList());
			});
			uiList.ForEach((one) =>
			{
				one.UpdateUI(viewModel, commandViewModel);
			});

			uiList.ForEach((one) =>
			{
				one.Visible = false;
			});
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

		#endregion

		#region IRootDataUIDirectControl メンバ

		public void SelectUI(EUIContentsMode contents, EUISizeMode size)
		{
			// Hides all six views first, so that only the requested view is left visible.
			_dicStatusUI.Values.ToList().ForEach((dic) =>
			{
				dic.Values.ToList().ForEach((one) =>
				{
					one.Visible = false;
				});
			});
			_displayControl = _dicStatusUI[contents][size];
			_displayControl.Visible = true;
			// The chosen view is also told its own mode and size, because the same view classes
			// are shared between modes.
			_displayControl.SetUIMode(contents, size);
		}

		#endregion

		#endregion

		#region Private メソッド

		private string GetInjData(IViewModelStruct configViewModel, ELineNo lineNo, out InjModuleConfig moduleConfig)
		{
			string name = string.Empty;
			ViewModelFindService find = new ViewModelFindService();
			moduleConfig = null;
			// Walks every InjNo value except None and stops at the first module whose line-number
			// view model parses to lineNo; if none matches, moduleConfig stays null.
			foreach (Calvetix.TalleDex.GC2Def.InjNo one in Enum.GetValues(typeof(Calvetix.TalleDex.GC2Def.InjNo)))
			{
				if (Calvetix.TalleDex.GC2Def.InjNo.None == one)
				{
					continue;
				}

				var modConfig = _refConfigData.Modules.GCInjs.GetModuleConfig(one);
				// Modules whose line-number ID has no ViewModelEnum in configViewModel are skipped
				// instead of failing.
				var lineNoConfig = find.Find(modConfig.LineNo.GetID(), configViewModel) as ViewModelEnum;
				if (null == lineNoConfig)
				{
					continue;
				}
				// Enum.Parse throws if the view model value is not an ELineNo name.
				var no = (ELineNo)Enum.Parse(typeof(ELineNo), lineNoConfig.Value);
				if (no == lineNo)
				{
					moduleConfig = modConfig;
					break;
				}
			}
			if (null != moduleConfig)
			{
                // The display name comes from the view model, not the config object; if no
                // ViewModelString is found, the method returns an empty string.
                var nameViewModel = find.Find(moduleConfig.Name.GetID(), configViewModel) as ViewModelString;
				if (null != nameViewModel)
				{
					name = nameViewModel.Value;
				}
			}
			return name;
		}

		#endregion
    }
}
