/*
 * Abstract base that pairs a DDK property symbol with a property type, a DDK key and a UC key, all
 * exposed read-only. Construction can also hook a set action and a preflight-set action onto the
 * property's events. The two shorter constructors chain to the full one and pass null for the
 * actions they omit. Name is read live from the wrapped property, while the type and both keys are
 * fixed at construction.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;


namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// プロパティのインタフェースです。
	/// 1.	CMヘルプ「デバイスドライバプログラミングガイド」の「ドライバが公開するプロパティの概要」
	/// 	の説明で例に挙げられているのは、CM-DDKのIIntPropertyなど見たいなので、
	/// 	CMProperty(CM-DDKの呼び方でいえばCM-DDKのパラメータ)を表しても良いと思います。
	/// 	いちいちIIntPropertyアクセスするのが大変であることと、機種依存にならないようにするには、
	/// 	より抽象度を上げたインタフェースを扱うべきであると思います。
	/// 	
	/// 2.	CMPropertyを管理するのは、おそらくCMDriver層がやるべきことだと思います。
	/// 	そこにCMInfrastructure層的な要素が混ざると、CMDriver層がやるべきことが
	/// 	明確になりません。
	/// 	
	/// 3.	マスタ設定編集に渡すプロパティは、ResourceDescription(UCResourceIFを構成する要素)が必要です。
	/// 	CMPropertyであれば、理由はどうあれCM独自のパラメータを表しているかもしれないにもかかわらず、
	/// 	ResourceDescriptionにとらわれず任意に渡すことができます。
	/// 	つまり、矛盾が生じる可能性があるので、CM-DDKに合わせたインタフェースを扱うことはしません。
	/// </summary>
	public abstract class CMProperty : ICMProperty
	{
		protected readonly PropertyType _propertyType;
		protected readonly string _ddkKey;
		protected readonly IProperty _property;
		protected readonly string _ucKey;

		public CMProperty(PropertyType type, string ddkKey, IProperty property, string ucKey)
			:this(type, ddkKey, property, ucKey, null, null)
		{
		}

		public CMProperty(PropertyType type, string ddkKey, IProperty property, string ucKey, ISetPropertyAction setPropertyAction)
			: this(type, ddkKey, property, ucKey, setPropertyAction, null)
		{
		}

		public CMProperty(PropertyType type, string ddkKey, IProperty property, string ucKey, ISetPropertyAction setPropertyAction, ISetPropertyAction priflightSetAction)
		{

			this._propertyType = type;
			this._ddkKey = ddkKey;
			this._property = property;
			this._ucKey = ucKey;

			// Actions are attached only when the property is writeable and the action is non-null,
			// so any actions passed for a read-only property are ignored. Because the action is
			// added to an event, wrapping the same IProperty twice adds the handler twice.
			if (_property.Writeable && setPropertyAction != null)
			{
				_property.OnSetProperty += setPropertyAction.Execute;
			}
			// The preflight action is checked separately from the set action, so either one can be
			// attached without the other.
			if(_property.Writeable && priflightSetAction != null)
			{
				_property.OnPreflightSetProperty += priflightSetAction.Execute;
			}
		}

		public PropertyType PropertyType
		{
			get
			{
				return _propertyType;
			}
		}

		public string DDKKey
		{
			get
			{
				return _ddkKey;
			}
		}
		public string Name
		{
			get
			{
				return _property.Name;
			}
		}
		public string UCKey
		{
			get
			{
				return _ucKey;
			}
		}
		/// <summary>
		/// Returns the wrapped IProperty itself, typed as ISymbol.
		/// DefaultProcessDefaultValueCreator casts it back to the int, double, string or command
		/// interfaces to decide how to read its value.
		/// </summary>
		public ISymbol Symbol
		{
			get
			{
				return _property;
			}
		}
	}	
}
