namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    using Calvetix.LCDriver.DataHelper;

    /// <summary>
    /// SubconbGenericIFの実装クラス
    /// </summary>
    public class SubconbGenericIF : UCGenericIFBase<ConfigDataB>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SubconbGenericIF()
        {
        }
    }
}
