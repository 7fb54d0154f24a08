using Calvetix.GCDriver.HS20DirectControl;
using Calvetix.GCUCDriver;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// HS20用 GenericIF
    /// </summary>
    public class HS20GenericIF : GenericIF
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HS20GenericIF(bool gcAssociation) :
            base(new HS20GenericItemFactory(new HS20Logger(), 
                                            new HS20CommandProvider(gcAssociation),
                                            gcAssociation))                    
        {
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public HS20GenericIF() : this(true)
        {
        }
    }
}
