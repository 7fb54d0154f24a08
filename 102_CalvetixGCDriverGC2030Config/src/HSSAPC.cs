/*
 * Provides an enum item that selects a sample introduction flow port for HSS and checks that
 * choice against the APC module configuration. Validate finds the line-number value and the APC
 * module value among the related values by the two IDs that GetRelatedIDs reports. It returns an
 * error in one case only: a port is chosen, a line is assigned, and an APC module on that port
 * exists but is not in use. CreateChanged clones the item with the same IDs, so the copy validates
 * the same way.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// HSSAPCで使用するEnumData
    /// </summary>
    public class HSSAPC : EnumDataSimple<FlowPort_General>, IMetaDataDependentValidate
    {
        // 資源供給器
        private readonly IEnumResourceProvider _resourceProvider;

        // 使用APCモジュール数情報のID
        private string _apcModulesConfigID = string.Empty;

        // ラインNo情報のID
        private string _lineNoID = string.Empty;

        /// <summary>
        /// 生成子
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="resourceProvider">資源供給器</param>
        /// <param name="available">使用可能フラグ</param>
        /// <param name="isReadonly">読み取り専用フラグ</param>
        /// <param name="lineNoID">ラインNo情報のID</param>
        /// <param name="apcModulesConfigID">使用APCモジュール数情報のID</param>
        public HSSAPC(string id, string displayName, IEnumResourceProvider resourceProvider, bool available, bool isReadonly, string lineNoID, string apcModulesConfigID)
            : base(id, displayName, resourceProvider, available, isReadonly)
        {
            // The provider and both IDs are kept so that CreateChanged can pass them to a clone.
            _resourceProvider = resourceProvider;
            _lineNoID = lineNoID;
            _apcModulesConfigID = apcModulesConfigID;
        }

        /// <summary>
        /// 指定の項目値に書き換えたメタデータを作成します。
        /// </summary>
        /// <param name="newValue">項目の書き換え値</param>
        /// <returns>項目値を置き換えたメタデータ</returns>
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // The clone carries the same provider and IDs, so dependent validation still works on
            // it. Update then applies the new value to the clone only.
            HSSAPC clone = new HSSAPC(GetID(), GetDisplayName(), _resourceProvider, IsAvailable(),
                                      IsReadonly(), _lineNoID, _apcModulesConfigID);
            clone.Update(newValue);
            return clone;
        }

        /// <summary>
        /// 検証処理。
        /// </summary>
        /// <param name="candidateRelatedValues">対象となる値オブジェクトのリスト。</param>
        /// <param name="value">検証を行いたいメタデータ。</param>
        /// <returns>検証結果オブジェクト。</returns>
        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // サンプル導入ポート条件が"なし"の場合は常に"OK"
            if (GetEnumValue() == FlowPort_General.None)
            {
                // For these early exits the method returns the item's own parameterless validation
                // result. No dependency check is made.
                return Validate();
            }

            // ラインNo情報
            IValueString lineNoStrValue =
                 candidateRelatedValues.FirstOrDefault(one => (one.GetID() == _lineNoID)) as IValueString;
            // ラインNo情報が見つからない、またはラインNoが"なし"の場合は常に"OK"
            if (lineNoStrValue == null || lineNoStrValue.GetValue() == ELineNo.NotInLine.ToString())
            {
                // This branch also covers a related value that exists but does not implement
                // IValueString, because the "as" cast gives null. The line number is compared as
                // text against ELineNo.NotInLine.ToString().
                return Validate();
            }
            // 使用APCモジュール数情報
            IValueAbstruct apcModulesConfigValue = candidateRelatedValues.FirstOrDefault(one => one.GetID() == _apcModulesConfigID);
            if (apcModulesConfigValue == null)
            {
                // If no APC module configuration is among the related values, the port cannot be
                // checked, so the dependency is skipped.
                return Validate();
            }
            // 使用AP数分APCモジュールの生成を行う
            GCAPCModules apsModules = new GCAPCModules(true);
            // A fresh module list is filled from the related value. The next step takes the first
            // APCModuleConfig whose Port equals this item's selected port.
            apsModules.Update(apcModulesConfigValue);
            // サンプル導入ポートと一致するモジュールを探す
            APCModuleConfig idleModule = apsModules.OfType<APCModuleConfig>().FirstOrDefault(one => one.Port.GetEnumValue() == GetEnumValue());
            // 条件に一致するAPCモジュールが無い、または使用中の場合は常に"OK"
            if (idleModule == null || idleModule.IsUsing() == true)
            {
                // A matching module that is already in use satisfies the check. So does having no
                // module on that port at all.
                return Validate();
            }
            
            // Reached only when a port is chosen, the line is not NotInLine, the modules value
            // exists, and a module on the selected port is found whose IsUsing() returns false.
            return new ValidationResult(false, ConfigMessages.Error_NoAPCForHSS);
        }

        /// <summary>
        /// DependenceValidateのRelatedIDに依存するかどうか
        /// アイテムの表示/非表示の切り替え関連
        /// </summary>
        /// <param name="candidateRelatedValues">RelatedIDに含まれる値</param>
        /// <returns>true:表示/false:非表示</returns>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // Visibility ignores the related values and depends only on the availability flag.
            return IsAvailable();
        }

        /// <summary>
        /// 依存するデータベースJKWNameのリストを返す。
        /// </summary>
        /// <returns>依存するデータベースJKWNameのリスト</returns>
        public List<string> GetRelatedIDs()
        {
            // These are exactly the two IDs that Validate looks up in candidateRelatedValues.
            return new List<string>() { _apcModulesConfigID, _lineNoID };
        }
    }
}
