/*
 * Wraps a sampler ConfigData, given directly or deserialized from an XML string, and returns
 * report header values and model flags read from it. Every accessor checks the held data for null
 * first. On null it returns an empty string or false, so an empty string or unreadable XML still
 * gives a usable object with blank answers.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
	/// <summary>
	/// AutosamplerPropertyのページ設定ファイル（.pges）から必要な情報を取得するクラスです。
	/// </summary>
	public class AutosamplerProperty
	{
		private ConfigData _configData;

		/// <summary>
		/// コンストラクタです
		/// </summary>
		/// <param name="configData">設定ファイルの内容</param>
		public AutosamplerProperty(ConfigData configData)
		{
			_configData = configData;
		}

		/// <summary>
		/// コンストラクタです
		/// </summary>
		/// <param name="configXML"></param>
		public AutosamplerProperty(string configXML)
		{
			if(string.IsNullOrEmpty(configXML)) {
				_configData = null;
				return;
			}
			StringReader sr = new StringReader(configXML);
			XmlSerializer serializer = ConfigData.Serializer;
			try {
				// If deserialization throws, the field keeps its default null, and the accessors
				// below fall back to empty or false.
				_configData = (ConfigData)serializer.Deserialize(sr);
			} catch {
				//デシリアライズに失敗した場合は、ConfigDataを空にしておく。
			} finally {
				sr.Close();
			}
		}

		/// <summary>
		/// レポートIDを返します
		/// </summary>
		/// <returns></returns>
		public string GetReportID()
		{
			if(_configData == null) {
				return string.Empty;
			}
			// The component type enum name becomes the report ID, for example SAMPLER for a
			// ConfigData built by its parameterless constructor.
			return _configData.Type.ToString();
		}

		/// <summary>
		/// モジュール種別を返します
		/// </summary>
		/// <returns></returns>
		public string GetModuleType()
		{
			if(_configData == null) {
				return string.Empty;
			}
			return Properties.Resources.TabLabel;
		}

		/// <summary>
		/// モデル名を返します
		/// </summary>
		/// <returns></returns>
		public string GetModelName()
		{
			if(_configData == null) {
				return string.Empty;
			}
			return _configData.ModelName;
		}

		/// <summary>
		/// グラジェントレスポンスの調整機能が有効かどうか
		/// </summary>
		public bool GradientAdjustmentSupported
		{
			get
			{
				if(_configData == null) {
					return false;
				}
				return _configData.Attribute_GradientAdjustmentSupported;
			}
		}

		/// <summary>
		/// Plusモデルかどうかを返します。
		/// </summary>
		public bool IsPlusModel
		{
			get
			{
				if(_configData == null) {
					return false;
				}
				return DeviceType.IsPlusModel(_configData.Model);
			}
		}
	}
}
