using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	public class SubconbProcessIF : RCProcessIFBase<ConfigDataB,
													MethodDataB,
													MethodPropertyManagerB,
													MethodReportManagerB>
	{
		/// <summary>
		/// Created in the constructor so that it shares the base class _propManager.
		/// </summary>
		private MethodResourcesB _methodResources;

		public SubconbProcessIF()
		{
			// Should be created here
			_methodResources = new MethodResourcesB();
			_methodResources.PropertyManager = _propManager;
		}

		/// <summary>
		/// Called after configData has been changed.
		/// </summary>
		protected override void OnConfigDataChanged()
		{
			_propManager.LoadPropertyDescription();
		}

		/// <summary>
		/// Called after methodData has been changed.
		/// </summary>
		protected override void OnMethodDataChanged()
		{
			_methodResources.DataSource = _methodData;
		}

		/// <summary>
		/// Should return the instance of <see cref="IRCResources"/> which is use for Method property handling.
		/// </summary>
		protected override IUCResources MethodResources
		{
			get { return _methodResources; }
		}

		/// <summary>
		/// IF情報から監査証跡用ReportDataを作成する
		/// </summary>
		/// <remarks>監査証跡出力メソッドは監査証跡DLLを使用するよう変更された。
		/// ただし、監査証跡DLLはReportTableクラスのみ使用できる旧来のReportDataと異なる。
		/// </remarks>
		private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
		{
			// A separate throwaway instance converts each settings string, so building reports for
			// old and new settings never overwrites this instance's own method data.
			SubconbProcessIF processIF = new SubconbProcessIF();
			// Both reports use the current method's configuration XML, so old and new settings are
			// compared under the same configuration; with no method loaded, the settings' own.
			object parsed = _methodData;
			if (parsed == null)
			{
				XmlUtil.TryParse(settingXML, MethodDataB.Serializer, out parsed);
			}
			processIF.SetConfigSettings(parsed is MethodDataB
				? ((MethodDataB)parsed).ConfigurationXml : null);
			processIF.SetMethodSettings(settingXML);

			return processIF.GetReportDataForAuditTrail();
		}

		/// <summary>
		/// Gets a string which represents only setting values difference between oldSettings and newSettings.
		/// </summary>
		/// <param name="oldSettings"></param>
		/// <param name="newSettings"></param>
		/// <returns></returns>
		/// <remarks>
		/// <para>oldSettings and newSettings is string-serialization of MethodData.</para>
		/// <para>If the devices are syringe pumps, you should implement this methods to control saving audit trail.</para>
		/// </remarks>
		public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
		{
			// Both versions are turned into report data and diffed; the result holds only values
			// that differ.
			ReportData reportOldData = ConvertSettitngToReprotForAuditTrail(oldSettings);
			ReportData reportNewData = ConvertSettitngToReprotForAuditTrail(newSettings);

			Calvetix.BELRARO.DataHelper.AuditTrail.AuditTrailApplication app = new Calvetix.BELRARO.DataHelper.AuditTrail.AuditTrailApplication(new Calvetix.BELRARO.DataHelper.AuditTrail.DefaultAuditTextCreatorFactory("Method"));
			return app.GetAuditTrailString(reportOldData, reportNewData);
		}

		/// <summary>
		/// Gets a string which represents only setting values difference between xmlOldSettings and xmlNewSettings.
		/// </summary>
		/// <param name="xmlOldSettings"></param>
		/// <param name="xmlNewSettings"></param>
		/// <returns></returns>
		/// <remarks>
		/// <para>xmlOldSettings and xmlNewSettings is string-serialization of MethodData.</para>
		/// <para>If the devices are syringe pumps or autosamplers, you should implement this methods to control saving audit trail.</para>
		/// </remarks>
		public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
		{
			ReportData reportOldData = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
			ReportData reportNewData = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

			Calvetix.BELRARO.DataHelper.AuditTrail.AuditTrailApplication app = new Calvetix.BELRARO.DataHelper.AuditTrail.AuditTrailApplication(new Calvetix.BELRARO.DataHelper.AuditTrail.DefaultAuditTextCreatorFactory("Method"));
			return app.GetAuditTrailXML(reportOldData, reportNewData);

		}




		protected override XmlSerializer GetConfigDataSerializer()
		{
			return ConfigDataB.Serializer;
		}

		protected override XmlSerializer GetMethodDataSerializer()
		{
			return MethodDataB.Serializer;
		}


	}
}
