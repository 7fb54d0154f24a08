/*
 * Exposes purge and rinse as the generic action items for the autosampler. Each time the
 * configuration changes, the item dictionary is rebuilt, keyed by item ID. The two action objects
 * are created once, on first need, and then reused on every later rebuild. The constructors only
 * pass through to the base class.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.Autosampler.Action;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    public class GenericIF : UCGenericIFBase<ConfigData>
    {
        #region member

        private PurgeActionItem _actionItem_Purge;
        private RinseActionItem _actionItem_Rinse;

        #endregion

        #region constructor

        public GenericIF()
        {
        }

        public GenericIF(bool isInternalUse)
            : base(isInternalUse)
        {
        }

        #endregion

        protected override void OnConfigDataChanged()
        {
            if (this._actionItem_Purge == null)
            {
                this._actionItem_Purge = new PurgeActionItem();
            }

            if (this._actionItem_Rinse == null)
            {
	            this._actionItem_Rinse = new RinseActionItem();
            }

            // Clearing first leaves only these two entries in the dictionary. If the two IDs were
            // ever equal, the rinse item would overwrite the purge item.
            this._genericItemDict.Clear();
            this._genericItemDict[this._actionItem_Purge.ID] = this._actionItem_Purge;
            this._genericItemDict[this._actionItem_Rinse.ID] = this._actionItem_Rinse;
        }

        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
