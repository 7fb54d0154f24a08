/*
 * Builds integer DDK properties, either directly on a device or inside a struct, and wraps them as
 * CMProperty objects. Each overload checks the key parts from CMPropertyId, creates either a
 * standard property or a named property, sets the initial value, writability and ramp syntax, and
 * attaches DDKValueUpdateAction. A key that doesn't suit the target is logged and yields null.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	/// <summary>
	/// DDKの整数プロパティ用の生成クラス
	/// </summary>
	public class DDKPropertyTypeInt : IDDKPropertyType
	{
		#region フィールド

		/// <summary>
		/// The DDK integer type is shared by every property this factory creates.
		/// </summary>
		private ITypeInt _propertyType;
		/// <summary>
		/// Defaults to read-only; the constructor always overwrites it.
		/// </summary>
		private bool _isReadonly = true;
		/// <summary>
		/// A null value means no explicit start value, and the parameterless Update is used
		/// instead.
		/// </summary>
		private int? _initValue = null;

		#endregion

		#region コンストラクタ

		public DDKPropertyTypeInt(ITypeInt propertyType, bool isReadonly, int? initValue)
		{
			_propertyType = propertyType;
			_isReadonly = isReadonly;
			_initValue = initValue;
		}

		#endregion

		#region インターフェース実装 IDDKPropertyType メンバ
		public ICMSymbol CreateCMProeprty(IDevice targetDDKDevice, CMPropertyId id, string helpText)
		{
			string ddkKey = null;
			string grandKey = null;
			string parentKey = null;

			// The id yields three key parts: the property key, the struct (grand) key and the
			// parent key.
			id.GetDDKKey(out ddkKey, out grandKey, out parentKey);

			// A non-empty grand key marks a struct element. The device overload refuses it, logs
			// the full dotted key and returns null, so callers must handle a null symbol.
			if (string.IsNullOrEmpty(grandKey) == false)
			{
				var logger = DriverLogger.CreateErrorLogger();
				logger.LogMessage(EAuditLevel.ERROR, string.Format("This is a element of a struct property. {0}.{1}.{2}",
					parentKey, grandKey, ddkKey));
				return null;
			}

			var ddkProperty = CreateIntProperty(targetDDKDevice, id, ddkKey, helpText);

			// With an initial value, for example 5, the property starts at 5; without one, the
			// parameterless Update is called.
			if (_initValue.HasValue == true)
			{
				ddkProperty.Update(_initValue.Value);
			}
			else
			{
				ddkProperty.Update();
			}
			
			// Writable is the inverse of the read-only flag. Ramp syntax is enabled only when the
			// id reports a ramp step.
			ddkProperty.Writeable = (_isReadonly == false);
			ddkProperty.RampSyntax = id.IsDDKRampStep();

			var cmProperty = new CMProperty<IIntProperty>(id, ddkProperty);
			// DDKValueUpdateAction writes each accepted set straight into this integer property.
			cmProperty.SetOnSetAction(new DDKValueUpdateAction(), null);
			return cmProperty;
		}

		/// <summary>
		/// IDevice用の整数プロパティの生成
		/// </summary>
		/// <param name="targetDDKDevice"></param>
		/// <param name="id"></param>
		/// <param name="ddkKey"></param>
		/// <param name="helpText"></param>
		/// <returns></returns>
		private IIntProperty CreateIntProperty(IDevice targetDDKDevice, CMPropertyId id,
			string ddkKey, string helpText)
		{
			StandardPropertyID standardId;
			// System-reserved ids become DDK standard properties. The help text is set afterwards
			// because CreateStandardProperty takes none; other ids are created under their own
			// key.
			if (id.IsSystemReserved(out standardId) == true)
			{
				var standardProperty = targetDDKDevice.CreateStandardProperty(standardId, _propertyType);
				standardProperty.HelpText = helpText;
				return standardProperty;
			}

			return targetDDKDevice.CreateProperty(ddkKey, helpText, _propertyType);
		}

		public ICMSymbol CreateCMProeprty(IStruct targetStruct, CMPropertyId id, string helpText)
		{
			string ddkKey = null;
			string grandKey = null;
			string parentKey = null;

			id.GetDDKKey(out ddkKey, out grandKey, out parentKey);
			// The struct overload requires the grand key to equal the struct's name. For example,
			// a grand key of "A" checked against a struct named "B" is logged and returns null; an
			// empty grand key also fails unless the name matches it.
			if (grandKey != targetStruct.Name)
			{
				var logger = DriverLogger.CreateErrorLogger();
				logger.LogMessage(EAuditLevel.ERROR, string.Format("This is a element of a struct [{0}] property. {1}.{2}.{3}",
					targetStruct.Name, parentKey, grandKey, ddkKey));
				return null;
			}

			var ddkProperty = CreateIntProperty(targetStruct, id, ddkKey, helpText);

			if (_initValue.HasValue == true)
			{
				ddkProperty.Update(_initValue.Value);
			}
			else
			{
				ddkProperty.Update();
			}

			ddkProperty.Writeable = !_isReadonly;
			ddkProperty.RampSyntax = id.IsDDKRampStep();
			var cmProperty = new CMProperty<IIntProperty>(id, ddkProperty);
			cmProperty.SetOnSetAction(new DDKValueUpdateAction(), null);
			return cmProperty;
		}

		/// <summary>
		/// IStruct用の整数プロパティの生成
		/// </summary>
		/// <param name="targetStruct"></param>
		/// <param name="id"></param>
		/// <param name="ddkKey"></param>
		/// <param name="helpText"></param>
		/// <returns></returns>
		private IIntProperty CreateIntProperty(IStruct targetStruct, CMPropertyId id, string ddkKey, string helpText)
		{
			StandardPropertyID standardId;
			if (id.IsSystemReserved(out standardId) == true)
			{
				var standardIdString = targetStruct.CreateStandardProperty(standardId, _propertyType);
				standardIdString.HelpText = helpText;
				return standardIdString;
			}

			return targetStruct.CreateProperty(ddkKey, helpText, _propertyType);
		} 
		#endregion
	}
}
