/*
 * Uses reflection to treat the IIDData-typed properties of a type T as the members of one
 * composite data item. The constructor scans T's public properties once and keeps one accessor per
 * matching property. Every other method walks those accessors on a target instance to list, read,
 * update, copy, default or validate its members. Most methods first require the target's runtime
 * type to equal T exactly, so instances of subclasses are rejected. Values are gathered into a
 * StructValue keyed by the target's own ID, in the order reflection returned the properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData.StructAccessor
{
    public class StructDataAccessor<T>
    {
        private Type _targetType = null;

        /// <summary>
        /// Filled once in the constructor and not changed afterwards, so one accessor can serve any
        /// number of targets.
        /// </summary>
        private List<IAccessor> _accessorCollection = new List<IAccessor>();

        public StructDataAccessor()
        {
            _targetType = typeof(T);

            PropertyInfo[] properties = _targetType.GetProperties();

            foreach (PropertyInfo property in properties)
            {
                Type[] interfaces = property.PropertyType.GetInterfaces();
                // The match is by simple name, so an interface called IIDData from any namespace
                // qualifies. A property declared as the IIDData interface itself is skipped,
                // because GetInterfaces on an interface type does not list that interface.
                Type findInterface = interfaces.FirstOrDefault(oneType => oneType.Name == "IIDData");
                if(findInterface==null)
                {
                    continue;
                }

                IAccessor accessor = AccessorFactory.Create<T>(property);
                _accessorCollection.Add(accessor);
            }
        }

        /// <summary>
        /// IDデータのリストを作る
        /// </summary>
        public List<KeyValuePair<string, IIDData>> CreatePropertyNameDataList(Object target)
        {
            // Exact type comparison: a target whose type derives from T gets an empty list.
            if (_targetType != target.GetType())
            {
                return new List<KeyValuePair<string, IIDData>>();
            }
            List<KeyValuePair<string, IIDData>> dataList = new List<KeyValuePair<string, IIDData>>();
            foreach (IAccessor accessor in _accessorCollection)
            {
                // Properties that are currently null are skipped, so the list can be shorter than
                // the accessor collection.
                IIDData idData = accessor.Get(target);
                if (idData != null)
                {
                    dataList.Add(new KeyValuePair<string, IIDData>(accessor.GetName(), idData));
                }
            }
            return dataList;
        }

        public List<IIDData> CreateDataList(Object target)
        {
            if (_targetType != target.GetType())
            {
                return new List<IIDData>();
            }
            List<IIDData> dataList = new List<IIDData>();
            foreach (IAccessor accessor in _accessorCollection)
            {
                IIDData idData = accessor.Get(target);
                if (idData != null)
                {
                    dataList.Add(idData);
                }
            }
            return dataList;
        }

        /// <summary>
        /// Returns the first member whose ID matches. A later member with the same ID can never be
        /// found here.
        /// </summary>
        private IIDData Find(Object target, string id)
        {
            foreach (IAccessor accessor in _accessorCollection)
            {
                IIDData idData = accessor.Get(target);
                if (idData != null && idData.GetID() == id)
                {
                    return idData;
                }
            }
            return null;
        }

        public IValueAbstruct GetValue(object target)
        {
            if(_targetType!=target.GetType())
            {
                return null;
            }
            // The target itself must be an IIDData, because its ID becomes the ID of the struct
            // value.
            IIDData data = target as IIDData;
            if (data == null)
            {
                return null;
            }
            List<IIDData> dataList = CreateDataList(target);

            List<IValueAbstruct> values = new List<IValueAbstruct>();
            dataList.ForEach(one => values.Add(one.GetValue()));
            return new StructValue(data.GetID(), values);
        }

        public EUpdateResult Update(object target, IValueAbstruct value)
        {
            if (_targetType != target.GetType())
            {
                return EUpdateResult.InvalidType;
            }
            // Routes by the value's ID, not by property name. The member updates itself in place,
            // so the target object changes.
            IIDData member = Find(target, value.GetID());
            if (member == null)
            {
                return EUpdateResult.InvalidID;
            }
            return member.Update(value);
        }

        /// <summary>
        /// Creates a new T from the given constructor arguments, then copies each non-null member
        /// value of srcData into it by ID. A constructor failure yields null. Per-member Update
        /// results are ignored, and a srcData that is not exactly T copies nothing.
        /// </summary>
        public IIDData CreateClone(object srcData, params object[] constructor_parameters)
        {
            IIDData target;
            try
            {
                target = Activator.CreateInstance(_targetType, constructor_parameters) as IIDData;
            }
            catch
            {
                return null;
            }
            List<IIDData> dataList = CreateDataList(srcData);
            foreach (IIDData data in dataList)
            {
                Update(target, data.GetValue());
            }

            return target;
        }

        public IIDData CreateChanged(Object target, IValueAbstruct value)
        {
            // With no constructor arguments, T needs a public parameterless constructor; without
            // one the caught exception makes this return null.
            IIDData newInstance = CreateClone(target);
            if (newInstance == null)
            {
                return null;
            }
            // Runs after the copy, so this value replaces the copied one for the member with a
            // matching ID. Update's result is not checked.
            Update(newInstance, value);
            return newInstance;
        }

        public IValueAbstruct CreateDefaultValue(object target)
        {
            if (_targetType != target.GetType())
            {
                return null;
            }
            IIDData data = target as IIDData;
            if (data == null)
            {
                return null;
            }

            List<IIDData> dataList = CreateDataList(target);
            List<IValueAbstruct> values = new List<IValueAbstruct>();
            foreach (IIDData one in dataList)
            {
                // Same path as GetValue, but each member contributes its default rather than its
                // current value.
                var def = one.GetDefault();
                values.Add(def);
            }
            return new StructValue(data.GetID(), values);
        }

        public List<IIDMetaData> GetAllMemberMetaData(Object target)
        {
            if (_targetType != target.GetType())
            {
                return new List<IIDMetaData>();
            }
            var members = CreateDataList(target);
            var metadataColection = new List<IIDMetaData>();
            members.ForEach(one => metadataColection.Add(one));
            return metadataColection;
        }

        /// <summary>
        /// An unavailable or read-only member is skipped and adds no element. A writable, available
        /// member with no value of its ID ends validation at once with an invalid-type result.
        /// Every member that is checked adds an element, and the overall result fails if any member
        /// fails. A target of another type yields no members and therefore passes.
        /// </summary>
        public IValidationResult Validate(Object target, IValueAbstruct value, List<IValueAbstruct> parentValues)
        {
            IValueStruct structValue = value as IValueStruct;
            if (structValue == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }

            List<IIDData> dataList = CreateDataList(target);
            bool isOK = true;
            string commentSummary = string.Empty;
            List<IValidationResultElement> validationResults = new List<IValidationResultElement>();
            foreach (IIDData oneMemberInfo in dataList)
            {
                if (oneMemberInfo.IsAvailable() == false)
                {
                    // 利用不可の場合、その下位の利用も不可なので見る必要が無い
                    continue;
                }
                if (oneMemberInfo.IsReadonly())
                {
                    continue;
                }

                // The first value with the member's ID is used; any later duplicates are ignored.
                IValueAbstruct oneMemberValue = structValue.FirstOrDefault(one => one.GetID() == oneMemberInfo.GetID());
                if (oneMemberValue == null)
                {
                    return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
                }
                IValidationResult memberResult = GetMemberResult(oneMemberValue, oneMemberInfo, parentValues);
                if (!memberResult.GetResult())
                {
                    // Only the first failing member's message becomes the summary; later failures
                    // appear only in their own elements.
                    if (isOK == true)
                    {
                        isOK = false;
                        commentSummary = memberResult.GetMessage();
                    }
                }
                validationResults.Add(new ValidationResultElement(oneMemberInfo.GetID(), memberResult.GetResult(), memberResult.GetMessage()));
            }

            return new ValidationResultCollection(isOK, commentSummary, validationResults);
        }

        /// <summary>
        /// A member that depends on other values passes while its condition is off; otherwise it
        /// validates against parentValues as its related values. Any other member validates its
        /// value alone.
        /// </summary>
        private IValidationResult GetMemberResult(IValueAbstruct memberValue, IIDData memberInfo, List<IValueAbstruct> parentValues)
        {
            IMetaDataDependentValidate memberInfoDependentOne = memberInfo as IMetaDataDependentValidate;
            if (memberInfoDependentOne == null)
            {
                return memberInfo.Validate(memberValue);
            }
            if (memberInfoDependentOne.IsEnabled(parentValues) == false)
            {
                return new ValidationResult(true);
            }
            return memberInfoDependentOne.Validate(parentValues, memberValue);
        }
    }
}
