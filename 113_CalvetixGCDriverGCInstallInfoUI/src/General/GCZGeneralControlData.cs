/*
 * Exposes the general section of a GC install-info record as a bindable view model. Setters write
 * straight into the shared GCZGeneralData or GCZInstallInfoData, run a validator for the text
 * fields, and then raise PropertyChanged. Validators record a message per property in an error
 * dictionary, which HasError and GetErrorMessage read back, and each validator raises a HasError
 * change. Max pressure keeps the typed text apart from the stored number, so rejected input stays
 * on screen while the record keeps its last valid value. Choice lists for HPC, max pressure and GC
 * type are built once per process and handed out as copies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI.General
{
    internal class GCZGeneralControlData : IGCInstallInfoControlData, INotifyPropertyChanged
    {
        /// <summary>
        /// Whole install record; GCType is read and written here rather than in the general
        /// section.
        /// </summary>
        private GCZInstallInfoData _installInfo;
        /// <summary>
        /// Taken from the install record once at construction; every general setter writes through
        /// to this object.
        /// </summary>
        private GCZGeneralData _generalData;

        #region PropertyChanged event

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion //PropertyChanged event

        /// <summary>
        /// Keyed by property name; an empty value means that property last passed validation, and a
        /// missing key means it was never validated.
        /// </summary>
        private Dictionary<string, string> _dictErrorMessage =
            new Dictionary<string, string>();

        /// <summary>
        /// Starts editable; only SetEditable changes it, and no change notification is raised when
        /// it does.
        /// </summary>
        private bool _editable = true;

        /// <summary>
        /// Raw max-pressure text last entered, which may fail validation and then differ from
        /// _generalData.MaxPressure.
        /// </summary>
        private string _maxPressureInputValue = string.Empty;

        private static List<ChoiceItemData<Calvetix.TalleDex.GC2Def.HPC>> _hpcChoiceList =
            new List<ChoiceItemData<Calvetix.TalleDex.GC2Def.HPC>>();

        private static List<ChoiceItemData<float>> _maxPressureChoiceList =
            new List<ChoiceItemData<float>>();

        /// <summary>
        /// Static field initializers, including _gcTypeChoiceList declared further down, run before
        /// this body, so the lists exist when items are added.
        /// </summary>
        static GCZGeneralControlData()
        {
            //Initialize choice item list.

            foreach (Calvetix.TalleDex.GC2Def.HPC hpc in
                Enum.GetValues(typeof(Calvetix.TalleDex.GC2Def.HPC)))
            {
                // One entry per HPC value, in Enum.GetValues order, labelled by NameProvider.
                _hpcChoiceList.Add(
                    new ChoiceItemData<Calvetix.TalleDex.GC2Def.HPC>(
                        hpc, NameProvider.GetDisplayString(hpc)));
            }

            // Both preset pressures lie inside the 970 to 2000 range that ValidateMaxPressre
            // accepts.
            float[] pressureValues = new float[] { 970, 1035 };
            foreach (float pres in pressureValues)
            {
                // F0 formats with no decimals, so 970f is shown as "970".
                _maxPressureChoiceList.Add(new ChoiceItemData<float>(pres, pres.ToString("F0")));
            }

            _gcTypeChoiceList.Add(new ChoiceItemData<Unit_ID>(Unit_ID.GCZ, "GC-2030"));
            _gcTypeChoiceList.Add(new ChoiceItemData<Unit_ID>(Unit_ID.CAGC2030, "CAGC-2030"));
        }

        /// <summary>
        /// No validation runs here, so error messages stay empty until a setter is used.
        /// </summary>
        public GCZGeneralControlData(GCZInstallInfoData installInfo)
        {
            _installInfo = installInfo;
            _generalData = _installInfo.GeneralData;

            // Seeds the input text from the stored value; for example, a stored 1035 becomes
            // "1035".
            _maxPressureInputValue = _generalData.MaxPressure.ToString("F0");
        }

        #region プロパティ

        public string GCROMVersion
        {
            get
            {
                return _generalData.GCROMVersion;
            }
            set
            {
                _generalData.GCROMVersion = value;
                // The value is stored before validation, so an invalid ROM version still reaches
                // the record and only an error message marks it.
                ValidateROMVersion(
                    _generalData.GCROMVersion,
                    "GCROMVersion");
                NotifyPropertyChanged("GCROMVersion");
            }
        }

        public string GCSerialNo
        {
            get
            {
                return _generalData.GCSerialNo;
            }
            set
            {
                _generalData.GCSerialNo = value;
                // Like the ROM versions, the serial number is stored even when it fails the length
                // check.
                ValidateSerialNo(_generalData.GCSerialNo, "GCSerialNo");
                NotifyPropertyChanged("GCSerialNo");
            }
        }

        public string AOC1ROMVersion
        {
            get
            {
                return _generalData.AOC1ROMVersion;
            }
            set
            {
                _generalData.AOC1ROMVersion = value;
                ValidateROMVersion(
                    _generalData.AOC1ROMVersion,
                    "AOC1ROMVersion");
                NotifyPropertyChanged("AOC1ROMVersion");
            }
        }

        public string AOC2ROMVersion
        {
            get
            {
                return _generalData.AOC2ROMVersion;
            }
            set
            {
                _generalData.AOC2ROMVersion = value;
                ValidateROMVersion(
                    _generalData.AOC2ROMVersion,
                    "AOC2ROMVersion");
                NotifyPropertyChanged("AOC2ROMVersion");
            }
        }

        public string SamplerROMVersion
        {
            get
            {
                return _generalData.SamplerROMVersion;
            }
            set
            {
                _generalData.SamplerROMVersion = value;
                ValidateROMVersion(
                    _generalData.SamplerROMVersion,
                    "SamplerROMVersion");
                NotifyPropertyChanged("SamplerROMVersion");
            }
        }

        public bool CRGColumnOven
        {
            get
            {
                return _generalData.CRGColumnOven;
            }
            set
            {
                _generalData.CRGColumnOven = value;
                NotifyPropertyChanged("CRGColumnOven");
            }
        }

        public bool CRGINJ2
        {
            get
            {
                return _generalData.CRGINJ2;
            }
            set
            {
                _generalData.CRGINJ2 = value;
                NotifyPropertyChanged("CRGINJ2");
            }
        }

        public Calvetix.TalleDex.GC2Def.HPC He1
        {
            get
            {
                return _generalData.He1;
            }
            set
            {
                // Compared before assigning so that re-selecting the same HPC raises no event.
                bool propertyChanged = (_generalData.He1 != value);
                _generalData.He1 = value;
                if (propertyChanged)
                {
                    NotifyPropertyChanged("He1");
                }
            }
        }

        public Calvetix.TalleDex.GC2Def.HPC He2
        {
            get
            {
                return _generalData.He2;
            }
            set
            {
                bool propertyChanged = (_generalData.He2 != value);
                _generalData.He2 = value;
                if (propertyChanged)
                {
                    NotifyPropertyChanged("He2");
                }
            }
        }

        public int Relays
        {
            get
            {
                return (int)_generalData.Relays;
            }
            set
            {
                // Enum.ToObject converts any integer, so values that match no named PRGInst member
                // are stored as well.
                _generalData.Relays = (Calvetix.TalleDex.GC2Def.PRGInst)Enum.ToObject(typeof(PRGInst), value);
                NotifyPropertyChanged("Relays");
            }
        }

        public Calvetix.TalleDex.GC2Def.ECDMaxTempSetting ECDMaxTemp
        {
            get
            {
                return _generalData.ECDMaxTemp;
            }
            set
            {
                _generalData.ECDMaxTemp = value;
                // An empty property name signals that all properties changed, so every binding on
                // this object refreshes.
                NotifyPropertyChanged(string.Empty);
            }
        }

        public string MaxPressure
        {
            get
            {
                return _maxPressureInputValue;
            }
            set
            {
                // Kept first so the text box shows exactly what was typed, even when it is
                // rejected below.
                _maxPressureInputValue = value;

                try
                {
                    // ValidateMaxPressre throws on invalid text, which skips the assignment and
                    // the MaxPressure notification and leaves the record unchanged.
                    _generalData.MaxPressure = ValidateMaxPressre(value, "MaxPressure");
                    // After validation succeeded, notify property changed.
                    NotifyPropertyChanged("MaxPressure");
                }
                catch (Exception) { } /* invalid data is given: this data is not used. */
            }
        }

        public bool HasError
        {
            get
            {
                // True as soon as any property holds a non-empty message; validators reset their
                // own entry to empty before checking.
                foreach (KeyValuePair<string, string> pair in _dictErrorMessage)
                {
                    if (!string.IsNullOrEmpty(pair.Value))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public Unit_ID GCType
        {
            get
            {
                return _installInfo.GCType;
            }
            set
            {
                _installInfo.GCType = value;
                NotifyPropertyChanged("GCType");
            }
        }

        public bool IsMultiColumnGC
        {
            get
            {
                // Only the CAGC2030 unit counts as multi-column; GCZ and any other value return
                // false.
                return (_installInfo.GCType == Unit_ID.CAGC2030);
            }
        }

        #endregion //プロパティ

        public string GetErrorMessage(string propertyName)
        {
            // Returns an empty string for properties that were never validated, the same as for
            // ones that passed.
            if (_dictErrorMessage.ContainsKey(propertyName))
            {
                return _dictErrorMessage[propertyName];
            }

            return string.Empty;
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            // The check skips raising when no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this,
                    new PropertyChangedEventArgs(propertyName));
            }
        }

        private void ValidateROMVersion(String romVer, string propertyName)
        {
            // Cleared first so that a now-valid value removes an earlier error.
            _dictErrorMessage[propertyName] = string.Empty;

            // An empty or null version counts as valid and leaves no message.
            if (string.IsNullOrEmpty(romVer))
            {
                NotifyPropertyChanged("HasError");
                return; // do not validate
            }

            bool fail = false;
            bool lengthOver = false;
            const int romVerMaxLength = 31;
            string errorMessage = string.Empty;
            // Length above 31 is noted here but still checked for format; the length message takes
            // priority below.
            if (romVer.Length > romVerMaxLength)
            {
                lengthOver = true;
            }

            var formatInfo = System.Globalization.NumberFormatInfo.InvariantInfo;
            string[] numberStrings = romVer.Split('.');
            // Needs exactly one dot with integer text on both sides: "1.2345" passes, while
            // "1.2.3" yields three parts and "1." leaves an empty part that fails int.TryParse.
            if (numberStrings.Length != 2)
            {
                fail = true;
            }
            else
            {
                int resultNumber;
                foreach (string s in numberStrings)
                {
                    resultNumber = 0;
                    if (!int.TryParse(s, out resultNumber))
                    {
                        fail = true; break;
                    }
                }
            }

            // A 40-character string gets the length message even if its format is also wrong.
            if (lengthOver)
            {
                errorMessage = string.Format(
                    "Invalid ROM version (length > {0})",
                    romVerMaxLength);
                _dictErrorMessage[propertyName] = errorMessage;
            }
            else if (fail)
            {
                errorMessage = "Invalid ROM version (X.XXXX)";
                _dictErrorMessage[propertyName] = errorMessage;
            }

            NotifyPropertyChanged("HasError");
        }

        private void ValidateSerialNo(String serialNo, string propertyName)
        {
            _dictErrorMessage[propertyName] = string.Empty;

            // As with ROM versions, an empty serial number clears the error and counts as valid.
            if (string.IsNullOrEmpty(serialNo))
            {
                NotifyPropertyChanged("HasError");
                return; // do not validate
            }

            bool lengthOver = false;
            string errorMessage = string.Empty;
            // Only the length is checked; for example, 16 characters fail and 15 pass, whatever
            // the characters are.
            if (serialNo.Length > 15)
            {
                lengthOver = true;
            }

            if (lengthOver)
            {
                errorMessage = "Invalid Serial number (max 15 characters)";
                _dictErrorMessage[propertyName] = errorMessage;
            }

            NotifyPropertyChanged("HasError");
        }


        private float ValidateMaxPressre(String s, String propertyName)
        {
            _dictErrorMessage[propertyName] = string.Empty;

            bool pass = false;
            float resultFloat = 0;
            // Unparseable text leaves pass false and falls through to the same range error.
            if (float.TryParse(s, out resultFloat))
            {
                const float MIN = 970f;
                const float MAX = 2000f;

                // min <= value <= max
                if ((MIN <= resultFloat) && (resultFloat <= MAX))
                {
                    pass = true;
                }
            }

            if (!pass)
            {
                string errorMessage = "Invalid value (970 - 2000)";
                _dictErrorMessage[propertyName] = errorMessage;
            }

            // Raised before returning or throwing, so HasError bindings update in both cases.
            NotifyPropertyChanged("HasError");

            if (pass)
            {
                return resultFloat;
            }

            // Caught and ignored by the MaxPressure setter; the message stored above is what
            // reports the failure.
            throw new ArgumentOutOfRangeException();
        }

        #region IGCInstallInfoControlData 実装

        /// <summary>
        /// Setters write straight into the record, so there is nothing to copy back here.
        /// </summary>
        public void UpdateControlData()
        {
            // Nothing to do
        }

        public bool Editable
        {
            get
            {
                return _editable;
            }
        }

        /// <summary>
        /// Always the inverse of Editable, for bindings that need the negated flag.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return (!_editable);
            }
        }

        public void SetEditable(bool editable)
        {
            _editable = editable;
        }

        #endregion IGCInstallInfoControlData 実装

        public List<ChoiceItemData<Calvetix.TalleDex.GC2Def.HPC>> GetHPCChoiceList()
        {
            // Returns a new list on each call, so callers can add or remove items without touching
            // the shared static list; the items themselves are shared.
            List<ChoiceItemData<Calvetix.TalleDex.GC2Def.HPC>> result =
                new List<ChoiceItemData<HPC>>(_hpcChoiceList);
            return result;
        }

        public List<ChoiceItemData<float>> GetMaxPressureChoiceList()
        {
            List<ChoiceItemData<float>> result =
                new List<ChoiceItemData<float>>(_maxPressureChoiceList);
            return result;
        }

        /// <summary>
        /// Filled by the static constructor with the GCZ and CAGC2030 entries, in that order.
        /// </summary>
        private static List<ChoiceItemData<Unit_ID>> _gcTypeChoiceList =
            new List<ChoiceItemData<Unit_ID>>();

        public List<ChoiceItemData<Unit_ID>> GetGCTypeChoiceList()
        {
            List<ChoiceItemData<Unit_ID>> result =
                new List<ChoiceItemData<Unit_ID>>(_gcTypeChoiceList);
            return result;
        }
    }
}
