/*
 * Holds a device configuration as a structure of member data and produces changed copies of it
 * from value objects or XML. CreateChanged chooses between two cases: replacing every member from
 * a structure whose ID equals this configuration's ID, or replacing only the member whose ID
 * matches. Non-null results are new DefaultConfigData objects with the same ID, name and flags.
 * IsAcceptable and GetXMLResolved read configuration XML, and GetXMLResolved falls back to the
 * default value when the XML cannot be applied.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCDriverDomain
{
	/// <summary>
	/// 制御器のコンフィグを生成するクラスの標準クラス
	/// </summary>
	public class DefaultConfigData 
		: StructData, IConfigData
	{
		public DefaultConfigData(
			string id, string displayName, bool isAvailable, bool isReadOnly, params IIDData[] members)
			: base(id, displayName, isAvailable, isReadOnly, members)
		{ }

		/// <summary>
		/// コンフィグを差し換えたものを取得する。
		/// 構造体として渡された場合は中身の値のみ変更する。
		/// </summary>
		/// <param name="value"></param>
		public override IIDData CreateChanged(IValueAbstruct value)
		{
			if (value.GetID() == base.GetID())
			{

				// 引数が構造体であれば、保持値の差し換えを行う
				var structValue = value as IValueStruct;
				// A matching ID that is not a structure yields null rather than a partial change.
				if (structValue == null)
					return null;

				var membersChanged = new List<IIDData>();

				foreach (var oneMember in this._memberCollection)
				{
					// Each existing member must find an entry with its own ID. One missing entry
					// makes the whole change null, and extra entries in the structure are ignored.
					var newValue = structValue.FirstOrDefault(one => one.GetID() == oneMember.GetID());

					if (newValue == null)
						return null;

					var changed = oneMember.CreateChanged(newValue);

					membersChanged.Add(changed);
				}

				return new DefaultConfigData(
					base.GetID(), base.GetDisplayName(), base.IsAvailable(), base.IsReadonly(),
					membersChanged.ToArray());
			}

			var changedMembers = new List<IIDData>();

			// IDが等しいメンバーがあれば其処のみを改変する、それ以外は変更を行わない
			foreach (var one in this._memberCollection)
			{
				// Example: with members x and y and a value whose ID is y, x is rebuilt from its
				// own current value and y from the passed value. If no member matches, the result
				// is an unchanged copy.
				var changePart
					= (one.GetID() == value.GetID()) ? value : one.GetValue();

				var member = one.CreateChanged(changePart);
				changedMembers.Add(member);
			}

			return new DefaultConfigData(
				base.GetID(), base.GetDisplayName(), base.IsAvailable(), base.IsReadonly(),
				changedMembers.ToArray());
		}

		/// <summary>
		/// Hides the base enumerator with an identical one that simply delegates to it.
		/// </summary>
		public new IEnumerator GetEnumerator()
		{
			return base.GetEnumerator();
		}
		#region IConfigData メンバ
		/// <summary>
		/// コンフィグの変更要求オブジェクトを取得します
		/// </summary>
		/// <returns></returns>
		public IUCConfigOptions CreateConfigOptions()
		{
			// 制御器の変更要求オブジェクトはID感知で決まるため　ハードコードしても問題ないが
			// そういうものではない可能性を考慮して　抽象的に生成をおこなうのが良いと思われる。
			return new UCConfigOptions(base.GetID());
		}

		/// <summary>
		/// このデバイスの接続を行うのに必要な情報を取得する
		/// </summary>
		/// <returns></returns>
		public IUCConnectionInfo CreateConnectionInfo()
		{
			// 制御器のID感知で決まる接続情報のため　ハードコードしても問題ないが
			// そういうものではない可能性を考慮して　抽象的に生成をおこなうのが良いと思われる。
			var result = new UCConnectionInfo();

			return result;
		}

		/// <summary>
		/// 情報管理オブジェクトを取得する
		/// </summary>
		/// <returns></returns>
		public IUCConfigModuleDescription CreateModuleDescription()
		{
			// 制御器毎に　ドライバと制御器の情報を記述するために存在するため　
			// ここで一律に生成したとしても　情報の打ち込みが行われないため　抽象的な生成を意味しない
			// 　各制御器実装は　この派生クラスを提供すること。
			return new UCConfigModuleDescription();
		}

		/// <summary>
		/// このデータがコンフィグXMLを扱えるか
		/// </summary>
		/// <param name="configXML"></param>
		/// <returns></returns>
		public bool IsAcceptable(string configXML)
		{
			// XElement.Parse throws on malformed XML. Only the root element's local name is
			// compared with the ID, so its namespace does not affect the result.
			var xml = System.Xml.Linq.XElement.Parse(configXML);

			return base.GetID() == xml.Name.LocalName;
		}

		/// <summary>
		/// 表示名を取得する
		/// </summary>
		/// <returns></returns>
		public string GetDeviceName()
		{
			return base.GetDisplayName();
		}

		/// <summary>
		/// XMLの値から表示値を取得する。但しコンフィグに不整合が生じている場合はデフォルトの値を取得する。
		/// </summary>
		/// <param name="configXML"></param>
		/// <returns></returns>
		public IValueAbstruct GetXMLResolved(string configXML)
		{
			// このクラスに格納される値を解釈できないようであれば　規定値をそのまま返す。
			var defaultData = this.GetDefault() as IValueXelementCreator;

			if (defaultData == null) return base.GetDefault();

			// デフォルト値から　改変XML文字列を使ってコンフィグを生成して返す、失敗したらデフォルトを返す。
			try
			{
				XElement xml = XElement.Parse(configXML);
				IValueAbstruct configData;

				// The bool result is not checked. A null out value, or any exception including a
				// parse failure, returns the default instead.
				defaultData.TryCreateChanged(xml, out configData);
				return (configData != null) ? configData : base.GetDefault();
			}
			catch
			{
				return base.GetDefault();
			}
		}
		#endregion
	}
}
