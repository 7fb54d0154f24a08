/*
 * Builds the view-model tree for a GCZMethodData and then links elements that refer to each other.
 * The constructor creates a default factory once, with creators for pressure, program and
 * sampling-time data; a throwaway GCZMethodData is used only to read the pressure-unit ID. Create
 * first builds the whole tree and then adds further elements to it: an end-time element, split
 * ratios, AFT divide rates, program initial values and sampling-time units. All linking happens
 * after the tree is complete, because every lookup searches the finished tree by ID. A lookup that
 * finds nothing, or finds the wrong type, skips that link.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030GasFlowCalc;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030UI;

namespace Calvetix.GCDriver.GC2030UI.Method{
	public class GC2030MethodDefaultViewModelFactory:IViewModelFactory<GCZMethodData>{
		DefaultViewModelFactory<GCZMethodData> _defaultfactory;
		public GC2030MethodDefaultViewModelFactory() {
			GCZMethodData method = new GCZMethodData();
			DefaultValueProviderFactory factory = new DefaultValueProviderFactory();
			IValueProvider valueProvider = factory.Create();
			// Read from a fresh method, so this ID must equal the one in each method later passed
			// to Create for the unit data to be found.
			string pressUnitID = method.ConfigData.GCGeneral.PressUnitMax.PressUnit.GetID();
			_defaultfactory = new DefaultViewModelFactory<GCZMethodData>(valueProvider,
				new GC2030PressureViewModelCreator(pressUnitID, valueProvider),
				new ViewModelGCZProgramCreator(method),
				new ViewModelSamplingTimeCreator(method));
		}
		public IViewModelStruct Create(GCZMethodData data){
			IViewModelStruct retStructViewModel= _defaultfactory.Create(data);
			IViewModelStructAddable retStructViewModelAddable = retStructViewModel as IViewModelStructAddable;
			// The end-time element is only added when the root tree accepts new elements.
			if(retStructViewModelAddable!=null){
				ViewModelEndTimeFactory endtimefatory = new ViewModelEndTimeFactory(data);
				ViewModelEndTime endtimeviewmodel = endtimefatory.Create(retStructViewModel);
				if(endtimeviewmodel!=null){
					retStructViewModelAddable.AddElement(endtimeviewmodel);
				}
			}
			ViewModelFindService findservice = new ViewModelFindService();

			// OfType skips entries of InjsMethod that are not InjMethod.
			foreach (InjMethod injmethod in data.InjsMethod.OfType<InjMethod>()) {
				IViewModelDouble splitrate = findservice.Find(injmethod.CarrierGas.SplitRatio.GetID(), retStructViewModel)
					as IViewModelDouble;
				IViewModelStructAddable spl = findservice.Find(injmethod.Advanced.SPLProgram.GetID(), retStructViewModel)
					as IViewModelStructAddable; 
				// The split-ratio view model is also added inside the SPL program struct, and only
				// when both lookups succeed.
				if (splitrate != null && spl!=null) {
					spl.AddElement(splitrate);
				}
			}
			{
				string id = data.AFTsMethod.AFT1Method.GetID();
				IViewModelStructAddable aft = findservice.Find(id, retStructViewModel) as IViewModelStructAddable;
				if(aft != null){
					IViewModelDouble  r1 = findservice.Find(data.AFTsMethod.AFT1Method.R1Flow.GetID(), retStructViewModel)as IViewModelDouble;
					IViewModelDouble  r2 = findservice.Find(data.AFTsMethod.AFT1Method.R2Flow.GetID(), retStructViewModel) as IViewModelDouble;
					IViewModelDouble  r3 = findservice.Find(data.AFTsMethod.AFT1Method.R3Flow.GetID(), retStructViewModel) as IViewModelDouble;
					// The new element's ID is the AFT ID plus "DivideRate"; for an AFT ID "A" it
					// is "ADivideRate". The three flow lookups are not checked, so r1 to r3 may be
					// null.
					ViewModelAFTDivideRate divide = new ViewModelAFTDivideRate(id + "DivideRate", r1, r2, r3);
					aft.AddElement(divide);
				}
			}
			{
				// Same linking as for AFT1, applied to AFT2.
				string id = data.AFTsMethod.AFT2Method.GetID();
				IViewModelStructAddable aft = findservice.Find(id, retStructViewModel) as IViewModelStructAddable;
				if(aft != null){
					IViewModelDouble  r1 = findservice.Find(data.AFTsMethod.AFT2Method.R1Flow.GetID(), retStructViewModel)as IViewModelDouble;
					IViewModelDouble  r2 = findservice.Find(data.AFTsMethod.AFT2Method.R2Flow.GetID(), retStructViewModel) as IViewModelDouble;
					IViewModelDouble  r3 = findservice.Find(data.AFTsMethod.AFT2Method.R3Flow.GetID(), retStructViewModel) as IViewModelDouble;
					ViewModelAFTDivideRate divide = new ViewModelAFTDivideRate(id + "DivideRate", r1, r2, r3);
					aft.AddElement(divide);
				}
			}
			List<IViewModelGCZProgram> programlist = findservice.FindAll<IViewModelGCZProgram>(retStructViewModel);
			foreach (IViewModelGCZProgram program in programlist) {
				// Each program gets the double view model of its initial value, found by the ID
				// the program reports, so the program can refer to it.
				IViewModelDouble initialTemp = findservice.Find(program.GetInitialValueID(), retStructViewModel)
					as IViewModelDouble;
				if (initialTemp != null) {
                        ((IViewModelPGMRefDoubleExpress)program).SetInitialValueViewModel(initialTemp, program.GetValueElementID());

				}
			}

			List<IViewModelGCZSamplingTime> samplingTimeList = findservice.FindAll<IViewModelGCZSamplingTime>(retStructViewModel);
			foreach (IViewModelGCZSamplingTime samplingTime in samplingTimeList) {
				// The sampling time's unit must be a possible-string view model; if it is missing,
				// the unit stays unset.
				IViewModelPossibleString unit = findservice.Find(samplingTime.GetUnitDataId(), retStructViewModel)
					as IViewModelPossibleString;
				if(unit!=null){
					samplingTime.SetUnitViewModel(unit);
				}
			}

			// The tree returned is the one built by the default factory, changed in place by the
			// steps above.
			return retStructViewModel;
		}
	}
}
