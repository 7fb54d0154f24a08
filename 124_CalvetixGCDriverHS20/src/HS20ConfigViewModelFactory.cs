using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// The default view model tree of the configuration, plus a reference pressure (value and
    /// system pressure unit) for each pressure setting shown with one: the needle check pressure
    /// and the absolute pressure and needle thresholds. A reference pressure is added only when
    /// its value is in the tree.
    /// </summary>
    public class HS20ConfigViewModelFactory : IViewModelFactory<HS20ConfigData>
    {
        public IViewModelStruct Create(HS20ConfigData data)
        {
            IViewModelStruct result = new DefaultViewModelFactory<HS20ConfigData>().Create(data);
            List<IViewModel> members = result.ToList();
            var finder = new ViewModelFindService();
            foreach (string valueID in new[] { data.SystemCheck.NeedleCheckPressure.GetID(), data.PressThresholdValue.GetID(), data.NeedleThresholdValue.GetID() })
            {
                if (finder.Find(valueID, result) != null)
                {
                    members.Add(new ViewModelReferencePressure(valueID, HS20ConfigData.PRESSURE_UNIT, result));
                }
            }
            return new ViewModelStruct(data, members);
        }
    }
}
