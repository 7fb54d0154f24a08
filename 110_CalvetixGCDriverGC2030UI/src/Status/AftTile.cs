/*
 * Builds and hosts the status views for one AFT tile: three content modes, each in a large and a
 * small size, all docked on top of each other in one panel. The constructor picks the status
 * object matching statusID, finds the AFT config placed on lineNo along with its display name, and
 * gives them to every view. UpdateUI passes new view-model data to all views. SelectUI and
 * UpdateUI decide which single view is visible. GetID returns the ID stored by the last UpdateUI,
 * or null before the first call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using Calvetix.GCUCDriver;
using Calvetix.GCDriver.GCUIControl.TileStatusUI;

namespace Calvetix.GCDriver.GC2030UI.Status
{
	public partial class AftTile : UserControl, IModuleTileView, IRootDataUIDirectControl
	{
		#region private変数

		/// <summary>
		/// Keyed by content mode, then by size. The constructor fills it with exactly six views.
		/// </summary>
		private Dictionary<EUIContentsMode, Dictionary<EUISizeMode, Aft.AftStatusUIBase>> _dicStatusUI = new Dictionary<EUIContentsMode, Dictionary<EUISizeMode, Aft.AftStatusUIBase>>();
		/// <summary>
		/// Keyed by each status object's own GetID, for AFT1 and AFT2 only. If both IDs were equal,
		/// the second Add would throw ArgumentException.
		/// </summary>
		private Dictionary<string, AFTStatus> _dictAftStatus = new Dictionary<string, AFTStatus>();
		private string _id = null;
		private Aft.AftStatusUIBase _displayControl = null;

		/// <summary>
		/// Holds AFT1 to AFT4 in order. GetAftData scans in this order, so the earliest config
		/// placed on a line wins.
		/// </summary>
		private List<AFTModuleConfig> _aftModuleConfigList = new List<AFTModuleConfig>();

		#endregion

		#region コンストラクタ

		public AftTile(string statusID, 
			ELineNo lineNo, 
			IViewModelStruct configViewModel, 
			GCZStatusData refStatusData, 
			GCZConfigData refConfigData)
		{
			InitializeComponent();

			_dictAftStatus.Add(refStatusData.AFTsStatus.AFT1Status.GetID(), refStatusData.AFTsStatus.AFT1Status);
			_dictAftStatus.Add(refStatusData.AFTsStatus.AFT2Status.GetID(), refStatusData.AFTsStatus.AFT2Status);

			_aftModuleConfigList.Add(refConfigData.Modules.GCAFTs.AFT1);
			_aftModuleConfigList.Add(refConfigData.Modules.GCAFTs.AFT2);
			_aftModuleConfigList.Add(refConfigData.Modules.GCAFTs.AFT3);
			_aftModuleConfigList.Add(refConfigData.Modules.GCAFTs.AFT4);

			// Throws KeyNotFoundException unless statusID is the ID of AFT1 or AFT2 status.
			var target = _dictAftStatus[statusID];

			AFTModuleConfig detectorType;
			// If no config is placed on lineNo, detectorType stays null and the next line throws
			// NullReferenceException.
			var name = GetAftData(configViewModel, lineNo, out detectorType);
			var id = detectorType.LineNo.GetID();

			//アドバンスモード
			{
				var sizeModeDic = new Dictionary<EUISizeMode, Aft.AftStatusUIBase>();
				sizeModeDic.Add(EUISizeMode.Large, new Aft.L_AftAdvanceStatusUI(refStatusData, target, detectorType, name));
				sizeModeDic.Add(EUISizeMode.Small, new Aft.S_AftAdvanceStatusUI(refStatusData, target, detectorType, name));
				_dicStatusUI.Add(EUIContentsMode.Detail, sizeModeDic);
			}

			//ノーマルモード
			{
				var sizeModeDic = new Dictionary<EUISizeMode, Aft.AftStatusUIBase>();
				sizeModeDic.Add(EUISizeMode.Large, new Aft.L_AftNormalStatusUI(refStatusData, target, detectorType, name));
				sizeModeDic.Add(EUISizeMode.Small, new Aft.S_AftNormalStatusUI(refStatusData, target, detectorType, name));
				_dicStatusUI.Add(EUIContentsMode.Normal, sizeModeDic);
			}

			//イージーモード
			{
				var sizeModeDic = new Dictionary<EUISizeMode, Aft.AftStatusUIBase>();
				sizeModeDic.Add(EUISizeMode.Large, new Aft.L_AftSimpleStatusUI(refStatusData, target, detectorType, name));
				sizeModeDic.Add(EUISizeMode.Small, new Aft.S_AftSimpleStatusUI(refStatusData, target, detectorType, name));
				_dicStatusUI.Add(EUIContentsMode.Abstruct, sizeModeDic);
			}

			var uiList = new List<Aft.AftStatusUIBase>();
			// Flattens the nested dictionaries into one list of all six views.
			_dicStatusUI.Values.ToList().ForEach(n => uiList.AddRange(n.Values.ToList()));
			foreach (var ui in uiList)
			{
				ui.Dock = DockStyle.Fill;
				//配置先区分を渡す
				ui.SetIndicateLineNo(configViewModel, id);
				// All views share the panel and fill it, so they overlap and visibility alone
				// decides which one is seen.
				_contentsPanel.ClientArea.Controls.Add(ui);
			}

		}

		#endregion

		#region IModuleTileView メンバー

		/// <summary>
		/// UI更新処理
		/// </summary>
		/// <param name="viewModel"></param>
		/// <param name="commandViewModel"></param>
		public void UpdateUI(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel)
		{
			_id = viewModel.ID;//ユニークID更新

			var uiList = new List<Aft.AftStatusUIBase>();
			_dicStatusUI.Values.ToList().ForEach(n => uiList.AddRange(n.Values.ToList()));

			// Every view is updated, including hidden ones, so a later SelectUI shows current
			// data.
			uiList.ForEach(one => one.UpdateUI(viewModel, commandViewModel));

			uiList.ForEach(one => one.Visible = false);
			// After each update the Normal/Small view is shown, whatever SelectUI chose before.
			_dicStatusUI[EUIContentsMode.Normal][EUISizeMode.Small].Visible = true;
		}

		#region IRootDataUIDirectControl Member

		/// <summary>
		/// Tile IDを取得する
		/// </summary>
		/// <returns></returns>
		public string GetID()
		{
			return _id;
		}

		#endregion

		/// <summary>
		/// 表示設定
		/// </summary>
		/// <param name="visible"></param>
		public void SetVisible(bool visible)
		{
			this.Visible = visible;
		}

		#endregion

		/// <summary>
		/// UIの選択を行います
		/// </summary>
		/// <param name="contents"></param>
		/// <param name="size"></param>
		public void SelectUI(EUIContentsMode contents, EUISizeMode size)
		{
			// Hides every view first, so that only the selected view is visible.
			_dicStatusUI.Values.ToList().ForEach(n => n.Values.ToList().ForEach(m => m.Visible = false));
			_displayControl = _dicStatusUI[contents][size];
			_displayControl.Visible = true;
			_displayControl.SetUIMode(contents, size);
		}

		/// <summary>
		/// 引数で渡された配置先のAFTの情報を取得する
		/// </summary>
		/// <param name="configViewModel"></param>
		/// <param name="lineNo"></param>
		/// <param name="aftConfigModule"></param>
		/// <returns></returns>
		private string GetAftData(IViewModelStruct configViewModel,
										ELineNo lineNo, out AFTModuleConfig aftConfigModule)
		{
			string name = string.Empty;

			var finder = new ViewModelFindService();
			ViewModelEnum eViewModel;
			aftConfigModule = null;
			foreach (var module in _aftModuleConfigList)
			{
				// Looks up the entry whose ID is this module's placement setting. The result is
				// null if it is missing or is not an enum view model.
				eViewModel = finder.Find(module.LineNo.GetID(), configViewModel) as ViewModelEnum;

				if (eViewModel != null)
				{
					// Enum.Parse throws ArgumentException if the stored value is not an ELineNo
					// name.
					var lineNoAft = (ELineNo)Enum.Parse(typeof(ELineNo), eViewModel.Value);

					if (lineNoAft == lineNo)
					{
						aftConfigModule = module;
						break;
					}
				}
			}

			if (aftConfigModule != null)
			{
				// Reads the display name of the matched config. The name stays empty if no config
				// matched or no string entry exists.
				ViewModelString sViewModel = finder.Find(aftConfigModule.Name.GetID(), configViewModel) as ViewModelString;
				if (sViewModel != null)
				{
					name = sViewModel.Value;
				}

			}

			return name;
		}
	}
}
