/*
 * Fixes the generic UCResources base to MethodData and MethodPropertyManager and adds nothing but
 * a constructor.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    // メソッド情報クラス
    class MethodResources : UCResources<MethodData, MethodPropertyManager>
    {

        /// <summary>
        /// Empty body: construction only runs the implicit UCResources base constructor.
        /// </summary>
        public MethodResources() {}
    }
}
