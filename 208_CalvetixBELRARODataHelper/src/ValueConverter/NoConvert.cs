using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper.ValueConverter
{
    /// <summary>
    /// 変換しない
    /// </summary>
    public class NoConvert : IValueConverter
    {
        /// <summary>
        /// 変換しない
        /// </summary>
        /// <param name="target">変換先</param>
        public void Convert(IUCKeyValue target)
        {
        }
    }
}
