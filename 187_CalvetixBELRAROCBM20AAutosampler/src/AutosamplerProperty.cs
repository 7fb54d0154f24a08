using System;
using Infragistics.Win.UltraWinGrid;
using System.IO;
using System.Xml.Serialization;

using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
	/// <summary>
	/// Class name: AutosamplerProperty
	/// Description: SIL-20A用追加データクラス
	/// </summary>
	public class AutosamplerProperty
	{
		#region MEMBER

		/// <summary>保存データ</summary>
		private ConfigData _configData;

		#endregion

		#region CONSTRUCTOR

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="configData">コンフィグ</param>
		public AutosamplerProperty(ConfigData configData)
		{
			// Keeps the given instance rather than a copy, so later changes the caller makes to it
			// show in the report values.
			this._configData = configData;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="configXML">コンフィグデータ</param>
		public AutosamplerProperty(string configXML)
		{
			// A null or empty string leaves the record null, and the report getters then return
			// empty strings.
			if (string.IsNullOrEmpty(configXML))
			{
				this._configData = null;
				return;
			}
			StringReader sr = new StringReader(configXML);
			try
			{
				// Any deserialization failure is swallowed, and the record then stays null just as
				// for empty input.
				this._configData = (ConfigData)ConfigData.Serializer.Deserialize(sr);
			}
			catch
			{

			}
			finally
			{
				// Runs whether or not deserialization succeeded, so the reader is always closed.
				sr.Close();
			}
			return;
		}
		#endregion

		#region PROPERTY

		/// <summary>
		/// レポート情報出力ID
		/// </summary>
		/// <returns></returns>
		public string GetReportID()
		{
			if (this._configData == null)
			{
				return "";
			}
			return this._configData.Type.ToString();
		}
		/// <summary>
		/// レポート機種名
		/// </summary>
		/// <returns></returns>
		public string GetModuleType()
		{
			if (this._configData == null)
			{
				return "";
			}
			return this._configData.GetTabLabel();
		}
		/// <summary>
		/// レポート情報モデル名
		/// </summary>
		/// <returns></returns>
		public string GetModelName()
		{
			if (this._configData == null)
			{
				return "";
			}
			return this._configData.ModelName;
		}
		/// <summary>
		/// インジェクションループ有無
		/// </summary>
		/// <returns></returns>
		public bool IsLoopInjection()
		{
			// Like the report getters, this returns a default value when the record could
			// not be read.
			if (this._configData == null)
			{
				return false;
			}
			return (this._configData.InjectionType == ConfigData.EnumInjectionType.Loop);
		}
		/// <summary>
		/// 30A判定
		/// </summary>
		/// <returns></returns>
		public bool IsSIL30Series()
		{
			// The same model pair as ConfigData.Is30A; keep both lists in step when a model is
			// added. A record that could not be read gives false.
			if (this._configData == null)
			{
				return false;
			}
			return (this._configData.Model == EnumSamplerType.SIL30AC ||
				this._configData.Model == EnumSamplerType.SIL30AC);
		}
		#endregion

	}
}
