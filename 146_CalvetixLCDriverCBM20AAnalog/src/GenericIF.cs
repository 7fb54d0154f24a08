/*
 * Generic interface for the analog module that publishes the Zero and Free action items.
 */
using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.GenericInterfaces;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    public class GenericIF: UCGenericIFBase<ConfigData>
    {
        /// <summary>
        /// Created on the first config change and reused afterwards.
        /// </summary>
        private Action.ZeroActionItem _actionItem_Zero;
        private Action.FreeActionItem _actionItem_Free;

        public GenericIF()
            : base()
        {
        }

        /// <summary>
        /// 検証用ほかから呼ぶと型が違うので検証用のクラスでオーバーライドして値をいじる
        /// </summary>
        /// <param name="isInternalUse"></param>
        public GenericIF(bool isInternalUse)
            : base(isInternalUse)
        {
        }

        protected override void OnConfigDataChanged()
        {
            if (_actionItem_Zero == null)
            {
                _actionItem_Zero = new Action.ZeroActionItem();
            }

            if (_actionItem_Free == null)
            {
                _actionItem_Free = new Action.FreeActionItem();
            }

            // The dictionary is cleared and refilled on every config change, keyed by each item's
            // ID, so afterwards it holds only these action items.
            _genericItemDict.Clear();
            _genericItemDict[_actionItem_Zero.ID] = _actionItem_Zero;
            _genericItemDict[_actionItem_Free.ID] = _actionItem_Free;
        }

        /// <summary>
        /// Shares the ConfigData serializer used by the configuration interface.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
