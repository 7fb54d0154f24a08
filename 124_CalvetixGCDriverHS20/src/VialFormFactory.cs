/*
 * Supplies the vial launch button's label and builds the HS20 vial form. It builds the form from
 * three view models found in the given tree.
 */
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS20Status;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using System.Collections.Generic;
namespace Calvetix.GCDriver.HS20
{
    internal class VialFormFactory : ILaunchFormFactory
    {
        /// <summary>
        /// This is the ID looked up for the status summary view model.
        /// </summary>
        private const string STAUTS_SUMMARY_ID = "HS20StatusSummary";

        #region ILaunchFormFactory メンバ

        public string GetDisplayName()
        {
            return HS20UIResource.LaunchButton_Vial;
        }


        public System.Windows.Forms.Form Create(IViewModelStruct rootViewModel, List<IDirectControlViewModel> commandViewModel)
        {
            ViewModelFindService finder = new ViewModelFindService();
            IVialViewModel vial = finder.Find(HS20StatusData.VIAL_STATUS_COLLECTION_ID, rootViewModel) as IVialViewModel;
            // If the vial collection is missing or is not an IVialViewModel, no form is created
            // and the method returns null.
            if (vial == null)
            {
                return null;
            }

            IViewModelVialRow transport = finder.Find(HS20StatusData.TRANSPORT_STATUS_ID, rootViewModel) as IViewModelVialRow;
            if (transport == null)
            {
                return null;
            }

            // Unlike the vial and transport lookups, the summary result is not checked and is
            // passed on as found.
            IViewModel statusSummary = finder.Find(STAUTS_SUMMARY_ID, rootViewModel);


            // The form opens centred over its parent window.
            return new HS20StatusUI_VialForm(vial, transport, statusSummary)
            {
                StartPosition = System.Windows.Forms.FormStartPosition.CenterParent
            };

        }

        #endregion
    }
}
