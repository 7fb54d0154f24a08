using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// Base for a module's generic control interface: holds the configuration (_configData) and
    /// the generic items by identifier (_genericItemDict), which subclasses fill in
    /// OnConfigDataChanged.
    /// </summary>
    public abstract class RCGenericIFBase<TConfigData> : IUCGenericIF
        where TConfigData : class, ICloneable, new()
    {
        /// <summary>
        /// Whether the instance is used inside the driver (e.g. by a status UI) rather than by the
        /// host.
        /// </summary>
        protected bool _isInternalUse;

        protected TConfigData _configData;

        protected Dictionary<string, IUCGenericItemBase> _genericItemDict = new Dictionary<string, IUCGenericItemBase>();

        public RCGenericIFBase()
            : this(false)
        {
        }

        public RCGenericIFBase(bool isInternalUse)
        {
            _isInternalUse = isInternalUse;
        }

        #region IUCGenericIF メンバ

        /// <summary>
        /// Items under keys that start with "_" (method and event items) stay reachable through
        /// GetItem but are not listed.
        /// </summary>
        public void GetAllItems(out IUCGenericItemBase[] genericItems)
        {
            List<IUCGenericItemBase> items = new List<IUCGenericItemBase>();
            foreach (KeyValuePair<string, IUCGenericItemBase> entry in _genericItemDict)
            {
                if (!entry.Key.StartsWith("_"))
                {
                    items.Add(entry.Value);
                }
            }

            genericItems = items.ToArray();
        }

        /// <summary>
        /// An unknown identifier yields null.
        /// </summary>
        public void GetItem(string identifier, out IUCGenericItemBase genericItem)
        {
            _genericItemDict.TryGetValue(identifier, out genericItem);
        }

        /// <summary>
        /// Unparseable XML or XML of another type throws an ArgumentException and the current
        /// configuration and items stay.
        /// </summary>
        public void SetConfigSettings(string xmlConfig)
        {
            object deserialized;
            TConfigData data = null;
            if (XmlUtil.TryParse(xmlConfig, ConfigDataSerializer, out deserialized))
            {
                data = deserialized as TConfigData;
            }

            if (data == null)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            _configData = data;
            OnConfigDataChanged();
        }

        #endregion

        protected virtual void OnConfigDataChanged()
        {
        }

        /// <summary>
        /// The subclass's serializer, else a default one for TConfigData (logged).
        /// </summary>
        protected XmlSerializer ConfigDataSerializer
        {
            get
            {
                XmlSerializer serializer = GetConfigDataSerializer();
                if (serializer == null)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, "There is no custom serializer on RCGenericIFBase. type:" + typeof(TConfigData).ToString());
                    serializer = new XmlSerializer(typeof(TConfigData));
                }
                return serializer;
            }
        }

        protected virtual XmlSerializer GetConfigDataSerializer()
        {
            return null;
        }
    }
}
