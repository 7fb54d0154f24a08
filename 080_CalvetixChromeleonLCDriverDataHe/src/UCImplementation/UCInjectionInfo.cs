/*
 * Keeps injector types in a private list and exposes them as arrays. SetNextInjection copies each
 * injection from another IUCInjectionInfo onto the injector in this list with the same
 * InjectorTypeID.
 */
#pragma warning disable 1591

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    using System.Collections.Generic;
    using System.Linq;

    using Calvetix.UniversalControl.DataInterfaces;
    public class UCInjectionInfo : IUCInjectionInfo
    {
        /// <summary>
        /// Null until Injectors is set, so reading Injectors or calling SetNextInjection before
        /// then throws.
        /// </summary>
        private List<IUCInjectorType> _injectors;
        public IUCInjectorType[] Injectors
        {
            get
            {
                // Returns a new array on each read, so replacing a slot in it does not change the
                // list. The injector objects themselves are shared.
                return _injectors.ToArray();
            }
            // The value is copied into a new list, and a null value throws ArgumentNullException
            // from ToList.
            set { _injectors = value.ToList(); }
        }

        public void SetNextInjection(IUCInjectionInfo nextInjection)
        {
            if (nextInjection == null)
            {
                return;
            }
            if (this.Injectors.Length == 0)
            {
                return;
            }
            foreach (IUCInjectorType nextInjector in nextInjection.Injectors)
            {
                // Injectors in nextInjection whose type ID is not in the list are ignored. If the
                // list holds the same ID twice, Find updates only the first.
                if (_injectors.Exists(inj =>
                        {
                            return inj.InjectorTypeID == nextInjector.InjectorTypeID;
                        }))
                {
                    
                    // NextInjection gets a new UCInjectionType copied from the other injection, so
                    // later changes to nextInjection do not reach this list.
                    _injectors.Find(inj =>
                    {
                        return inj.InjectorTypeID == nextInjector.InjectorTypeID;
                    }).NextInjection = new UCInjectionType(nextInjector.Injection);
                }
            }
        }
    }
}
