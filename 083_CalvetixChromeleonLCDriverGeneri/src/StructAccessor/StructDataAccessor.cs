/*
 * Treats an object of type T as a composite value made of its IIDData-typed properties. The
 * constructor scans T's public properties once and keeps one getter accessor for each qualifying
 * property. Every other method reads the members by running those accessors against a target, in
 * the order GetProperties returned them. From those members it builds a StructValue of current or
 * default values and sends an update to the member with a matching ID. It also creates a copy of a
 * target through a constructor and copies member values into it, and checks a struct value member
 * by member. Most methods return an empty list, null or InvalidID when the target's runtime type
 * is not exactly T.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.GenericData.StructAccessor
{
    public class StructDataAccessor<T>
    {
        private Type _targetType;
        private List<IAccessor> _accessorCollection = new List<IAccessor>();
        public StructDataAccessor()
        {
            _targetType = typeof( T );

            foreach (var oneProperty in _targetType.GetProperties())
            {
                // Properties are matched by interface name only, so any interface named IIDData
                // qualifies. A property declared as the interface itself is skipped, because
                // GetInterfaces on an interface type lists only its base interfaces.
                if (oneProperty.PropertyType.GetInterfaces().FirstOrDefault(oneType => oneType.Name == "IIDData") == null)
                {
                    continue;
                }
                
                var oneAccessor = AccessorFactory.Create<T>( oneProperty );
                _accessorCollection.Add( oneAccessor );
            }
        }

        public List<IIDData> CreateDataList(object target)
        {
            // The comparison is exact, so an instance of a type derived from T yields no members.
            if ( _targetType != target.GetType() )
            {
                return new List<IIDData>();
            }
            
            var data = new List<IIDData>();
            foreach ( var oneAccessor in _accessorCollection )
            {
                var oneData = oneAccessor.Get(target);
                if ( oneData != null )
                {
                    data.Add( oneData );
                }
            }
            return data;
        }

        /// <summary>
        /// This is a linear search that skips null members, so if two members share an ID the first
        /// one wins.
        /// </summary>
        private IIDData Find(object target, string id)
        {
            foreach (var oneAccessor in _accessorCollection)
            {
                var oneData = oneAccessor.Get(target);
                if (oneData != null )
                {
                    if ( oneData.GetID() == id )
                    {
                        return oneData;
                    }
                }
            }
            return null;
        }

        public IValueAbstruct GetValue(object target)
        {
            if ( _targetType != target.GetType() )
            {
                return null;
            }

            // The target must itself implement IIDData, because its own ID becomes the ID of the
            // struct value.
            var iidData = target as IIDData;
            if ( iidData == null )
            {
                return null;
            }
            
            var accessorList = CreateDataList( target );
            var values = new List<IValueAbstruct>();
            // Values keep member order. For example, a target with ID "S" and members A and B
            // yields StructValue("S", [A value, B value]).
            accessorList.ForEach(one => values.Add(one.GetValue()));

            return new StructValue( iidData.GetID(), values );
        }

        public EUpdateResult Update(object target, IValueAbstruct value)
        {
            if ( _targetType != target.GetType() )
            {
                return EUpdateResult.InvalidID;
            }

            // Only the value's ID picks the member; the struct's own ID plays no part. The result
            // is whatever that member's Update returns.
            var updateTarget = Find(target, value.GetID() );
            if ( updateTarget == null )
            {
                return EUpdateResult.InvalidID;
            }
            return updateTarget.Update( value );
        }

        public IIDData CreateClone(object srcData, params object[] constructor_parameters)
        {
            IIDData result;
            try
            {
                // A missing matching constructor or a throwing constructor is caught and returns
                // null, as does a created object that is not IIDData.
                result = Activator.CreateInstance(_targetType, constructor_parameters) as IIDData;
            }
            catch
            {
                return null;
            }

            if ( result == null )
            {
                return null;
            }

            // Members are read from srcData. If srcData is not exactly T, this list is empty and
            // the new object keeps its constructor state.
            var updateMember = CreateDataList(srcData);
            foreach ( var oneMember in updateMember )
            {
                // Each source value is routed by ID through Update into the new object. Update
                // results are ignored, so a member that fails to update still leaves the object
                // returned.
                Update( result, oneMember.GetValue() );
            }
            return result;
        }

        public IIDData CreateChanged(object target, IValueAbstruct value)
        {
            // No constructor arguments are passed, so this needs T to have a parameterless
            // constructor; otherwise null is returned.
            var clone = CreateClone(target);
            if ( clone == null )
            {
                return null;
            }

            // The copied values are overwritten only in the member whose ID matches value. A
            // non-matching ID returns an unchanged copy.
            Update( clone, value );
            return clone;
        }

        public IValueAbstruct CreateDefaultValue(object target)
        {
            if ( _targetType != target.GetType() )
            {
                return null;
            }

            var iidData = target as IIDData;
            if ( iidData == null )
            {
                return null;
            }
            
            var members = CreateDataList( target );
            var values = new List<IValueAbstruct>();
            foreach (var onemember in members)
            {
                // This mirrors GetValue but takes each member's default, giving a struct value of
                // the same shape and order.
                var value = onemember.GetDefault();
                values.Add( value );
            }

            return new StructValue( iidData.GetID(), values );
        }

        public List<IIDMetaData> GetAllMemberMetaData(object target)
        {
            if ( _targetType != target.GetType() )
            {
                return new List<IIDMetaData>();
            }

            var members = CreateDataList( target );
            var metadataColection = new List<IIDMetaData>();
            // The member objects themselves are returned as metadata, relying on IIDData being
            // usable as IIDMetaData.
            members.ForEach(one => metadataColection.Add( one ));

            return metadataColection;
        }

        public IValidationResult Validate(object target, IValueAbstruct value, List<IValueAbstruct> parentValues)
        {
            var structValue = value as IValueStruct;
            if ( structValue == null )
            {
                return new ValidationResult( false, GenericDataResource.ValidationError_InvalidType );
            }

            foreach (var oneMemberInfo in CreateDataList(target))
            {
                // Unavailable or read-only members are neither checked nor required to appear in
                // the value.
                if ( oneMemberInfo.IsAvailable() == false || oneMemberInfo.IsReadonly() == true)
                {
                    continue;
                }

                // Members are paired with entries of the value by ID. An editable member with no
                // entry fails with the invalid-type message.
                var oneMemberValue = structValue.FirstOrDefault(one => one.GetID() == oneMemberInfo.GetID());
                if ( oneMemberValue == null )
                {
                    return new ValidationResult( false, GenericDataResource.ValidationError_InvalidType );
                }

                var result = GetMemberResult(oneMemberValue, oneMemberInfo, parentValues);
                // Checking stops at the first failing member, so its message is the one reported.
                // If target is not exactly T, no members are found and the result is success.
                if ( result.GetResult() == false )
                {
                    return result;
                }
            }
            return new ValidationResult( true );
        }

        private IValidationResult GetMemberResult(IValueAbstruct memberValue, IIDData memberInfo, List<IValueAbstruct> parentValues)
        {
            // Members whose rules depend on sibling values get parentValues. Any other member
            // validates its own value alone.
            var dependentMetaData = memberInfo as IMetaDataDependentValidate;
            if (dependentMetaData == null)
            {
                return memberInfo.Validate( memberValue );
            }

            // A member disabled by the parent values passes whatever its value is.
            if (dependentMetaData.IsEnabled(parentValues) == false)
            {
                return new ValidationResult( true );
            }

            return dependentMetaData.Validate(parentValues, memberValue);
        }
    }
}
