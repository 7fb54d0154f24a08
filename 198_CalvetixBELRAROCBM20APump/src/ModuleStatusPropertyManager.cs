/*
 * Exposes the pump module status properties. The standard descriptors for delivery pressure and
 * degas pressure are replaced by unit-specific ones chosen by PressureUnitType. After the
 * complex-type descriptions load from a resource, CreatePressureDesc picks the pair that matches
 * the unit and records it in _descDictEx. GetDescription, GetDescriptions and CheckResource
 * consult that dictionary ahead of, or alongside, the base. GetValue answers the two pressure IDs
 * itself and hands every other ID to the base.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.BELRARO.CBM20A.Pump.ValDat;
using Calvetix.BELRARO.CBM20A.Pump.Properties;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// モジュールステータス データプロパティ管理クラス
	/// </summary>
    public class ModuleStatusPropertyManager : RCPropertiyManager<ModuleStatusData>
    {
		/// <summary>
		/// コンストラクター
		/// </summary>
		public ModuleStatusPropertyManager()
		{
			// The unit defaults to MPa. The replacement dictionary exists from construction, so
			// lookups made before loading simply find nothing in it.
			_pressureUnitType = EnumPressureUnitType.Unit_MPa;
			_descDictEx = new Dictionary<string, IUCKeyIdentification>();
		}

		/// <summary>
		/// Namingメッセージ記述のロードを ハンドルする
		/// </summary>
		protected sealed override void LoadPropertyDescriptionSimpleType()
		{
			ResourceManager strings = Resources.NamedStrings.ResourceManager;
			ResourceManager property = PumpModuleStatus.ResourceManager;

			this.LoadNamedStrings(strings);
			this.LoadDescriptions(property);
		}

		/// <summary>
		/// 複合属性を対象とした記述ロード
		/// </summary>
		protected sealed override void LoadPropertyDescriptionComplexType()
		{
			// Clearing the dictionary and nulling both descriptors means a reload starts from the
			// resource alone. The pressure pair is rebuilt only after the complex descriptions it
			// looks up are in place.
			_descDictEx.Clear();
			_pressureDesc = null;
			_degasPressureDesc = null;
			ResourceManager property = PumpModuleStatus_Complex.ResourceManager;
			this.LoadComplexTypeDescriptions(property);
			CreatePressureDesc();
		}

		/// <summary>
		/// 資源識別キーに対応する資源記述を返します
		/// </summary>
		/// <param name="id">資源識別キーを指定します</param>
		/// <returns>見つかった場合は、資源記述を返します。見つからなかった場合はnullを返します</returns>
		public override IUCKeyIdentification GetDescription(string id)
		{
			// A null or empty ID returns null without consulting either the replacements or the
			// base.
			if (string.IsNullOrEmpty(id))
			{
				return null;
			}

			IUCKeyIdentification desc;
			// A replacement descriptor takes precedence over any base descriptor with the same ID.
			if (_descDictEx.TryGetValue(id, out desc))
			{
				return desc;
			}

			return base.GetDescription(id);	
		}

		/// <summary>
		/// マニュアルがサポートするカテゴリに対応する、資源記述値の一覧を返します
		/// </summary>
		/// <param name="category">カテゴリを指定します。</param>
		/// <returns>マニュアルがサポートするすべての資源記述値</returns>
		public override IUCKeyIdentification[] GetDescriptions(string category)
		{
			// The base results for the category come first, and every replacement is appended
			// whatever the category. For example, 3 base descriptors and 2 replacements give a
			// 5-element array, with the replacements at indexes 3 and 4 in dictionary enumeration
			// order.
			IUCKeyIdentification[] descs = base.GetDescriptions(category);
			IUCKeyIdentification[] custonDescs = new IUCKeyIdentification[_descDictEx.Count];
			int i = 0;
			foreach (KeyValuePair<string, IUCKeyIdentification> pair in _descDictEx)
			{
				custonDescs[i] = pair.Value;
				i++;
			}

			IUCKeyIdentification[] retDescs = new IUCKeyIdentification[descs.Length + custonDescs.Length];
			descs.CopyTo(retDescs, 0);
			custonDescs.CopyTo(retDescs, descs.Length);
			return retDescs;
		}

		/// <summary>
		/// 資源に対する資源識別キーとキー値を獲得する。
		/// モジュールステータスデータから取得した送液圧力は、納入仕様書に合わせて単位を表示する
		/// </summary>
		/// <param name="src">資源識別キーの実値を含む物件インスタンス</param>
		/// <param name="ID">資源記述の識別子</param>
		/// <param name="value">キー値を受ける対象物</param>
		/// <returns>資源処理の結果</returns>
		public override IUCResourceResult GetValue(ModuleStatusData src, string ID, out IUCKeyValue value)
		{
			// 送液圧力
			if (ID.Equals(Properties.Resources.PropertyID_Pressure))
			{
				// The current unit's descriptor supplies a default value object, and the stored
				// pressure is copied into it unchanged. So only the descriptor, not the number,
				// carries the unit. _pressureDesc is set only once the complex descriptions have
				// loaded.
				value = ((IUCKeyIdentificationDefault)_pressureDesc).CreateDefaultValue();
				((IUCKeyValueDouble)value).Value = src.Pressure;
				return RCResourceResult.OK;
			}
			
			// 脱気圧力
			if (ID.Equals(Properties.Resources.PropertyID_DegasPressure))
			{
				// The degas pressure is handled the same way, using its own unit-specific
				// descriptor.
				value = ((IUCKeyIdentificationDefault)_degasPressureDesc).CreateDefaultValue();
				((IUCKeyValueDouble)value).Value = src.DegasPressure;
				return RCResourceResult.OK;
			}

			// Any other ID falls through to the base lookup.
			return base.GetValue(src, ID, out value);	
		}

		/// <summary>
		/// 指定した資源がマニュアル上に存在するかどうか
		/// </summary>
		/// <param name="id">資源識別キー</param>
		/// <returns>資源処理の結果</returns>
		public override IUCResourceResult CheckResource(string id)
		{
			// Replacement IDs count as present even when the base has no such resource.
			if (_descDictEx.ContainsKey(id))
			{
				return RCResourceResult.OK;
			}

			return base.CheckResource(id);
		}

		/// <summary>
		/// 送液圧力と脱気圧の、圧力単位指定からワードIDに対するResourceDescriptorを作成
		/// </summary>
		private void CreatePressureDesc()
		{
			// ワードIDと圧力単位から プロパティIDを作り直す
			string pressureID = Properties.Resources.PropertyID_Pressure + "_" + ((int)_pressureUnitType).ToString();
			// Each key is the plain property ID, then an underscore, then the unit's integer
			// value. For example, a property ID P with a unit whose integer value is 1 looks up
			// "P_1".
			string degasPressureID = Properties.Resources.PropertyID_DegasPressure + "_" + ((int)_pressureUnitType).ToString();

			// 変更した単位を持つプロパティIDのResourceパスを取得
			_pressureDesc = _complexTypeDict[pressureID];
			_degasPressureDesc = _complexTypeDict[degasPressureID];

			// 置換え管理ディクショナリに登録
			_descDictEx[_pressureDesc.ID] = _pressureDesc;
			_descDictEx[_degasPressureDesc.ID] = _degasPressureDesc;
		}

		/// <summary> 納入仕様書の圧力単位タイプ </summary>
		public EnumPressureUnitType PressureUnitType
		{
			get { return _pressureUnitType; }
			set
			{
				// Clientが設定値を変えた時、プロパティIDを作り直す
				if (_pressureUnitType != value)
				{
					_pressureUnitType = value;
					// Setting the same unit again does nothing. Before descriptions load there is
					// nothing to look up, so the new unit is only stored and takes effect when
					// LoadPropertyDescriptionComplexType later calls CreatePressureDesc.
					if(base.DescriptionLoaded)
					{
						CreatePressureDesc();
					}
				}
			}
		}

		// 納入仕様書の圧力単位タイプ
		private EnumPressureUnitType _pressureUnitType;

		// 置き換え管理用ディクショナリ
		private Dictionary<string, IUCKeyIdentification> _descDictEx = null;

		// 送液圧力用記述
		private IUCKeyIdentification _pressureDesc;
		// 脱気圧記述
		private IUCKeyIdentification _degasPressureDesc;
	}
}
