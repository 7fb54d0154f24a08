/*
 * Builds a changed copy of a struct in which every member that fails validation takes its default
 * value, while ignored IDs and unavailable members keep their current values. Nested structs are
 * rebuilt recursively into the new value. Dependent validators check against a flat list of every
 * value in the source tree, gathered once up front.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// 初期化、依存関係のバリデーション relatedIDが考えられているか等の、使えない場合、利用しない場合はIIDDataのデフォルト値を返す。
    /// </summary>
    public class DefaultDataResolver : IDataResolver
    {
        /// <summary>
        /// Matched against member IDs at every nesting level, not only at the top.
        /// </summary>
        private List<string> _ignoreIDs = new List<string>();

        public DefaultDataResolver()
        { }

        public DefaultDataResolver( List<string> ignoreIDs )
        {
            _ignoreIDs.AddRange(ignoreIDs);
        }

        public IIDDataStruct CreateResolved( IIDDataStruct srcData )
        {
            DataSearchService service = new DataSearchService();
            // Gathered once from the source, so members are checked against original values, never
            // against defaults substituted earlier in this pass.
            List<IValueAbstruct> allValues = service.GetAllValues(srcData);
            IValueAbstruct value = GetResolvedValue( srcData, allValues );
            return srcData.CreateChanged( value ) as IIDDataStruct;
        }

        private Calvetix.GCKeyValueMetaData.IValueAbstruct GetResolvedValue( IIDDataStruct srcData, List<IValueAbstruct> allValues )
        {
            // A struct whose value isn't an IValueStruct yields null here.
            IValueStruct structValue = srcData.GetValue() as IValueStruct;
            if (structValue == null)
                return null;
            List<IValueAbstruct> newMember = new List<IValueAbstruct>();
            // New members are collected in enumeration order, which is the order handed to the
            // struct value's CreateChanged.
            foreach ( var oneData in srcData )
            {
                //ignore対象とAvailable Falseは、値を変化させられないため動かない
                if ( _ignoreIDs.Contains( oneData.GetID() ) || !oneData.IsAvailable() )
                {
                    newMember.Add( oneData.GetValue() );
                    continue;
                }

                //IIDDataStructの場合再起的に呼び出す
                IIDDataStruct structData = oneData as IIDDataStruct;
                if ( structData != null )
                {
                    IValueAbstruct resolved = GetResolvedValue( structData, allValues );
                    newMember.Add( resolved );
                    continue;
                }
                IValidationResult result = Validate( oneData, allValues );
                // A member that fails validation, for example a value out of its range, is
                // replaced by GetDefault().
                IValueAbstruct newValue = result.GetResult() ? oneData.GetValue() : oneData.GetDefault();
                newMember.Add( newValue );
            }
            return structValue.CreateChanged( newMember.ToArray() );
        }

        private IValidationResult Validate( IIDData target, List<IValueAbstruct> allValues )
        {
            // Dependent validators see all values, while the others only check their own current
            // value.
            IMetaDataDependentValidate iDependVali = target as IMetaDataDependentValidate;
            if ( iDependVali == null )
                return target.Validate();
            IValueAbstruct value = target.GetValue();
            return iDependVali.Validate( allValues, value );
        }
    }
}
