namespace Calvetix.LCDriver.LC2030.PDA.Serializers.StatusData
{
    using System.Xml.Serialization;

    /// <summary>
    /// ステータス Xml シリアライズリーダ。CombinedPdaStatus 要素を StatusData のクラスの XML 属性に従って読む。
    /// </summary>
    public class XmlSerializationReaderStatusData : XmlSerializationReader
    {
        private static XmlSerializer _attributeSerializer;

        /// <summary>
        /// StatusData の XML 属性から作るシリアライザ (生成済みのリーダの代わりに読む)
        /// </summary>
        private static XmlSerializer AttributeSerializer
        {
            get { return _attributeSerializer ?? (_attributeSerializer = new XmlSerializer(typeof(global::Calvetix.LCDriver.LC2030.PDA.StatusData))); }
        }

        /// <summary>
        /// 現在位置の CombinedPdaStatus 要素を読む。別の要素なら null。
        /// </summary>
        public object Read20_CombinedPdaStatus()
        {
            this.Reader.MoveToContent();
            if (!this.Reader.IsStartElement(@"CombinedPdaStatus", @""))
            {
                return null;
            }
            return AttributeSerializer.Deserialize(this.Reader);
        }

        protected override void InitCallbacks()
        {
        }

        protected override void InitIDs()
        {
        }
    }
}
