/*
 * Supplies the names and descriptions of the B-type StatusData properties. It loads the same two
 * named-string resources as the A-type manager, but takes its descriptions from SubconB_Status;
 * StatusResourcesB pairs it with StatusData.
 */
using Calvetix.BELRARO.CBM20A.Subcontroller.ValDat;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// [CBM20A] ステータス情報プロパティマネージャクラス
    /// </summary>
    public class StatusPropertyManagerB : RCPropertiyManager<StatusData>
    {
        /// <summary>名称文字列と説明情報をリソースから読み込む</summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            var nsm = Calvetix.BELRARO.CBM20A.CommonData.Resources.NamedStrings.ResourceManager;
            var nsm_C = Calvetix.BELRARO.CBM20A.Subcontroller.Resources.NamedStrings.ResourceManager;
            // This is the only resource that differs from the A-type manager's set.
            var vm = SubconB_Status.ResourceManager;

            base.LoadNamedStrings(nsm);
            base.LoadNamedStrings(nsm_C);
            base.LoadDescriptions(vm);
        }
    }
}
