/*
 * Carries the line number of an automatic purge to cancel, plus one XmlSerializer for this type
 * that is built once in the static constructor and shared through the internal Serializer
 * property.
 */
#region using ...
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.LC2030.SystemController.Serializers.CancelAutoPurgeRequest;

#endregion

namespace Calvetix.LCDriver.LC2030.SystemController
{
    /// <summary>
    /// 自動パージキャンセル用引数データクラス
    /// </summary>
    [Serializable]
    public class CancelAutoPurgeRequest
    {
        /// <summary>
        /// キャンセルするLine番号
        /// </summary>
        public int CancelLine { get; set; }

        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// Runs once before the type is first used, so Serializer is already set when any caller
        /// reads it.
        /// </summary>
        static CancelAutoPurgeRequest()
        {
            // XmlSerializerの生成(毎回は作らない)
            _xmlSerializer = new CancelAutoPurgeRequestSerializer();
        }

        /// <summary>
        /// Xmlシリアライザオブジェクトへの参照を返します。
        /// </summary>
        internal static XmlSerializer Serializer
        {
            // Every caller gets the same shared instance.
            get { return _xmlSerializer; }
        }


    }
}
