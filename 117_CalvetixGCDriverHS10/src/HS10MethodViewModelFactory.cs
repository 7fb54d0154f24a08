using Calvetix.GCDriver.HS10Method;
using Calvetix.GCGenericUI;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS10
{
    public class HS10MethodViewModelFactory : IViewModelFactory<HS10MethodData>
    {
        private DefaultViewModelFactory<HS10MethodData> _defaultViewModelfactory =
            new DefaultViewModelFactory<HS10MethodData>(new HS10PressureViewModelCreator());

        /// <summary>
        /// When the headspace unit is not in use, the screen gets an empty root with no child view
        /// models, which HS10MethodUIContents shows with its not-using header.
        /// </summary>
        public IViewModelStruct Create(HS10MethodData data)
        {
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
