/*
 * Turns property getters into delegates so the IIDData members of an object can be read through
 * the non-generic IAccessor. AccessorFactory binds the getter of a PropertyInfo as an
 * open-instance Func<T, IIDData>, where the target becomes the delegate's first argument.
 * Accessor.Get checks the runtime type before it calls that delegate.
 */
using System;
using System.Reflection;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.GenericData.StructAccessor
{
    public interface IAccessor
    {
        IIDData Get(object target);
    }

    public class Accessor<TTarget> : IAccessor
    {
        private Func<TTarget, IIDData> _getter;
        public Accessor(Func<TTarget, IIDData> getter)
        {
            _getter = getter;
        }

        public IIDData Get(object target)
        {
            // A null target or an object of another type gives null instead of an invalid cast,
            // and callers skip null members.
            if ( false == ( target is TTarget ) )
            {
                return null;
            }

            return _getter.Invoke( (TTarget)target );
        }
    }

    public class AccessorFactory
    {
        public static IAccessor Create<T>(PropertyInfo propertyInfo)
        {
            Type type = typeof(Func<T, IIDData>);
            MethodInfo methodInfo = propertyInfo.GetGetMethod();
            return new Accessor<T>( (Func<T, IIDData>)Delegate.CreateDelegate( type, methodInfo ) );
        }
    }
}
