using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// 関連するプロパティバリューを構築する方法に関するインタフェースです。
    /// </summary>
    public interface IRelatedValueFactory
    {
        /// <summary>
        /// デバイス識別子を取得します。
        /// </summary>
        ModuleUniqueID GetModuleUniqueID();

        /// <summary>
        /// プロパティバリューを構築します。
        /// </summary>
        List<IPropertyValueInternal> CreatePropertyValue(IPropertyValueFactoryUC propertyValueFactory);
    }
}
