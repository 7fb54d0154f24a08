/*
 * Holds the reply to a request for the PDA and CBM names: a result record plus the two name
 * strings. A single serializer, created when the type is first initialized, is shared by all
 * callers through the internal Serializer property.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.LC2030.SystemController.Serializers.GetCBMNameResponse;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    /// <summary>
    /// PDA名・CBM名取得要求に対するレスポンス
    /// </summary>
    [Serializable]
    public class GetCBMNameResponse
    {
        /// <summary>
        /// Built once and kept for the life of the process, so every read of Serializer returns
        /// this same object.
        /// </summary>
        private static XmlSerializer _xmlSerializer = new GetCBMNameResponseSerializer();


        /// <summary>
        /// 結果データ
        /// </summary>
        public ResultData Result { get; set; }

        /// <summary>
        /// CBM名
        /// </summary>
        public string CBMName { get; set; }

        /// <summary>
        /// PDA名
        /// </summary>
        public string PDAName { get; set; }

        internal static XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }
    }
}
