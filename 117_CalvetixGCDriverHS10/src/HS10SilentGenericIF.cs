using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Calvetix.GCUCDriver;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.Types;
using Calvetix.GCDriver.Unit;
using Calvetix.GCDriver.GCLogging;
using Calvetix.GCUCDriverDomain;
using Resources = Calvetix.GCDriver.HS10.Properties.Resources;
using Calvetix.GCDriver.HS10DirectControl;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// HS10GenericIF シミュレーション用クラス
    /// </summary>
    public class HS10SilentGenericIF : GenericIF
    {
        #region public
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HS10SilentGenericIF() : base(new HS10ResourceGenericItemFactory(new HS10Logger(), new HS10CommandProvider()))
        {
        }
        #endregion
    }
}
