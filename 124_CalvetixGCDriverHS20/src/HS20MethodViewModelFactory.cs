/*
 * Builds the view models for HS20 method data. It delegates to a default factory set up with MHI
 * and pressure creators, except when the linked configuration's UsingHS is false.
 */
using Calvetix.GCDriver.HS20Method;
using Calvetix.GCGenericUI;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS20
{
    public class HS20MethodViewModelFactory : IViewModelFactory<HS20MethodData>
    {
        private DefaultViewModelFactory<HS20MethodData> _defaultViewModelfactory =
            new DefaultViewModelFactory<HS20MethodData>(new HS20MHIViewModelCreator(), new HS20PressureViewModelCreator());

        public IViewModelStruct Create(HS20MethodData data)
        {
            // When UsingHS is false, the result holds the data with an empty child list, so no
            // editors are shown.
            if (!data.ConfigData.UsingHS.GetBoolValue())
            {
                ViewModelStruct rootViewModel =
                    new ViewModelStruct(data, new List<IViewModel>());
                return rootViewModel;
            }

            return _defaultViewModelfactory.Create(data);
        }
    }
}
