using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// UFC用メソッド管理クラスです。
    /// </summary>
    internal class MethodResources : UCResources<MethodData, MethodPropertyManager>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodResources()
        {
        }
    }
    
    /// <summary>
    /// UFC用メソッド管理クラスです。
    /// </summary>
    internal class MethodResourcesB : UCResources<MethodDataB, MethodPropertyManagerB>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodResourcesB()
        {
        }
    }
}
