/*
 * Wraps injection info and answers whether any injector has a next injection with a named vial.
 */
using System.Linq;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCDriverDomain
{
    public class PerformInjectionArgument
    {
        private IUCInjectionInfo _injectInfo;

        public PerformInjectionArgument( IUCInjectionInfo injectInfo)
        {
            _injectInfo = injectInfo;
        }

        public bool HasNextinjection()
        {
            // A null or empty injector list means no injection is pending.
            if (_injectInfo.Injectors == null || _injectInfo.Injectors.Count() <= 0)
            {
                return false;
            }

            foreach (IUCInjectorType injector  in  _injectInfo.Injectors)
            {
                // An injector counts only when NextInjection exists and its vial name is not
                // empty; the first such injector ends the search.
                if (injector.NextInjection != null && !string.IsNullOrEmpty(injector.NextInjection.InjectionVial))
                {
                    return true;
                }
            }

            return false;

        }
    }
}
