/*
 * Stores which line an item is on, with NotInLine as the starting value. Validation depends on an
 * integer condition item named at construction. Line2 passes only when that condition is 2, while
 * other lines pass only when it is 1. If the condition, a string value or a parsable line cannot
 * be found, the check falls back to the base enum validation.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Config
{
	public class LineNoData : EnumDataSimple<ELineNo>, IMetaDataDependentValidate
	{
		#region メンバ変数
		IEnumResourceProvider _resourceProvider;
		string _conditionDataID = string.Empty;
		#endregion

		#region コンストラクタ
		public LineNoData(string id,string displayName,IEnumResourceProvider resourceProvider,bool isAvailable,bool isReadonly,string conditionDataID)
			: base(id, displayName, ELineNo.NotInLine, resourceProvider, isAvailable, isReadonly)
		{
			_conditionDataID = conditionDataID;
			_resourceProvider = resourceProvider;
		}
		#endregion

		#region データ変更
		public override IIDData CreateChanged(IValueAbstruct newValue)
		{
			// Builds a fresh instance that keeps the condition ID and provider, then applies the
			// new value to it.
			var ns = new LineNoData(GetID(), GetDisplayName(), _resourceProvider, IsAvailable(), IsReadonly(), this._conditionDataID);
			ns.Update(newValue);
			return ns;
		}
		#endregion

		#region バリデーション
		public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
		{
			if (!IsEnabled(candidateRelatedValues))
			{
				return new ValidationResult(true);
			}
			ValueProvider p = new ValueProvider(candidateRelatedValues);
			int conditionValue;
			if (!p.TryGetInt(this._conditionDataID, out conditionValue))
			{
				return base.Validate(value);
			}
			IValueString stringValue = value as IValueString;
			if (stringValue == null)
			{
				return base.Validate(value);
			}
			EnumParser convertor = new EnumParser();
			ELineNo lineNo;
			if (!convertor.TryConvertToEnum<ELineNo>(stringValue.GetValue(), out lineNo))
			{
				return base.Validate(value);
			}
			// && binds before ||. Condition 1 accepts anything except Line2, and condition 2
			// accepts every line. Any other condition, such as 0, rejects every line.
			bool ret = (conditionValue == 1) && lineNo != ELineNo.Line2 || (conditionValue == 2);
			// The message is set only for Line2 under a condition below 2. Example: condition 1
			// and Line2 give false with OnlyLine1Allowed, while condition 0 and Line1 give false
			// with an empty message.
			string msg = ((conditionValue < 2) && lineNo == ELineNo.Line2) ? ConfigMessages.OnlyLine1Allowed : string.Empty;
			return new ValidationResult(ret, msg);
		}
		#endregion

		#region 無効条件
		public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
		{
			return this.IsAvailable();
		}

		public List<string> GetRelatedIDs()
		{
			return new List<string>() { this._conditionDataID };
		}
		#endregion
	}
}
