/*
 * Declares a GenericIF whose only addition is a parameterless constructor, which passes the base a
 * GCZResourceGenericItemFactory built from a new GC2030Logger and GCZCommandProvider.
 */
using Calvetix.GCDriver.GC2030.GenericItem;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCUCDriver;

namespace Calvetix.GCDriver.GC2030
{
    public class GC2030SilentGenericIF : GenericIF
    {
        #region コンストラクタ
        ///-- 2016.12.19 add: PD1-165 LN3対応(機能追認)
        ///
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GC2030SilentGenericIF() : base(new GCZResourceGenericItemFactory(new GC2030Logger(), new GCZCommandProvider())) { }
        #endregion
    }
}
