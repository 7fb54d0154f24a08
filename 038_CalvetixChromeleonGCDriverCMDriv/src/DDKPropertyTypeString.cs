/*
 * Builds string DDK properties on a device or within a struct, in the same way as the integer
 * factory. The key parts from CMPropertyId are checked against the target, a standard or named
 * property is created, the initial value, writability and ramp syntax are applied, and the result
 * is wrapped as a CMProperty with DDKValueUpdateAction. A rejected key is logged and returns null.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	/// <summary>
	/// DDKの文字列プロパティ用の生成クラス
	/// </summary>
	public class DDKPropertyTypeString : IDDKPropertyType
	{
		private ITypeString	_proeprtyType	= null;
		private bool		_isReadonly		= true;
		private string		_initValue		= null;

		public DDKPropertyTypeString(ITypeString propertyType, bool isReeadonly, string initValue)
		{
			_proeprtyType           = propertyType;
			_isReadonly             = isReeadonly;
			_initValue              = initValue;
		}


		#region インターフェース実装 IDDKPropertyType メンバ

		public ICMSymbol CreateCMProeprty(IDevice targetDDKDevice, CMPropertyId id, string helpText)
		{
			string ddkKey = null;
			string grandKey = null;
			string parentKey = null;

			id.GetDDKKey(out ddkKey, out grandKey, out parentKey);

			// Device-level creation rejects any id with a non-empty grand key, because such ids
			// name struct members. It logs the parent, grand and property keys and returns null.
			if (string.IsNullOrEmpty(grandKey) == false)
			{
				var logger = DriverLogger.CreateErrorLogger();
				logger.LogMessage(EAuditLevel.Error, string.Format("This is a element of a struct property. {0}.{1}.{2}",
					parentKey, grandKey, ddkKey));
				return null;
			}

			var ddkProperty = CreateStringProperty(targetDDKDevice, id, ddkKey, helpText);
			// Unlike the integer factory, the initial value is always passed to Update, even when
			// it is null.
			ddkProperty.Update(_initValue);
			ddkProperty.Writeable = (_isReadonly == false);
			ddkProperty.RampSyntax = id.IsDDKRampStep();
			
			var cmProperty = new CMProperty<IStringProperty>(id, ddkProperty);
			cmProperty.SetOnSetAction(new DDKValueUpdateAction(), null);
			return cmProperty;
		}

		/// <summary>
		/// IDevice用の文字列プロパティの生成
		/// </summary>
		/// <param name="targetDDKDevice"></param>
		/// <param name="id"></param>
		/// <param name="ddkKey"></param>
		/// <param name="helpText"></param>
		/// <returns></returns>
		private IStringProperty CreateStringProperty(IDevice targetDDKDevice, CMPropertyId id,
			string ddkKey, string helpText)
		{
			StandardPropertyID standardId;
			// Reserved ids map to a standard property, and the help text is assigned after
			// creation. All other ids are created by key with the help text passed in.
			if (id.IsSystemReserved(out standardId) == true)
			{
				var standardIdString = targetDDKDevice.CreateStandardProperty(standardId, _proeprtyType);
				standardIdString.HelpText = helpText;
				return standardIdString;
			}

			return targetDDKDevice.CreateProperty(ddkKey, helpText, _proeprtyType);
		}

		public ICMSymbol CreateCMProeprty(IStruct targetStruct, CMPropertyId id, string helpText)
		{
			string ddkKey = null;
			string grandKey = null;
			string parentKey = null;

			id.GetDDKKey(out ddkKey, out grandKey, out parentKey);
			// The id's grand key must match this struct's name exactly; otherwise the mismatch is
			// logged with the struct name and null is returned.
			if (grandKey != targetStruct.Name)
			{
				var logger = DriverLogger.CreateErrorLogger();
				logger.LogMessage(EAuditLevel.Error, string.Format("This is a element of a struct [{0}] property. {1}.{2}.{3}",
					targetStruct.Name, parentKey, grandKey, ddkKey));
				return null;
			}

			var ddkProperty = CreateStringProperty(targetStruct, id, ddkKey, helpText);
			// The remaining steps are the same as in the device overload: initial value, writable
			// as the inverse of read-only, and ramp syntax from the id.
			ddkProperty.Update(_initValue);
			ddkProperty.Writeable = (_isReadonly == false);
      		ddkProperty.RampSyntax = id.IsDDKRampStep();

			var cmProperty = new CMProperty<IStringProperty>(id, ddkProperty);
			cmProperty.SetOnSetAction(new DDKValueUpdateAction(), null);
			return cmProperty;
		}

		/// <summary>
		/// IStruct用の文字列プロパティの生成
		/// </summary>
		/// <param name="targetStruct"></param>
		/// <param name="id"></param>
		/// <param name="ddkKey"></param>
		/// <param name="helpText"></param>
		/// <returns></returns>
		private IStringProperty CreateStringProperty(IStruct targetStruct, CMPropertyId id, string ddkKey, string helpText)
		{
			StandardPropertyID standardId;
			if (id.IsSystemReserved(out standardId) == true)
			{
				var standardIdString = targetStruct.CreateStandardProperty(standardId, _proeprtyType);
				standardIdString.HelpText = helpText;
				return standardIdString;
			}

			return targetStruct.CreateProperty(ddkKey, helpText, _proeprtyType);
		}
		#endregion
	}
}
