/*
 * Binds the generic interface base class to ConfigData by returning ConfigData's shared XML
 * serializer from its single override.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// CBM20A構成情報用ジェネリック汎用クラス
    /// </summary>
    public class GenericIF : UCGenericIFBase<ConfigData>
    {
        #region メソッド

        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        #endregion
    }
}
