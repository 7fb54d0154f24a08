/*
 * Builds the vial status window from the view-model tree. It finds the vial view model by the
 * status collection ID and the status summary view model by a fixed ID, then opens
 * HS10StatusUI_VialForm centred on its parent.
 */
using System.Windows.Forms;

using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS10Status;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.HS10
{
	/// <summary>
	/// バイアル状態表示用の画面を生成する工場クラス。
	/// </summary>
	class VialFormFactory : ILaunchFormFactory
	{
        const string STAUTS_SUMMARY_ID = "HS10StatusSummary";

		#region ILaunchFormFactory メンバ

		public string GetDisplayName()
		{
			return HS10UIResource.LaunchButton_Vial;
		}

		public Form Create(IViewModelStruct rootViewModel, System.Collections.Generic.List<IDirectControlViewModel> commandViewModel)
		{
            ViewModelFindService service = new ViewModelFindService();
            HS20.IVialViewModel vialViewModel = service.Find(HS10StatusData.VIAL_STATUS_COLLECTION_ID, rootViewModel) as HS20.IVialViewModel;
            // Without a vial view model no form is built, and null is returned.
            if (vialViewModel == null)
            {
                return null;
            }
            // The summary lookup result isn't checked and is handed to the form as found.
            IViewModel statusSummaryViewModel = service.Find(STAUTS_SUMMARY_ID, rootViewModel);
            Form form = new HS10StatusUI_VialForm(vialViewModel, statusSummaryViewModel);
			form.StartPosition = FormStartPosition.CenterParent;
			return form;
		}
		#endregion
	}
}
