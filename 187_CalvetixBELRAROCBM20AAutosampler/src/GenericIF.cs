using Calvetix.UniversalControl.GenericInterfaces;

using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.Autosampler.Action;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// Class GenericIF
    /// </summary>
    public class GenericIF : RCGenericIFBase<ConfigData>
    {
        private PurgeActionItem _actionItem_Purge = null;
        private RinseActionItem _actionItem_Rinse = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericIF"/> class.
        /// </summary>
        public GenericIF()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericIF"/> class.
        /// </summary>
        /// <param name="isInternalUse">if set to <c>true</c> this instance is internal use.</param>
        public GenericIF(bool isInternalUse)
            : base(isInternalUse)
        {

        }

        /// <summary>
        /// On the configuration data changed.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // The action items are created once and kept across config changes. Only the
            // dictionary is rebuilt.
            if (_actionItem_Purge == null)
            {
                _actionItem_Purge = new PurgeActionItem();
            }
            if (_actionItem_Rinse == null)
            {
                _actionItem_Rinse = new RinseActionItem();
            }

            // Clearing first leaves only the purge and rinse items in the dictionary after every
            // config change. Any earlier entries are removed.
            _genericItemDict.Clear();
            // The items are keyed by their own ID, so an item with the same ID replaces the
            // earlier entry instead of being added twice.
            _genericItemDict[_actionItem_Purge.ID] = _actionItem_Purge;
            _genericItemDict[_actionItem_Rinse.ID] = _actionItem_Rinse;
        }


        /// <summary>
        /// Gets the configuration data serializer.
        /// </summary>
        /// <returns>Serializer</returns>
        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
