
/*
 * Holds four reserved key names, each starting with an underscore, as static read-only strings so
 * every user refers to the same spelling.
 */
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    //==================================================================
    /// <summary>
    /// 業務用I/Fを使わずにやり取りするDDK表現値のなかで
    /// 内部使用のものを定義する。
    /// </summary>
    public class InternalDDKPropertyID
    {
        //------------------------------------------------------------------
        //-- フォルダ：　内部定義用変数 ------------------------------------
        //------------------------------------------------------------------
        //system
        public static readonly string SYSTEM_MODULE_ID = "_ModuleID";
        /// <summary>
        /// Because these are static readonly rather than const, their values are read at run time
        /// instead of being copied into code that references them.
        /// </summary>
        public static readonly string SYSTEM_SIGNAL_ID = "_SignalID";
        public static readonly string SYSTEM_ORDER_ID = "_Order";
        public static readonly string SYSTEM_LOGICAL_ID = "_LogicalID";
       
    }
}
