/*
 * Wraps a Chromeleon DDK property so that driver-side write actions and a periodic updater can be
 * attached to it. Client writes go through two optional actions, one for preflight and one for the
 * run, but only if the property was writeable when the wrapper was built. Monitoring is opt-in, so
 * SetUpdater must come before Initialize. Initialize marks the wrapper initialized only when an
 * updater exists, then passes the control interfaces and shared state to the updater and to any
 * direct actions. Update does nothing until then.
 */
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>
    /// プロパティの基底クラス
    /// </summary>
    public class CMProperty<T> : ICMPropertyUseUpdater<T>, ICMSymbolUseControl, ICMSymbolInitialize, ICMSymbolUseSetAction, ICMProperty, ICMSymbol
        where T : Dionex.Chromeleon.Symbols.IProperty
    {
        //---------------------------------------- メンバー変数 -------------------------- //
        private readonly CMPropertyId _id;
        private readonly T _property;
        private ISetPropertyAction _setPropertyAction ;
        private ISetPropertyAction _priflightSetAction;
        private IPropertyUpdater<T> _propertyUpdater ;
        private bool _isInitialized;

        public void SetUpdater(IPropertyUpdater<T> propertyUpdater)
        {
            _propertyUpdater = propertyUpdater;
        }
        public CMProperty(CMPropertyId id, T property)
        {
            _id = id;
            _property = property;

            _setPropertyAction = null ;
            _priflightSetAction = null;

            //状態系の変更は受け取らない
            if (_property.Writeable == true)
            {
                // Subscription happens only here, so a property made writeable later never gets
                // these handlers; callers must set Writeable before constructing the wrapper.
                _property.OnPreflightSetProperty += _property_OnPreflightSetProperty;
                _property.OnSetProperty += _property_OnSetProperty;
            }

        }
        /// <summary>
        /// Can be called at any time after construction, because the handlers read these fields
        /// when the event fires; a null action leaves that phase doing nothing.
        /// </summary>
        public void SetOnSetAction(ISetPropertyAction setPropertyAction,ISetPropertyAction preflightSetAction)
        {
            _setPropertyAction = setPropertyAction ;
            _priflightSetAction = preflightSetAction;
        }
        /// <summary>
        /// プリフライト時の処理
        /// </summary>
        void _property_OnPreflightSetProperty(SetPropertyEventArgs args)
        {
            if (_priflightSetAction != null)
            {
                _priflightSetAction.Execute(args);
            }
        }

        /// <summary>
        /// run時の処理
        /// </summary>
        void _property_OnSetProperty(SetPropertyEventArgs args)
        {
            if (_setPropertyAction != null)
            {
                _setPropertyAction.Execute(args);
            }
        }

        //--------------------------------公開メソッド ------------------------- //
        public CMPropertyId ID
        {
            get
            {
                return _id;
            }
        }

        public bool NeedMonitoring()
        {
            return _propertyUpdater != null;
        }

        public bool IsInitialized()
        {
            return _isInitialized;
        }

        public void Initialize(ControlIFCollection controlIFList, UnifiedControlState controlState)
        {
            // Without an updater the wrapper stays uninitialized, so Update stays a no-op and
            // Initialize is never called on the actions either.
            if (_propertyUpdater == null)
            {
                return;
            }
            _isInitialized = true;

            _propertyUpdater.Initialize(_property, controlIFList, controlState);
            // Only actions that also implement ISetPropertyDirectAction need the control
            // interfaces and state; plain actions are used as they are.
            if (_setPropertyAction is ISetPropertyDirectAction)
            {
                (_setPropertyAction as ISetPropertyDirectAction).Initialize(controlIFList, controlState);
            }
            if (_priflightSetAction is ISetPropertyDirectAction)
            {
                (_priflightSetAction as ISetPropertyDirectAction).Initialize(controlIFList, controlState);
            }
        }
        public void Update()
        {
            // Guards against polling before Initialize has handed the updater its property and
            // control state.
            if (IsInitialized() == false)
            {
                return;
            }
            if (_propertyUpdater == null)
            {
                return;
            }
            _propertyUpdater.Update();
        }
        public Dionex.Chromeleon.Symbols.ISymbol Symbol
        {
            get { return _property; }
        }
        protected T DDKProperty
        {
            get {return _property ; }
        }
    }
}
