/*
 * Shows the system check page for one injection port, with two integer fields for its septum and
 * insert usage thresholds and a button that resets both. The constructor first points each field's
 * ID at the matching threshold of the port's injector module. UpdateUI then binds every control on
 * the page to the view model found for its ID. The button writes DefaultThreshold into the view
 * models held by the last UpdateUI call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030UI.Config;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030UI.Config.MainTree;

namespace Calvetix.GCDriver.GC2030UI.Config
{
	/// <summary>
	/// 機器メンテナンスダイアログ
	/// </summary>
	public partial class InjUISystemCheckContents : ConfigUIBase, IRootDataUI
	{
		private InjNo _port;

		public InjUISystemCheckContents(InjNo port, IViewModelStruct viewModel)
		{
			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();
			DlgTitle = ConfigUIResources.DlgTitle_InjSystemCheck;
			_viewModel = viewModel;
			_port = port;
			// Initialize must run before UpdateUI, because the designer leaves both IDs null and
			// UpdateUI finds view models by these IDs.
			Initialize();
			UpdateUI(_viewModel);

            _helpID = GC2030HelpID.Config_Inj_SystemCheck;
        }

		private void Initialize()
		{
			GCZConfigData cfgData = new GCZConfigData();
			List<InjModuleConfig> injList = new List<InjModuleConfig>();
			injList.Add(cfgData.Modules.GCInjs.Inj1);
			injList.Add(cfgData.Modules.GCInjs.Inj2);
			injList.Add(cfgData.Modules.GCInjs.Inj3);
			injList.Add(cfgData.Modules.GCInjs.Inj4);

			InjModuleConfig target = null;
			foreach (InjModuleConfig inj in injList)
			{
				// Only Inj1 to Inj4 are searched. A port matching none of them returns early and
				// leaves both IDs unchanged.
				if (inj.InjPortNo.GetEnumValue() == this._port)
				{
					target = inj;
					break;
				}
			}
			if (target == null)
			{
				return;
			}

			this._intSeptumUsedCounts.ID = target.SeptumUsedThreshold.GetID();
			this._intInsertUsedCounts.ID = target.InsertUsedThreshold.GetID();
		}

		public void UpdateUI(IViewModelStruct viewModel)
		{
			_viewModel = viewModel;
			// デザイナ上にある IIDDataUIDesigner を順繰りに取得
			UIControlGetter cg = new UIControlGetter();
			List<IIDDataUIDesigner> uiControlList = cg.GetAllIIDDataUIControls(this);
			ViewModelFindService finder = new ViewModelFindService();

			foreach (IIDDataUIDesigner control in uiControlList)
			{
				IViewModel targetViewModel = finder.Find(control.ID, viewModel);
				if (targetViewModel != null)
				{
					control.UpdateViewModel(targetViewModel);
				}
				else
				{
					UserControl uc = control as UserControl;
					if (uc != null)
					{
						// A control whose ID finds no view model is hidden instead of bound.
						uc.Visible = false;
					}
				}
			}
		}

		#region プライベートメソッド

		private void _btnInitialize_Click(object sender, EventArgs e)
		{
			ViewModelFindService finder = new ViewModelFindService();
			IViewModel vm = finder.Find(_intSeptumUsedCounts.ID, _viewModel);
			// A missing or disabled view model is left untouched. With DefaultThreshold at 100, an
			// enabled septum threshold of 250 becomes 100.
			if (vm != null && vm.Enabled == true)
			{
				IViewModelInt dataVM = vm as IViewModelInt;
				dataVM.Value = DefaultThreshold;
			}

			vm = finder.Find(_intInsertUsedCounts.ID, _viewModel);
			if (vm != null && vm.Enabled == true)
			{
				IViewModelInt dataVM = vm as IViewModelInt;
				dataVM.Value = DefaultThreshold;
			}
		}

		#endregion
	}
}
