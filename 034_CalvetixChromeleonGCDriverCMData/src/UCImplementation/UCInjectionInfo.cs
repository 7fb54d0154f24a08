/*
 * Keeps injectors in a list that is exposed as an array, and can link each one to the injection
 * that follows it.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCInjectionInfo : IUCInjectionInfo
    {
        /// <summary>
        /// The Injectors getter returns a new array each time, so replacing array slots does not
        /// change this list, but the injector objects are shared, which lets SetNextInjection
        /// update them in place.
        /// </summary>
        List<IUCInjectorType> _injectors;

        public UCInjectionInfo()
        {
            _injectors = new List<IUCInjectorType>();
        }

        /// <summary>
        /// Does nothing when nextInjection is null or there are no injectors; otherwise, for
        /// example, current types "A" and "B" with next types "B" and "C" give only "B" a
        /// NextInjection, copied from the next injector's Injection.
        /// </summary>
        public void SetNextInjection(IUCInjectionInfo nextInjection)
        {
            if (nextInjection == null)
                return;

            if (this.Injectors.Length == 0)
                return;

            foreach (var nextInjector in nextInjection.Injectors)
            {
                if (_injectors.Exists(inj => inj.InjectorTypeID == nextInjector.InjectorTypeID))
                {
                    var currentInjector = _injectors.Find(inj => inj.InjectorTypeID == nextInjector.InjectorTypeID);
                    currentInjector.NextInjection = new UCInjectionType(nextInjector.Injection);
                }
            }
        }

        #region IUCInjectionInfo メンバ

        public IUCInjectorType[] Injectors
        {
            get
            {
                return this._injectors.ToArray();
            }
            // ToList on a null array throws ArgumentNullException, so Injectors cannot be set to
            // null.
            set
            {
                this._injectors = value.ToList();
            }
        }
        #endregion
    }
}
