/*
 * Loads StatusData names and descriptions the same way as StatusPropertyManager, sharing its two
 * named-string sets but taking descriptions from the B-unit resources.
 */
using Calvetix.LCDriver.CBM20A.Subcontroller.ValDat;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// [CBM20A] ステータス情報プロパティマネージャクラス
    /// </summary>
    public class StatusPropertyManagerB : UCPropertiyManager<StatusData>
    {
        /// <summary>名称文字列と説明情報をリソースから読み込む</summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            var nsm = Calvetix.LCDriver.CommonData.Resources.NamedStrings.ResourceManager;
            var nsm_C = Calvetix.LCDriver.CBM20A.Subcontroller.Resources.NamedStrings.ResourceManager;
            var vm = SubconB_Status.ResourceManager;

            base.LoadNamedStrings(nsm);
            base.LoadNamedStrings(nsm_C);
            // SubconB_Status is the only resource that differs from the A-unit manager.
            base.LoadDescriptions(vm);
        }
    }
}
