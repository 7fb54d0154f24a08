using Calvetix.UniversalControl.KeyValueInterfaces;
using System;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// 変換インターフェース
    /// </summary>
    public interface IValueConverter
    {
        /// <summary>
        /// 変換処理
        /// </summary>
        /// <param name="target">変換被処理対象</param>
        void Convert(IUCKeyValue target);
    }
}
