/*
 * Holds a method's acquisition settings and its configuration XML as a serializable class. The
 * host stores it as XML through the shared Serializer.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.UniversalControl.Types;
using System.Resources;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// 実データを格納するクスス 
    /// </summary>
    [Serializable()]
    public class MethodData
    {
        #region 変数宣言
        public static readonly double MIN_END_TIME = 0;
        /// <summary>
        /// Upper bound for the end time that SimpleMethodUI.ValidateEndTime checks against;
        /// MIN_END_TIME is the lower bound.
        /// </summary>
        public static readonly double MAX_END_TIME = 86399.99d;
        #endregion

        #region プロパティ
        public static XmlSerializer Serializer
        {
            get
            {
                // A new XmlSerializer is built on every read of this property, so callers needing
                // many operations should keep the returned instance.
                return new XmlSerializer(typeof(MethodData));
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// configrationの設定XML
        /// </summary>
        public string ConfigurationXml { get; set; }

        /// <summary>
        /// データ取得
        /// </summary>
        public bool DataAcquisition { get; set; }

        /// <summary>
        /// 終了時間を使用する場合true
        /// </summary>
        public bool UseAcquisitionStopTime { get; set; }

        /// <summary>
        /// AcquisitionStopTime
        /// </summary>
        public double AcquisitionStopTime { get; set; }

        #endregion

        #region コンストラクター
        public MethodData()
        {

        }
        #endregion
    }
}
