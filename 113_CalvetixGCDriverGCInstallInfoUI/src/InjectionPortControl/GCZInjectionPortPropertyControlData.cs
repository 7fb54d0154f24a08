/*
 * View-model for one injection port row in an install-info editor. It wraps a GCZInjPortData
 * record and raises PropertyChanged so a bound UI refreshes. Setting HeaterPort or Heater2Port
 * copies the matching heater unit's type from the shared GCZInstallInfoData and reruns the
 * need-heater check. Duplicate-port flags are pushed in from outside, and all error flags feed
 * HasError while their texts are kept for GetErrorMessage. Data must be assigned before most
 * members are read, because they dereference _data directly.
 */
using System.Collections.Generic;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Config;
using System.ComponentModel;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.GCInstallInfoUI.InjectionPortControl
{
    internal class GCZInjectionPortPropertyControlData : INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until Data is set; InjPortName is the only member that checks for null.
        /// </summary>
        private GCZInjPortData _data = null;
        private GCZInstallInfoData _installInfo = null;
        /// <summary>
        /// Index 0 always holds the blank None entry; UpdateChoiceList keeps it and replaces
        /// everything after it.
        /// </summary>
        private List<ChoiceItemData<HeaterPort>> _choiceList = new List<ChoiceItemData<HeaterPort>>();
        /// <summary>
        /// Keys are NeedHeaterPort, NeedHeater2Port, HeaterPortDuplicate and Heater2PortDuplicate.
        /// A cleared error is stored as an empty string rather than removed, and GetErrorMessage
        /// treats an empty string as no error.
        /// </summary>
        private Dictionary<string, string> _dictErrorMessage = new Dictionary<string, string>();
        /// <summary>
        /// Tracks whether the port is linked to a carrier port; InstallDataUpdated keeps it in step
        /// with CarPort.
        /// </summary>
        private bool _use = false;
        private bool _editable = true;
        private bool _duplicatedHeaterPortError = false;
        private bool _duplicatedHeater2PortError = false;
        private bool _needHeaterError = false;
        private bool _needHeater2Error = false;

        public GCZInjectionPortPropertyControlData(GCZInstallInfoData installInfo)
        {
            this._installInfo = installInfo;
            // The None entry is added once here, and UpdateChoiceList starts removing at index 1,
            // so it survives every rebuild.
            this._choiceList.Add(new ChoiceItemData<HeaterPort>(HeaterPort.None, ""));
            this.UpdateChoiceList(this._installInfo);
        }

        #region Properties
        public GCZInjPortData Data
        {
            get { return this._data; }
            set
            {
                // This only ever turns _use on and raises no event. Assigning a record whose
                // CarPort is None keeps the earlier value, and only InstallDataUpdated can switch
                // it off.
                this._data = value;
                if (this._data.CarPort != CARPort.None)
                {
                    this._use = true;
                }
            }
        }

        public string InjPortName
        {
            get
            {
                if (this._data == null)
                {
                    // Placeholder text shown while no record is attached.
                    return "<<Name>>";
                }
                return NameProvider.GetDisplayString(this._data.InjPort);
            }
        }

        public bool Use
        {
            get { return this._use; }
            set
            {
                // Compared before assigning so that events fire only on a real change; the Enabled
                // name is raised as well for bindings tied to it.
                bool changed = this._use != value;
                this._use = value;
                if (changed)
                {
                    this.NotifyPropertyChanged("Use");
                    this.NotifyPropertyChanged("Enabled");
                }
            }
        }

        public string CarPortName
        {
            get { return NameProvider.GetDisplayString(this._data.CarPort); }
        }

        public HeaterPort HeaterPort
        {
            get { return this._data.HeaterPort; }
            set
            {
                // Captured before the write, since afterwards the old value is gone.
                bool changed = this._data.HeaterPort != value;
                this._data.HeaterPort = value;
                if (this._data.HeaterPort != HeaterPort.None)
                {
                    // The first unit with a matching port supplies the type. If no unit matches,
                    // HeaterType keeps whatever value it had before.
                    foreach (GCZHeaterUnitData unitData in this._installInfo.HeaterUnitList)
                    {
                        if (unitData.HeaterPort == this._data.HeaterPort)
                        {
                            this._data.HeaterType = unitData.HeaterType;
                            break;
                        }
                    }
                }
                else
                {
                    this._data.HeaterType = HeaterType.None;
                    // A None port cannot collide with another port, so its duplicate flag is
                    // cleared here.
                    this.HasDuplicatedHeaterPortError = false;
                }

                // Runs even when the value is unchanged, so reassigning the same port still
                // revalidates.
                this.CheckNeedHeater();

                if (changed)
                {
                    this.NotifyPropertyChanged("HeaterPort");
                }
            }
        }

        public HeaterPort Heater2Port
        {
            get { return this._data.Heater2Port; }
            set
            {
                bool changed = this._data.Heater2Port != value;
                this._data.Heater2Port = value;
                // Same lookup as HeaterPort, but it writes Heater2Type and clears the second
                // duplicate flag.
                if (this._data.Heater2Port != HeaterPort.None)
                {
                    foreach (GCZHeaterUnitData unitData in this._installInfo.HeaterUnitList)
                    {
                        if (unitData.HeaterPort == this._data.Heater2Port)
                        {
                            this._data.Heater2Type = unitData.HeaterType;
                            break;
                        }
                    }
                }
                else
                {
                    this._data.Heater2Type = HeaterType.None;
                    this.HasDuplicatedHeater2PortError = false;
                }

                this.CheckNeedHeater();

                if (changed)
                {
                    this.NotifyPropertyChanged("Heater2Port");
                }
            }
        }
        
        public bool HasError
        {
            get
            {
                // True if any one of the four flags is set, whichever port it belongs to.
                return this._duplicatedHeaterPortError || this._duplicatedHeater2PortError
                    || this._needHeaterError || this._needHeater2Error;
            }
        }

        public bool HasDuplicatedHeaterPortError
        {
            get { return this._duplicatedHeaterPortError; }
            set
            {
                // The setter raises HasError on every call, even when the flag keeps its old
                // value.
                this._duplicatedHeaterPortError = value;
                if (this._duplicatedHeaterPortError)
                {
                    this._dictErrorMessage["HeaterPortDuplicate"] = "Duplicated heater port.";
                }
                else
                {
                    this._dictErrorMessage["HeaterPortDuplicate"] = string.Empty;
                }

                this.NotifyPropertyChanged("HasError");
            }
        }

        public bool HasDuplicatedHeater2PortError
        {
            get { return this._duplicatedHeater2PortError; }
            set
            {
                this._duplicatedHeater2PortError = value;
                if (this._duplicatedHeater2PortError)
                {
                    this._dictErrorMessage["Heater2PortDuplicate"] = "Duplicated heater port.";
                }
                else
                {
                    this._dictErrorMessage["Heater2PortDuplicate"] = string.Empty;
                }
                this.NotifyPropertyChanged("HasError");
            }
        }

        /// <summary>
        /// For each port the missing-heater text wins over the duplicate text. For example, if
        /// HeaterPort has both errors, the result is "Select heater port." Any other property name
        /// yields an empty string.
        /// </summary>
        public string GetErrorMessage(string propertyName)
        {
            string errorMessage = string.Empty;
            if (propertyName == "HeaterPort")
            {
                if (this._dictErrorMessage.ContainsKey("NeedHeaterPort"))
                {
                    errorMessage = this._dictErrorMessage["NeedHeaterPort"];
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        return errorMessage;
                    }
                }
                if (this._dictErrorMessage.ContainsKey("HeaterPortDuplicate"))
                {
                    errorMessage = this._dictErrorMessage["HeaterPortDuplicate"];
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        return errorMessage;
                    }
                }
                return errorMessage;
            }
            else if (propertyName == "Heater2Port")
            {
                if (this._dictErrorMessage.ContainsKey("NeedHeater2Port"))
                {
                    errorMessage = this._dictErrorMessage["NeedHeater2Port"];
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        return errorMessage;
                    }
                }
                if (this._dictErrorMessage.ContainsKey("Heater2PortDuplicate"))
                {
                    errorMessage = this._dictErrorMessage["Heater2PortDuplicate"];
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        return errorMessage;
                    }
                }
                return errorMessage;
            }
            return errorMessage;
        }

        public bool Editable
        {
            // A sub record is never editable, whatever SetEditable was given.
            get { return this._editable && !this._data.IsSub; } 
        }

        public bool ReadOnly
        {
            get { return !this.Editable; }
        }

        #endregion

        #region INotifyPropertyChanged メンバ
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the handler only by reading the event field; listeners are called synchronously
        /// on the caller's thread.
        /// </summary>
        private void NotifyPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
        #endregion

        /// <summary>
        /// Returns the live list rather than a copy, so a holder sees the in-place changes made by
        /// UpdateChoiceList.
        /// </summary>
        public List<ChoiceItemData<HeaterPort>> GetChoiceList()
        {
            return this._choiceList;
        }

        public void UpdateChoiceList(GCZInstallInfoData installInfo)
        {
            // With four entries, RemoveRange(1, 3) leaves only the None entry at index 0.
            if (this._choiceList.Count > 1)
            {
                this._choiceList.RemoveRange(1, this._choiceList.Count - 1);
            }

            foreach (GCZHeaterUnitData data in installInfo.HeaterUnitList)
            {
                // Only units that report IsInjHeaterUnit are offered as heater choices.
                if (data.IsInjHeaterUnit())
                {
                    this._choiceList.Add(new ChoiceItemData<HeaterPort>(data.HeaterPort, NameProvider.GetDisplayString(data.HeaterPort)));
                }
            }
            this.NotifyPropertyChanged("ChoiceList");
        }

        /// <summary>
        /// Rebuilds the choices, then syncs Use with the record's CarPort in both directions. Going
        /// through the Use setter raises Use and Enabled only when the value flips.
        /// </summary>
        public void InstallDataUpdated(GCZInstallInfoData installInfo)
        {
            this.UpdateChoiceList(installInfo);

            if (this._use)
            {
                if (this._data.CarPort == CARPort.None)
                {
                    this.Use = false;
                }
            }
            else
            {
                if (this._data.CarPort != CARPort.None)
                {
                    this.Use = true;
                }
            }

            // Raised unconditionally because the carrier port name may have changed even when Use
            // did not.
            this.NotifyPropertyChanged("CarPortName");
        }

        /// <summary>
        /// Recomputes both need-heater flags from the record. An error is set only when the record
        /// needs that heater and its port is None. HasError is raised every time.
        /// </summary>
        private void CheckNeedHeater()
        {
            if (this._data.NeedHeater() && this._data.HeaterPort == HeaterPort.None)
            {
                this._needHeaterError = true;
                this._dictErrorMessage["NeedHeaterPort"] = "Select heater port.";
            }
            else
            {
                this._needHeaterError = false;
                this._dictErrorMessage["NeedHeaterPort"] = string.Empty;
            }

            if (this._data.NeedHeater2() && this._data.Heater2Port == HeaterPort.None)
            {
                this._needHeater2Error = true;
                this._dictErrorMessage["NeedHeater2Port"] = "Select heater2 port.";
            }
            else
            {
                this._needHeater2Error = false;
                this._dictErrorMessage["NeedHeater2Port"] = string.Empty;
            }

            this.NotifyPropertyChanged("HasError");
        }

        /// <summary>
        /// No notification is raised here, so bound Editable and ReadOnly values refresh only when
        /// something else triggers them.
        /// </summary>
        public void SetEditable(bool editable)
        {
            this._editable = editable;
        }
    }
}
