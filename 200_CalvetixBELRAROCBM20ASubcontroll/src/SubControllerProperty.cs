/*
 * Holds the settings of one sub-controller module, either an A configuration (ConfigData) or a B
 * configuration (ConfigDataB), and answers model, valve, degassing unit, report ID and tab label
 * queries from it. The configuration is passed in directly or deserialized from a method object's
 * ConfigurationXml. Each query reads the A configuration first, then the B one, and returns an
 * empty string, false or null when neither is set. Degassing unit, solenoid valve and SV table
 * queries read only the A configuration, so an instance built from B data returns an empty string
 * or null for them.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.Subcontroller.Properties;
using Calvetix.BELRARO.CBM20A.Subcontroller.Resources;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.ReportTableFormat;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>
	/// SubControllerのプロパティを扱うクラス。
	/// MethodDataおよびConfigDataから情報を入手し、情報保持する。
	/// </summary>
	public class SubControllerProperty
	{
		/// <summary>
		/// コンストラクタ。
		/// 引数のMethodDataからSubcontrollerの情報を取得する。
		/// ConfigData(モジュールA)で構成する。
		/// </summary>
		/// <param name="methodData">SubcontrollerIFのメソッドプロパティ</param>
		public SubControllerProperty(MethodData methodData)
		{
			// The B field is cleared first so that this constructor can set only the A field; a
			// null method or an empty ConfigurationXml returns early and leaves both fields null.
			this._configDataB = null;

			if (methodData == null) return;

			string configXml = methodData.ConfigurationXml;
			if (string.IsNullOrEmpty(configXml)) return;

			StringReader strReader = new StringReader(configXml);
			XmlSerializer deserializer = ConfigData.Serializer;



			// Any deserialization error is swallowed and _configDataA stays null, so later queries
			// fall back to their empty results; the finally block closes the reader on success and
			// on failure.
			try {
				this._configDataA = (ConfigData)deserializer.Deserialize(strReader);
			}
			catch {
				// 例外は無視
			}
			finally {
				strReader.Close();
			}


		}


		/// <summary>
		/// コンストラクタ。
		/// 引数のMethodDataBからSubcontrollerの情報を取得する。
		/// </summary>
		/// <param name="methodData">SubcontrollerIFのメソッドプロパティ</param>
		public SubControllerProperty(MethodDataB methodData)
		{
			// This mirrors the MethodData constructor for B data, with the same early returns and
			// the same silent failure.
			this._configDataA = null;

			if (methodData == null) return;

			string configXml = methodData.ConfigurationXml;
			if (string.IsNullOrEmpty(configXml)) return;

			StringReader strReader = new StringReader(configXml);
			XmlSerializer deserializer = ConfigDataB.Serializer;

			try {
				this._configDataB = (ConfigDataB)deserializer.Deserialize(strReader);
			}
			catch {
				// 例外は無視
			}
			finally {
				strReader.Close();
			}
		}

		/// <summary>
		/// コンストラクタ。
		/// 引数のModuleからSubcontrollerの情報を取得する。
		/// ConfigData(モジュールA)で構成する。
		/// </summary>
		/// <param name="config">Subcontrollerより取得した設定情報</param>
		public SubControllerProperty(ConfigData config)
		{
			this._configDataA = config;
			this._configDataB = null;
		}

		/// <summary>
		/// コンストラクタ。
		/// 引数のModuleからSubcontrollerの情報を取得する。
		/// ConfigDataB(モジュールB)で構成する。
		/// </summary>
		/// <param name="config">Subcontrollerより取得した設定情報</param>
		public SubControllerProperty(ConfigDataB config)
		{
			this._configDataA = null;
			this._configDataB = config;
		}

		/// <summary>
		/// 設定情報から、モジュール名を取得する。
		/// </summary>
		public string GetModelName()
		{
			if (this._configDataA != null)
			{
				return this._configDataA.ModelName;
			}
			else if (this._configDataB != null)
			{
				return this._configDataB.ModelName;
			}
			return string.Empty;
		}

		/// <summary>
		/// 引数のバルブIDから、バルブの有無を返却する
		/// </summary>
		/// <param name="valveID">バルブID</param>
		public bool IsRotaryValveinstalled(string valveID)
		{
			if (this._configDataA != null)
			{
				// IDs are compared case-sensitively against exactly "A" to "D". An ID such as "a"
				// or "E" matches none of them, falls through to the B check and, with only one
				// configuration set, ends in false.
				if (valveID == "A")
				{
					return this._configDataA.ValveA_Installed;
				}
				else if (valveID == "B")
				{
					return this._configDataA.ValveB_Installed;
				}
				else if (valveID == "C")
				{
					return this._configDataA.ValveC_Installed;
				}
				else if (valveID == "D")
				{
					return this._configDataA.ValveD_Installed;
				}
			}
			if (this._configDataB != null)
			{
				if (valveID == "A")
				{
					return this._configDataB.ValveA_Installed;
				}
				else if (valveID == "B")
				{
					return this._configDataB.ValveB_Installed;
				}
				else if (valveID == "C")
				{
					return this._configDataB.ValveC_Installed;
				}
				else if (valveID == "D")
				{
					return this._configDataB.ValveD_Installed;
				}
			}

			return false;
		}

		/// <summary>
		/// 引数のバルブIDから、バルブのモデル名を返却する
		/// </summary>
		/// <param name="valveID">バルブID</param>
		public string GetRotaryValveModelName(string valveID)
		{
			if (this._configDataA != null)
			{
				if (valveID == "A")
				{
					// The valve model enum's ToString gives the member name, which is used as the
					// key into the ValveModel resource table. Renaming an enum member therefore
					// changes which resource string is returned.
					return this.GetValveModelName(this._configDataA.ValveA_Model.ToString());
				}
				else if (valveID == "B")
				{
					return this.GetValveModelName(this._configDataA.ValveB_Model.ToString());
				}
				else if (valveID == "C")
				{
					return this.GetValveModelName(this._configDataA.ValveC_Model.ToString());
				}
				else if (valveID == "D")
				{
					return this.GetValveModelName(this._configDataA.ValveD_Model.ToString());
				}
			}
			if (this._configDataB != null)
			{
				if (valveID == "A")
				{
					return this.GetValveModelName(this._configDataB.ValveA_Model.ToString());
				}
				else if (valveID == "B")
				{
					return this.GetValveModelName(this._configDataB.ValveB_Model.ToString());
				}
				else if (valveID == "C")
				{
					return this.GetValveModelName(this._configDataB.ValveC_Model.ToString());
				}
				else if (valveID == "D")
				{
					return this.GetValveModelName(this._configDataB.ValveD_Model.ToString());
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// 脱気ユニットのモデル名を返却する
		/// </summary>
		/// <returns>脱気ユニットのモデル名</returns>
		public string GetDegassingUnitModelName()
		{
			if (this._configDataA != null)
			{
				// Only the DGU10A degassing type maps to a display name; every other type, and any
				// B configuration, yields an empty string.
				if (this._configDataA.DegassingUnit_Model == DegassingUnitData.EnumDegassingUnitType.DGU10A)
					return Properties.Resources.DegassingType_DGU10A10B;
			}

			return string.Empty;
		}

		/// <summary>
		/// ソレノイドバルブのモデル名を返却する
		/// </summary>
		/// <returns>ソレノイドバルブのモデル名</returns>
		public string GetSolenoidValveModelName()
		{
			if (this._configDataA != null)
			{
				return this.GetValveModelName(this._configDataA.SolenoidValve_Model.ToString());
			}

			return string.Empty;
		}

		/// <summary>
		/// SVの場合、ValveのModelにより各別コラムのテーブル書式を取得する。
		/// </summary>
		/// <param name="tableTitle"></param>
		/// <returns></returns>
		public IReportTableFormat GetSVTableFormat(string tableTitle)
		{
			if (this._configDataA == null)
			{
				return null;
			}

			// The FCV15AL solenoid valve selects the table format that adds a rinse pump column,
			// and any other model selects the plain valve position table; without an A
			// configuration the caller gets null.
			if (this._configDataA.SolenoidValve_Model == EnumSubControllerSolenoidValveType.FCV15AL)
				return new TableValveWithRinsePump(tableTitle);

			return new TableValvePosition(tableTitle);
		}

		/// <summary>
		/// 引数の列挙値文字列からリソースを使用して、バルブモデル名を取得する。
		/// </summary>
		/// <param name="stringEnumValue">バルブモデルの列挙値文字列</param>
		private string GetValveModelName(string stringEnumValue)
		{
			// ResourceManager.GetString returns null when no resource has the given name, so the
			// valve model methods can return null rather than an empty string.
			return Calvetix.BELRARO.CBM20A.Subcontroller.Resources.ValveModel.ResourceManager.GetString(stringEnumValue);
		}

		/// <summary>
		/// ConfigData.Typeの文字列を返却する('GetString()'を利用してはAuditTrail出力条件文字が変化してしまう)
		/// </summary>
		/// <returns>ConfigData.Typeの文字列</returns>
		public string GetReportID()
		{
			if (this._configDataA != null)
			{
				return this._configDataA.Type.ToString();
			}
			else if (this._configDataB != null)
			{
				return this._configDataB.Type.ToString();
			}

			return string.Empty;
		}

		/// <summary>
		/// 使用ベースとなったISMIモジュールを返却する
		/// </summary>
		/// <returns>ISMIモジュール</returns>
		public string GetModuleType()
		{
			if (_configDataA != null)
			{
				return this._configDataA.GetTabLabel();
			}
			else if (_configDataB != null)
			{
				return this._configDataB.GetTabLabel();
			}

			return string.Empty;
		}


		/// <summary>
		/// The constructors set at most one of these two fields; every query relies on this when it
		/// tries A first and then B.
		/// </summary>
		private ConfigData _configDataA = null;
		private ConfigDataB _configDataB = null;


		//------------------------------------
		// モデルの名称辞書
		//------------------------------------
		private readonly Dictionary<EnumSubControllerType, string> TABLE_MODELNAME =
			new Dictionary<EnumSubControllerType, string>() {
				{EnumSubControllerType.OptionBoxVp,		Properties.Resources.SubcontrollerType_VP		},
				{EnumSubControllerType.OptionBoxVpB,	Properties.Resources.SubcontrollerType_VP_B	}
		};
	}
}
