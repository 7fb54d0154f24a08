/*
 * Binds the generic interface base class to ConfigDataB, supplying the serializer stored on
 * ConfigDataB through its single override.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// CBM20A構成情報用ジェネリック汎用クラス
    /// </summary>
    public class GenericIFB : UCGenericIFBase<ConfigDataB>
    {
        #region メソッド

        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigDataB.Serializer;
        }

        #endregion
    }
}
