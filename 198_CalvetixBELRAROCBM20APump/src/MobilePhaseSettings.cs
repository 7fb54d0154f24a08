/*
 * Wraps the list of per-line solvent settings under the XML root element PumpMobilePhaseSettings.
 * It also exposes one serializer that every instance and caller shares.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.Pump.Serializers.MobilePhaseSettings;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// 移動相設定データクラス
	/// </summary>
	[Serializable]
	[XmlRoot("PumpMobilePhaseSettings")]
	public class MobilePhaseSettings
	{
        #region Public Properties

        /// <summary>
        /// XMLシリアライザ
        /// Singletonパターン
        /// </summary>
        public static XmlSerializer Serializer { get { return _xmlSerializer; } }

		/// <summary> 移動相リスト </summary>
		public List<MobilePhaseData> MobilePhaseDataList { get; set; }

		#endregion Public Properties

		#region Private Fields

    	/// <summary> XMLシリアライザ </summary>
		private static XmlSerializer _xmlSerializer;

		#endregion Private Fields

        #region Construct / Destruct

        /// <summary>
        /// The static constructor runs once, before the type is first used. So the
        /// MobilePhaseSettingsSerializer is built a single time and the Serializer property always
        /// hands back that same object.
        /// </summary>
        static MobilePhaseSettings()
        {
            _xmlSerializer =
		        new MobilePhaseSettingsSerializer();
        }

        public MobilePhaseSettings()
        {
            // The list starts empty rather than null, so entries can be added at once. The public
            // setter can still replace it.
            MobilePhaseDataList = new List<MobilePhaseData>();
        }

        #endregion Construct / Destruct
    }
}
