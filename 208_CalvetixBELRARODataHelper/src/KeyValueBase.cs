using System;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// キー値の基底クラスです。
    /// </summary>
    public class KeyValueBase : IUCKeyValue, ICloneable
    {
        /// <summary>
        /// ID
        /// </summary>
        private string _id;

        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 複製を作成します。
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Clone copies only the ID; subclasses override it to copy their own fields.
            return new KeyValueBase() { ID = _id };
        }
    }
}
