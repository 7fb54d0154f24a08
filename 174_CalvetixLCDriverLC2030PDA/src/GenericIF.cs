/*
 * Adapts this driver's configuration data to the generic UI base class by supplying its one
 * "about" UI item and the serializer for the configuration data. On every configuration change,
 * the item dictionary is emptied and refilled. The AboutUIItem is built only on the first change,
 * from the config data and internal-use flag current at that time. Later changes reuse that same
 * instance.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.PDA.Action;
using Calvetix.UniversalControl.GenericInterfaces;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// 支持UGF的类。
    /// 这个类是为了给UCGenericIFBase<!--  -->&lt;ConfigData&gt;类提供具体的AboutUIItem子类。
    /// 不同的驱动支持UGF的类可能需要提供不同的UGI子类。
    /// </summary>
    public class GenericIF : UCGenericIFBase<ConfigData>
    {
        /// <summary>
        /// 关于UI项目类
        /// </summary>
        private AboutUIItem _aboutItem;

        #region 构造

        /// <summary>
        /// 构造GenericIF
        /// </summary>
        public GenericIF()
        { }

        /// <summary>
        /// 构造GenericIF
        /// </summary>
        /// <param name="isInternalUse">False仅支持仪器信息UI页，True支持完整的UI页</param>
        public GenericIF(bool isInternalUse)
            : base(isInternalUse)
        { }

        #endregion

        #region 重写

        /// <summary>
        /// ConfigData属性变更通知虚拟方法,小心为null
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // Clearing first means the dictionary holds only the about item after each change.
            _genericItemDict.Clear();
            //关于UI项目
            if (_aboutItem == null)//在此判断是发挥缓存作用以提高运行效率
                _aboutItem = new AboutUIItem(_configData, _isInternalUse);
            // Indexer assignment, so a key already present is replaced instead of throwing.
            _genericItemDict[_aboutItem.ID] = _aboutItem;
        }
        /// <summary>
        /// 序列化要使用的XmlSerializer。如果不返回null，则将序列化保存的内容到XmlRoot表示的XML节点中。
        /// 请确保返回的Serializer缓存或者已经预热，因为这个方法会被多次调用。
        /// </summary>
        /// <returns></returns>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        #endregion
    }
}
