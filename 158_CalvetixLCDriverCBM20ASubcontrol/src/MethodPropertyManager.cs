/*
 * Supplies property descriptions and value access for subcontroller method data, adding a time
 * program property to the base manager's resource-described properties. Simple descriptions load
 * from resources, with the valve and degassing models choosing optional sets. The time program
 * description comes from a port-A subcon handler. SolenoidValveModel and DegassingUnitModel must
 * be assigned before loading, and descriptions must be loaded before lookups. Get, set and check
 * calls for time program IDs go to the handler; all others go to the base class.
 */
using System;
using System.Resources;
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CBM20A.Subcontroller.ValDat;
using Calvetix.LCDriver.CBM20A.Subcontroller.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    public class MethodPropertyManager : UCPropertiyManager<MethodData>
    {
        private EnumSubControllerType _model;
        private EnumSubconSolenoidValveModel _solenoidValveModel;

        private DegassingUnitData.EnumDegassingUnitType _degassingUnitModel;

        private ITimeProgramHandler _timeProgramHandler;
        private IUCKeyIdentification _timeProgramDesc;

        private Dictionary<string, IUCKeyIdentification> _descDictEx;

        public MethodPropertyManager()
        {
            // _model starts as OptionBoxVpB and is written into every method that gets default
            // values.
            _model = EnumSubControllerType.OptionBoxVpB;
            var builder = Calvetix.LCDriver.LCBase.TimeProgramHandler.GetBuilder();
            _timeProgramHandler = builder.CreateSubconTimeProgramDataHandler(EnumModulePort.A);
            // _descDictEx holds descriptions kept outside the base dictionary, here the time
            // program, so CheckResource accepts their IDs.
            _descDictEx = new Dictionary<string, IUCKeyIdentification>();
        }


        #region Implement of UCPropertyManager

        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            var nameManager = Resources.NamedStrings.ResourceManager;
            var subconManager = Subcon_Method.ResourceManager;
            var svaManager = SVA_Method.ResourceManager;
            var suconAManager = SubconA_Method.ResourceManager;

            LoadNamedStrings(nameManager);
            LoadDescriptions(subconManager);

            // Valve descriptions load only when a valve model is set; the SubconA set loads only
            // when a degassing unit is set.
            if (_solenoidValveModel != EnumSubconSolenoidValveModel.None)
                LoadDescriptions(svaManager);
            if (_degassingUnitModel != DegassingUnitData.EnumDegassingUnitType.None)
                LoadDescriptions(suconAManager);
        }
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            _timeProgramDesc = null;
            var builder = Calvetix.LCDriver.LCBase.TimeProgramHandler.GetBuilder();
            // A fresh handler is built on each load; keyed assignment replaces the previous
            // description instead of adding a duplicate.
            _timeProgramHandler = builder.CreateSubconTimeProgramDataHandler(EnumModulePort.A);
            _timeProgramDesc = _timeProgramHandler.CreateTimePropramDescription();

            _descDictEx[_timeProgramDesc.ID] = _timeProgramDesc;
        }

        public override void SetDefaultPropertyValue(MethodData dst)
        {
            base.SetDefaultPropertyValue(dst);
            dst.Model = _model;
        }

        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            //Model is not rewritable.
            base.SetPropertyValue(dst, src);
            // TimeProgram is copied by reference after the base copy, while dst keeps its Model.
            dst.TimeProgram = src.TimeProgram;
        }

        public override IUCKeyIdentification GetDescription(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;
            // Relies on _timeProgramDesc, which is set in LoadPropertyDescriptionComplexType.
            if (_timeProgramDesc.ID.Equals(id))
                return _timeProgramDesc;
            return base.GetDescription(id);
        }

        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            var desc = base.GetDescriptions(category);
            // The time program description is appended for every category; e.g. three base entries
            // give a four-element array.
            var tempList = new IUCKeyIdentification[desc.Length + 1];
            desc.CopyTo(tempList, 0);
            tempList[desc.Length] = _timeProgramDesc;
            return tempList;
        }
        public override IUCResourceResult SetValue(MethodData dst, IUCKeyValue value)
        {
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                EResourceResult result;
                var timeProgram = _timeProgramHandler.CreateTimeProgram(value, out result);
                // dst changes and a change notification fires only when parsing produced a
                // program; the handler's result is returned either way.
                if (timeProgram != null)
                {
                    dst.TimeProgram = timeProgram;
                    NotifyPropertyChanged(dst, value.ID);
                }
                return UCResourceResult.Create(result);
            }
            return base.SetValue(dst, value);
        }

         public override IUCResourceResult GetValue(MethodData src, string ID, out IUCKeyValue value)
        {
            if (_timeProgramHandler.IsTimeProgramProperty(ID))
            {
                value = _timeProgramHandler.GetTimeProgramValue(src.TimeProgram);
                // A null time program value from the handler yields Unavailable.
                if (value == null)
                {
                    return UCResourceResult.Unavailable;
                }
                return UCResourceResult.OK;
            }
            return base.GetValue(src, ID, out value);
        }
 
        public override IUCResourceResult CheckSetValue(MethodData dst, IUCKeyValue value)
        {
            if (_timeProgramHandler.IsTimeProgramProperty(value.ID))
            {
                EResourceResult result;
                // A time program value is checked by parsing it and discarding the result.
                _timeProgramHandler.CreateTimeProgram(value, out result);
                return UCResourceResult.Create(result);
            }
            return base.CheckSetValue(dst, value);
        }

        protected override string OnRequestDynamicValueString(string key, RequestDynamicValueType requestValueType)
        {
            var value = string.Empty;
            // The valve position default depends on the current valve model.
            if (key == "SolenoidValve_Position")
            {
                value = GetSolenoidValveDefaultValue(_solenoidValveModel);
            }
            else
            {
                value = base.OnRequestDynamicValueString(key, requestValueType);
            }
            return value;
        }

        private string GetSolenoidValveDefaultValue(EnumSubconSolenoidValveModel valveModel)
        {
            var value = string.Empty;
            // FCV11AL gives "A-A-A", FCV15AL gives "A(On)", and any other model, including None,
            // gives "A".
            switch (valveModel)
            {
                case EnumSubconSolenoidValveModel.FCV11AL:
                    value = "A-A-A";
                    break;
                case EnumSubconSolenoidValveModel.FCV15AL:
                    value = "A(On)";
                    break;
                default:
                    value = "A";
                    break;
            }
            return value;
        }
        #endregion

        #region Public properties

        public EnumSubconSolenoidValveModel SolenoidValveModel
        {
            set 
            {
                _solenoidValveModel = value; 
            }
            get
            { 
                return _solenoidValveModel;
            }
        }

		public DegassingUnitData.EnumDegassingUnitType DegassingUnitModel
		{
			set
			{
                _degassingUnitModel = value;
			}
			get
			{
                return _degassingUnitModel;
			}
		}
		#endregion

        public override IUCResourceResult CheckResource(string id)
        {
            // IDs registered in _descDictEx pass before the base check is tried.
            if (_descDictEx.ContainsKey(id))
            {
                return UCResourceResult.OK;
            }
            return base.CheckResource(id);
        }
    }
}
