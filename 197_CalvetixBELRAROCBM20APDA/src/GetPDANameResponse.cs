/*
 * Holds a device-name reply, a result plus the name string, and exposes one static, pre-built
 * XmlSerializer that all callers share.
 */
using System;
using System.Xml.Serialization;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.PDA.Serializers.GetPDANameResponse;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    [Serializable]
    public class GetPDANameResponse
    {
        private static XmlSerializer _xmlSerializer =
            new GetPDANameResponseSerializer();

        public static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        public ResultData Result { get; set; }          // 実行結果
        public string PDAName { get; set; }             // 装置名称
    }
}
