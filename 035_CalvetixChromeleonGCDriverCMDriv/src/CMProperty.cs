/*
 * Holds the fixed identity of one Chromeleon property for the driver: its kind, its DDK short key,
 * the Chromeleon symbol and its Universal Control key. All of these are set once in the
 * constructor and read back through the properties. The full constructor attaches the optional set
 * and preflight actions to the symbol's events. The shorter constructors pass null for any action
 * they leave out, and subclasses choose which actions to supply.
 */
using System;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// プロパティの抽象クラス.
    /// </summary>
    public abstract class CMProperty : ICMProperty
    {
        protected readonly PropertyType _propertyType;          // プロパティの種類.
        protected readonly string _ddkKey;                      // DDKで取得できるProperty.
        protected readonly IProperty _property;                 // Chromeleonプロパティ.
        protected readonly string _ucKey;                       // UnicontrolSDKキー.
        
        public CMProperty(PropertyType type, string ddkKey, IProperty property, string ucKey)
            : this(type, ddkKey, property, ucKey, null, null)
        {
        }

        public CMProperty(PropertyType type, string ddkKey, IProperty property, string ucKey, ISetPropertyAction setPropertyAction)
            : this(type, ddkKey, property, ucKey, setPropertyAction, null)
        {
            
        }

        /// <summary>
        /// Each action is attached only when the symbol is writeable, so a read-only symbol gets
        /// neither handler even if actions are passed in. The property argument must not be null,
        /// because Writeable is read on it before anything else.
        /// </summary>
        public CMProperty(PropertyType type, string ddkKey, IProperty property, string ucKey, ISetPropertyAction setPropertyAction, ISetPropertyAction priflightSetAction)
        {
            _propertyType = type;
            _ddkKey = ddkKey;
            _property = property;
            _ucKey = ucKey;
            
            // Set時のイベントの設定
            if (_property.Writeable && setPropertyAction != null)
            {
                _property.OnSetProperty += setPropertyAction.Execute;
            }

            // Preflight時のイベントの設定
            if (_property.Writeable && priflightSetAction != null)
            {
                _property.OnPreflightSetProperty += priflightSetAction.Execute;
            }
        }

        public PropertyType PropertyType
        {
            get
            {
                return _propertyType;
            }
        }

        /// <summary>
        /// DDKで取得した短縮名.
        /// </summary>
        public String DDKKey
        {
            get
            {
                return _ddkKey;
            }
        }

        /// <summary>
        /// Name is read live from the symbol each time, unlike DDKKey and UCKey, which are stored
        /// copies of the constructor arguments.
        /// </summary>
        public String Name
        {
            get
            {
                return _property.Name;
            }
        }

        public string UCKey
        {
            get
            {
                return _ucKey;
            }
        }

        /// <summary>
        /// The symbol is exposed as ISymbol so callers can cast it to its concrete kind, such as an
        /// int, double or string property or a command, and read its value.
        /// </summary>
        public ISymbol Symbol
        {
            get
            {
                return _property;
            }
        }
    }
}
