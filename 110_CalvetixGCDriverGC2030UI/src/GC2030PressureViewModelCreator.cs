/*
 * Builds the view model for a pressure value and ties it to the pressure-unit data whose ID is
 * given at construction, so the shown number is converted by that unit's value. Create checks that
 * the unit data was passed in, then chooses a view-model kind from three traits: whether the data
 * takes input expressions, whether it is an output that depends on other IDs, and whether the
 * value provider lists the data's own ID as externally updated. CreateChanged returns a copy bound
 * to a new provider with the same unit ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.Unit;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCUCKeyValue;

namespace Calvetix.GCDriver.GC2030UI{
	public class GC2030PressureViewModelCreator : IViewModelCreatorValueProvider{
		private IValueProvider _valueProvider;
		private string _pressureUnitDataID = string.Empty;

		public GC2030PressureViewModelCreator(string pressureUnitDataID, IValueProvider valueProvider) {
			_pressureUnitDataID = pressureUnitDataID;
			_valueProvider = valueProvider;
		}

		public bool IsCorresponding(IIDData data) {
			return (data is PressureDoubleData || data is PressureDoubleDataInput);
		}
		//Relatedデータ(同時外部更新が求められているデータのID
		public List<string> GetRelatedIDs() {
			return new List<string> { _pressureUnitDataID };
		}
		public IViewModel Create(IIDData data, params IIDData[] relatedData) {
			IIDData objectData = data as IIDData;
			// The unit data is the first related item whose ID matches; if none matches, unitData
			// is null and the generic value view model is built instead.
			IIDData unitData = relatedData.FirstOrDefault((one)=>{return one.GetID()==_pressureUnitDataID;})as IIDData;
			if(objectData==null||unitData==null){
				ViewModelCreatorValue viewmodelcreator = new ViewModelCreatorValue();
				return viewmodelcreator.Create(data);
			}
			IIDDataInputExpressionDouble inputexpression = data as IIDDataInputExpressionDouble;
			if(inputexpression!=null){
				// The unit's current value is read once here and handed to the action.
				IDependentAction action = new DependentActionInputExpressionUnitDouble(inputexpression, unitData.GetValue());
				if(!IsReceiver(objectData)){
					return new ViewModelDoubleInputExpression(inputexpression, action);
				}else{
					return new ViewModelDoubleInputExpressionReciever(inputexpression, action);
				}
			}else if(data is IMetaDataDependentGetValue&&0<((IMetaDataDependent)data).GetRelatedIDs().Count()){
					//出力データでも外部要因で変動するケース
				if(!IsReceiver(objectData)){
					// Output data with related IDs gets an indicator so changes from those IDs are
					// shown.
					return new ViewModelDoubleIndicator(objectData, new DependentActionUnitDouble((IIDMetaData)data, unitData.GetValue()));
				}else{
					return new ViewModelDoubleIndicatorUpdator(objectData, new DependentActionUnitDouble((IIDMetaData)data, unitData.GetValue()));
				}
			}else{
				if(!IsReceiver(objectData)){
					return new ViewModelDouble(objectData, new DependentActionUnitDouble((IIDMetaData)data, unitData.GetValue()));
				}else{
					return new ViewModelDoubleReceiver(objectData, new DependentActionUnitDouble((IIDMetaData)data, unitData.GetValue()));
				}
			}
		}
		private bool IsReceiver(IIDData data){//自身が外部更新を受ける場合も考慮する
			// Without a provider, no data counts as a receiver, so the plain (non-receiver) view
			// models are built.
			if(_valueProvider==null){
				return false;
			}
			List<string> iDs = _valueProvider.GetAllRelatedIDList();
			return iDs.Contains(data.GetID());
		}
		public IViewModelCreatorValueProvider CreateChanged(IValueProvider valueProvider) {
			return new GC2030PressureViewModelCreator(_pressureUnitDataID, valueProvider);
		}
	}
}
