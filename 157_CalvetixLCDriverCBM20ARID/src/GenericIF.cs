/*
 * Supplies the data for the generic tab. Each time configuration data is set, it fills the base
 * class's item dictionary with four action item objects, keyed by each item's ID. It also gives
 * the base class the static serializer that ConfigData exposes.
 */
using Calvetix.LCDriver.CBM20A.RID.Action;
using Calvetix.LCDriver.DataHelper;
using Infragistics.Win.UltraWinGrid;

namespace Calvetix.LCDriver.CBM20A.RID
{
    using System.Xml.Serialization;

    /// <summary>
    /// Generic Tab用データ
    /// </summary>
    public class GenericIF : UCGenericIFBase<ConfigData>
    {
        /// <summary>
        /// Each action item is created on the first configuration change and reused afterwards, so
        /// later changes register the same instances again.
        /// </summary>
        ZeroActionItem _actionItem_Zero;
        BalanceActionItem _actionItem_Balance;
        RIDPurgeActionItem _actionItem_RIDPurge;
        RIDAutoPurgeActionItem _actionItem_RIDAutoPurge;

        public GenericIF()
            : base()
        {
        }

        public GenericIF(bool isInternalUse)
            : base(isInternalUse)
        {
        }

        /// <summary>
        /// ConfigDataが設定された際のイベント処理
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            if (_actionItem_Zero == null)
            {
                _actionItem_Zero = new ZeroActionItem();
            }
            if (_actionItem_Balance == null)
            {
                _actionItem_Balance = new BalanceActionItem();
            }
            if (_actionItem_RIDPurge == null)
            {
                _actionItem_RIDPurge = new RIDPurgeActionItem();
            }
            if (_actionItem_RIDAutoPurge == null)
            {
                _actionItem_RIDAutoPurge = new RIDAutoPurgeActionItem();
            }

            // The dictionary is cleared and refilled on each call. If two items shared an ID, only
            // the last one written would remain.
            _genericItemDict.Clear();
            _genericItemDict[_actionItem_Zero.ID] = _actionItem_Zero;
            _genericItemDict[_actionItem_Balance.ID] = _actionItem_Balance;
            _genericItemDict[_actionItem_RIDPurge.ID] = _actionItem_RIDPurge;
            _genericItemDict[_actionItem_RIDAutoPurge.ID] = _actionItem_RIDAutoPurge;
        }


        /// <summary>
        /// Returns the serializer held statically by ConfigData instead of building one per call.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return Calvetix.LCDriver.CBM20A.RID.ConfigData.Serializer;
        }
    }
}
