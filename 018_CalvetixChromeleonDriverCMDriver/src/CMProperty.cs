/*
 * Abstract wrapper that pairs a Chromeleon IProperty with a PropertyType, a DDK key and an RC key,
 * and attaches optional set and preflight-set handlers to the property's events. CMDemoProperty is
 * the variant whose only handler writes the new value into the DDK symbol.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonDriver.CMDriver
{
    /// <summary>
    /// This class has a wrapper of the Symbols.IProperty.
    /// </summary>
    public abstract class CMProperty : ICMProperty
    {
        /// <summary>
        /// The shorter constructors chain to the full one and pass null for each handler they lack;
        /// a null handler leaves its event unsubscribed.
        /// </summary>
        public CMProperty(PropertyType type, string ddkKey, IProperty property, string rcKey) : this(type, ddkKey, property, rcKey, null, null) { }
        public CMProperty(PropertyType type, string ddkKey, IProperty property, string rcKey, ISetPropertyAction setPropertyAction) : this(type, ddkKey, property, rcKey, setPropertyAction, null) { }
        public CMProperty(PropertyType type, string ddkKey, IProperty property, string rcKey, ISetPropertyAction setPropertyAction, ISetPropertyAction priflightSetAction)
        {
            _propertyType = type;
            _ddkKey = ddkKey;
            _property = property;
            _rcKey = rcKey;

            if (setPropertyAction != null)
            {
                // The set handler is tied to OnSetProperty and the preflight handler to
                // OnPreflightSetProperty, so each can act differently on the same write.
                _property.OnSetProperty += new SetPropertyEventHandler(setPropertyAction.Execute);
            }
            if (priflightSetAction != null)
            {
                _property.OnPreflightSetProperty += new SetPropertyEventHandler(priflightSetAction.Execute);
            }
        }

        protected readonly PropertyType _propertyType;
        public PropertyType PropertyType { get { return _propertyType; } }

        protected readonly string _ddkKey;
        public string DDKKey { get { return _ddkKey; } }

        /// <summary>
        /// Name is read from the wrapped symbol each time.
        /// </summary>
        public string Name { get { return _property.Name; } }

        protected readonly IProperty _property;

        protected readonly string _rcKey;
        public string RCKey { get { return _rcKey; } }

        public ISymbol Symbol { get { return _property; } }
    }


    public class CMDemoProperty : CMProperty
    {
        /// <summary>
        /// Demo properties get SetDemoPropertyAction as the set handler and no preflight handler,
        /// so a write only updates the value held by the DDK symbol.
        /// </summary>
        public CMDemoProperty(PropertyType type, string ddkKey, IProperty property, string rcKey) : base(type, ddkKey, property, rcKey, new SetDemoPropertyAction(property)) { }
    }
}
