using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.ValueConverter;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// 値コンバータ クラスのインスタンスを生成する クラスを定義します。
    /// The unit model values (ValveA_Model ... ValveD_Model, SolenoidValve_Model,
    /// DegassingUnit_Model) are shown under their ValveModel names; other values pass unchanged.
    /// </summary>
    public class ValueConverterFactory
    {
        public IValueConverter Create(IUCKeyValue value)
        {
            if (value != null && value.ID != null && value.ID.EndsWith("_Model"))
            {
                return new EnumConverter(Resources.ValveModel.ResourceManager);
            }
            return new NoConvert();
        }
    }
}
