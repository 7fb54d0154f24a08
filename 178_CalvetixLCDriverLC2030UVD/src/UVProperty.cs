/*
 * Exposes the report ID, component name and model name of a UV detector configuration. The
 * configuration is either supplied directly or deserialized from XML. Whenever no configuration is
 * held, the configuration-based getters return empty strings.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.LC2030.UVD
{
	/// <summary>
	/// UVのプロパティを提供するクラスです。
	/// </summary>
	public class UVProperty
	{
		/// <summary>構成パラメータ。</summary>
		private ConfigData _configData;

		/// <summary>
		/// UVクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="configXML">構成パラメータ。</param>
		public UVProperty(string configXML)
		{
			// Null or empty XML leaves no configuration, so GetReportID and GetModelName return
			// string.Empty.
			if (string.IsNullOrEmpty(configXML))
			{
				_configData = null;
			}
			else
			{
				StringReader stringReader = new StringReader(configXML);
                XmlSerializer serializer = ConfigData.Serializer;
				try
				{
					// Any deserialization failure is swallowed and _configData stays null. The
					// reader is closed in finally on both paths.
					_configData = (ConfigData)serializer.Deserialize(stringReader);
				}
				catch
				{
				}
				finally
				{
                    stringReader.Close();
				}
			}
		}

		/// <summary>
		/// UVクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="config">構成パラメータ。</param>
		public UVProperty(ConfigData config)
		{
			this._configData = config;
		}

		/// <summary>
		/// レポート番号を取得ます。(8760)
		/// </summary>
		/// <returns>レポート番号。</returns>
		public string GetReportID()
		{
			if (_configData == null)
			{
				return string.Empty;
			}
			// The report ID is the text form of the configured Type value.
			return _configData.Type.ToString();
		}

		/// <summary>
		/// コンポーネント名を取得します。(UVD)
		/// </summary>
		/// <returns>コンポーネント名。</returns>
		public string GetModuleType()
		{
			return ComponentName.UV;
		}

		/// <summary>
		/// 型番を取得します。
		/// </summary>
		/// <returns>型番。</returns>
		public string GetModelName()
		{
			if (_configData == null)
			{
				return string.Empty;
			}
			return _configData.ModelName;
		}

	}
}
