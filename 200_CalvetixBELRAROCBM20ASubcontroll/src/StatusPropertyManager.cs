/*
 * Supplies the names and descriptions of the A-type StatusData properties. It loads the common
 * named strings, then the sub-controller named strings, then the SubconA_Status descriptions;
 * StatusResources pairs this manager with StatusData.
 */
using System.Resources;

using Calvetix.BELRARO.CBM20A.Subcontroller.ValDat;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// [CBM20A] ステータス情報プロパティマネージャクラス
    /// </summary>
    public class StatusPropertyManager : RCPropertiyManager<StatusData>
    {
        /// <summary>名称文字列と説明情報をリソースから読み込む</summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager nsm = Calvetix.BELRARO.CBM20A.CommonData.Resources.NamedStrings.ResourceManager;
            ResourceManager nsm_C = Calvetix.BELRARO.CBM20A.Subcontroller.Resources.NamedStrings.ResourceManager;
            ResourceManager vm = SubconA_Status.ResourceManager;

            base.LoadNamedStrings(nsm);
            base.LoadNamedStrings(nsm_C);
            // Descriptions come from the A-type table; the B-type manager differs only here.
            base.LoadDescriptions(vm);
        }
    }
}
