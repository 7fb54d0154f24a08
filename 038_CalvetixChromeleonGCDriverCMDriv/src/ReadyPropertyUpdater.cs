/*
 * Keeps an integer DDK property at 1 when the system is ready for a run and at 0 otherwise.
 * Initialize stores the property, the interface list and the shared control state. Each Update
 * then recomputes the value, forcing 0 whenever the DDK connection is down. Update returns false
 * when Initialize has not supplied the property or the interface list.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    public class ReadyPropertyUpdater : IPropertyUpdater<Dionex.Chromeleon.Symbols.IIntProperty>
    {
        // ---------------------------- メンバー変数 ------------------------------- //

        private Dionex.Chromeleon.Symbols.IIntProperty _targetDDKproperty ;
        private ControlIFCollection _controlIFList;
        private UnifiedControlState _controlState;

        // ---------------------------- 公開メソッド ------------------------------- //

        public void Initialize(Dionex.Chromeleon.Symbols.IIntProperty targetDDKproperty, ControlIFCollection controlIFList, UnifiedControlState controlState)
        {
            _targetDDKproperty = targetDDKproperty;
            _controlIFList = controlIFList;
            _controlState = controlState;
        }
        public bool Update()
        {
            if (_controlIFList == null)
            {
                return false;
            }
            if (_targetDDKproperty == null)
            {
                return false;
            }

            //コンポーネントが一つでもオフラインの場合0
            if (_controlState.IsDDKConnected() == false)
            {
                // Locks on the property so that writes from code locking the same object do not
                // interleave. It returns true because a value was written.
                lock (_targetDDKproperty)
                {
                    _targetDDKproperty.Update((int?)0);
                    return true;
                }
            }

            bool isReady = _controlState.IsReadyForRun();
            // For example, a connected system reporting ready gives 1, while a connected system
            // not yet ready gives 0.
            int readyValue = (isReady == true ? 1 : 0);
            lock (_targetDDKproperty)
            {
                _targetDDKproperty.Update((int?)readyValue);
                return true;
            }
        }
    }
}
