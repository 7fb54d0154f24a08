/*
 * Builds an accessor for a property by binding the property's public getter into a Func<T,
 * IIDData> delegate, paired with the property's name.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Calvetix.GCGenericData.StructAccessor
{
    public class AccessorFactory
    {
        public static IAccessor Create<T>(PropertyInfo propertyInfo)
        {
            Type funcType = typeof(Func<T, Calvetix.GCKeyValueMetaData.IIDData>);
            var method = propertyInfo.GetGetMethod();
            var delegateMethod = Delegate.CreateDelegate(funcType, method);

            IAccessor acc = new Accessor<T>(propertyInfo.Name, (Func<T, Calvetix.GCKeyValueMetaData.IIDData>)delegateMethod);
            return acc;
        }

    }
}
