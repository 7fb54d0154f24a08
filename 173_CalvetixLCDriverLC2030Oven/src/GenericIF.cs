#region Using Directives


using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using System.Xml.Serialization;

#endregion  Using Directives

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// The Generic Interface for CO20A Oven Thermo Kit device.
    /// </summary>
    public class GenericIF : UCGenericIFBase<ConfigData>
    {
        #region Methods

        #region Configuration

        /// <summary>
        /// Returs the serializer object for ConfigData class.
        /// </summary>
        /// <returns>XmlSerializer object for ConfigData</returns>
        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            // This uses the same serializer as the control interface, so both read and write
            // config in one format.
            return ConfigData.Serializer;
        }

        #endregion

        #endregion
    }
}
