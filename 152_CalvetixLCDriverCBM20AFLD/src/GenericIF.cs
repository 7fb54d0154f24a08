/*
 * Exposes the detector's generic operations to the framework; on every configuration change the
 * operation dictionary is rebuilt so it holds only the ZERO action.
 */
using Calvetix.LCDriver.CBM20A.FLD.Action ;
using Calvetix.LCDriver.DataHelper;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>Generic情報のUI,ファイルアクセス窓口
    /// </summary>
    public class GenericIF : UCGenericIFBase<ConfigData>
    {
        /// <summary>[ZERO]</summary>
        private ZeroActionItem _actionItem_Zero;

        /// <summary>
        /// Constructor
        /// </summary>
        public GenericIF()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GenericIF(bool isInternalUse) : base(isInternalUse) { }

        /// <summary>GenericItem操作オブジェクト作成</summary>
        protected override void OnConfigDataChanged()
        {
            // The action object is created once and reused on later changes.
            if (_actionItem_Zero == null)
            {
                _actionItem_Zero = new ZeroActionItem();
            }
            // Clearing first means no entries from earlier changes remain; the single entry is
            // keyed by the action's own ID.
            _genericItemDict.Clear();
            _genericItemDict[_actionItem_Zero.ID] = _actionItem_Zero;
        }

        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
