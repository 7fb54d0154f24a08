/*
 * Holds GC method settings for time programs and parameter programs, each wrapping inner data
 * objects and passing most interface calls straight through to them. A stop-time value allows only
 * integers on a fixed step between a minimum and a maximum. A time-program line joins a time, a
 * command and an argument, all built from the same command range. A parameter program pairs an
 * element collection with a total-time item that reads from it. Each CreateChanged rebuilds an
 * object from the same construction settings and then applies the new value with Update.
 */
using System;
using System.Collections.Generic;

using System.Linq;


using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GC2Def.NCBM;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.Unit;

using Calvetix.GCDriver.GC2030Config;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Stop-time item whose allowed values are a list of named doubles; storage, defaults and
    /// lookups all go to the inner DoubleDataPossible.
    /// </summary>
    public class TimeProgramStopData : IIDData, IIDMetaData, IMetaDataUnit, IMetaDataMinMaxDouble, IMetaDataDecimalPlaces, IMetaDataIncrementDouble, IUpdatableMetaData, IMetaDataPossibleDouble, IMetaDataDisplayValue
    {
        private DoubleDataPossible _internalData;

        /// <summary>
        /// Kept so that CreateChanged can rebuild the same list and so that GetRangeInformation can
        /// format the range text.
        /// </summary>
        private int _minValue;
        private int _maxValue;
        private int _stepValue;
        
        public TimeProgramStopData(string id, string displayName, double defaultValue, string unit, bool available, bool isReadonly, int minValue, int maxValue, int stepValue, double value)
        {
            List<INamedDouble> list = new List<INamedDouble>();
            // Builds the choice list from minValue to maxValue in steps of stepValue, each
            // labelled with its integer text. For example, min 0, max 10 and step 5 give 0, 5 and
            // 10; max 11 would give the same list, because 15 passes the bound.
            for (int i = minValue; i <= maxValue; i += stepValue)
            {
                list.Add(new NamedDouble(Convert.ToDouble(i), i.ToString()));
            }

            _minValue = minValue;
            _stepValue = stepValue;
            _maxValue = maxValue;

            _internalData = new DoubleDataPossible(id, displayName, defaultValue, unit, available, isReadonly, list, value);
        }

        /// <summary>
        /// Without an explicit value, the item starts at its default value.
        /// </summary>
        public TimeProgramStopData(string id, string displayName, double defaultValue, string unit, bool available, bool isReadonly, int minValue, int maxValue, int stepValue) : 
            this(id, displayName, defaultValue, unit, available, isReadonly, minValue, maxValue, stepValue, defaultValue)
        {
        }

        // IIDDataValueの実装

        public IValueAbstruct GetValue()
        {
            return _internalData.GetValue();
        }

        public EUpdateResult Update(IValueAbstruct value)
        {
            return _internalData.Update(value);
        }

        /// <summary>
        /// Rebuilds from the stored default and range, so the new item starts at the default and
        /// then takes the given value through Update.
        /// </summary>
        public IIDData CreateChanged(IValueAbstruct value)
        {
            TimeProgramStopData ret = new TimeProgramStopData(GetID(), GetDisplayName(), _internalData.GetDefaultDoubleValue(), GetUnitString(), IsAvailable(), IsReadonly(), _minValue, _maxValue, _stepValue);
            ret.Update(value);
            return ret;
        }

        // IIDDataの実装

        public string GetID()
        {
            return _internalData.GetID();
        }


        public string GetDisplayName()
        {
            return _internalData.GetDisplayName();
        }

        public IValueAbstruct GetDefault()
        {
             return _internalData.GetDefault();
        }
        
        public Boolean IsAvailable()
        {
             return _internalData.IsAvailable();
        }

        public Boolean IsReadonly()
        {
             return _internalData.IsReadonly();
        }

        // IIDMetaDataの実装
        public IValidationResult Validate(IValueAbstruct value)
        {
            IValidationResult result = _internalData.Validate(value);

            // Any value that is not a double returns the inner result untouched, with its own
            // message.
            IValueDouble dVal = value as IValueDouble;
            if (dVal == null)
            {
                return result;
            }

            // Keeps the inner pass/fail result but swaps its message for one built from the range
            // text.
            return new ValidationResult(result.GetResult(), string.Format(MethodMessageResource.Error_InvalidValue, GetRangeInformation()));
        }

        public IValidationResult Validate()
        {
            IValidationResult result = _internalData.Validate();

            // Checks the current value and, like the overload above, replaces the message with the
            // range text.
            return new ValidationResult(result.GetResult(), string.Format(MethodMessageResource.Error_InvalidValue, GetRangeInformation()));
        }

        public string GetRangeInformation()
        {
            return string.Format(MethodResource.TimeProgramStopRange, _minValue, _maxValue, _stepValue);
        }
        #region IMetaDataUnitの実装
        public string GetUnitString()
        {
            return _internalData.GetUnitString();
        }
        #endregion

        #region IMetaDataDecimalPlacesの実装
        public int GetDecimalPlaces()
        {
            return _internalData.GetDecimalPlaces();
        }
        #endregion

        #region IMetaDataIncrementDouble 実装
        public IValueAbstruct CreateRounded(IValueAbstruct srcValue)
        {
            return _internalData.CreateRounded(srcValue);
        }

        public double GetIncrement()
        {
            return _internalData.GetIncrement();
        }
        #endregion

        #region IMetaDataAvailableIReadonlyの実装
        public void SetAvailable(bool available)
        {
            _internalData.SetAvailable(available);
        }

        public void SetReadonly(bool isReadonly)
        {
            _internalData.SetReadonly(isReadonly);
        }
        #endregion

        #region IMetaDataPossibleDouble interface 実装
        public INamedDouble[] GetNamedValues()
        {
            return _internalData.GetNamedValues();
        }

        public string GetDisplayValue(IValue value)
        {
            return _internalData.GetDisplayValue(value);
        }

        public IValue GetInternalValue(string displayValue)
        {
            return _internalData.GetInternalValue(displayValue);
        }
        #endregion

        #region IMetaDataMinMaxDouble 実装
        public double GetMax()
        {
            return _internalData.GetMax();
        }

        public double GetMin()
        {
            return _internalData.GetMin();
        }
        #endregion
    }

    /// <summary>
    /// One time-program line: a time in minutes, a command, and an argument whose meaning depends
    /// on that command.
    /// </summary>
    public class TimeProgramElement : StructDataBase<TimeProgramElement>, IMetaDataCollectionElementIgnoreInSet
    {
        /// <summary>
        /// Each child ID is the line ID followed by the property name, with no separator.
        /// </summary>
        private const string ELEMENT_ID_FORMAT = "{0}{1}";

        private GCModules _modules;
        private RelaysConfig _relayConfig;
        private GCCRG _crgConfig;
        /// <summary>
        /// Passed only to the range factory, so it can change which commands the range offers.
        /// </summary>
        private bool _isPrerun;

        public DoubleData Time { get; private set; }
        public TimeProgramCommand Command { get; private set; }
        public TimeProgramArg Arg { get; private set; }

        public TimeProgramElement(string id, GCModules modules, RelaysConfig relayConfig, GCCRG crgConfig, bool isPrerun)
            : base(id, MethodResource.TimeProgramLine, true, false)
        {
            _modules = modules;
            _relayConfig = relayConfig;
            _crgConfig = crgConfig;
            _isPrerun = isPrerun;

            Initialize();
        }

        private void Initialize()
        {
            // One range object is shared by Command and Arg, so both see the same command set.
            TimeProgramRangeFactory rangeFactory = new TimeProgramRangeFactory(_modules, _relayConfig, _isPrerun);
            TimeProgramRange range = rangeFactory.Create();
            List<INamedString> cmdList = range.GetAllRange();

            PropertyNameGetter nameGetter = new PropertyNameGetter();
            UnitStrings unitStrings = new UnitStrings();

            // Time is limited to 0 to 9999 min in 0.01 steps and defaults to 0.
            Time = new DoubleData(string.Format(ELEMENT_ID_FORMAT, GetID(), nameGetter.GetName<DoubleData>(() => Time)),
                MethodResource.TimeProgramTime,
                0.0, unitStrings.Get(UnitStrings.Eid.Unit_min),
                0.0, 9999.0, 0.01, true, false);

            // The default command is the first entry in the range, or an empty string when the
            // range has no entries.
            string defaultCmd = cmdList.FirstOrDefault() != null ? cmdList.First().GetValue() : string.Empty;
            Command = new TimeProgramCommand(string.Format(ELEMENT_ID_FORMAT, GetID(), nameGetter.GetName<TimeProgramCommand>(() => Command)),
                MethodResource.TimeProgramCommand,
                defaultCmd,
                range,
                true, false);

            // Must come after Command is built, because Arg takes the command's ID.
            Arg = new TimeProgramArg(string.Format(ELEMENT_ID_FORMAT, GetID(), nameGetter.GetName<TimeProgramArg>(() => Arg)),
                MethodResource.TimeProgramArgument,
                true, range, 
                Command.GetID(), _modules, _crgConfig);
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Passes on the same modules, relay, CRG and prerun settings, so the copy offers the
            // same command range.
            return CreateChangedWithParams(value, GetID(), _modules, _relayConfig, _crgConfig, _isPrerun);
        }

        public WSTimeProgramData.OneLineData CreateNCBMData()
        {
            // The command turns the line's time and argument values into one NCBM line.
            return Command.CreateNCBMData(Time.GetDoubleValue(), Arg.GetDoubleValue());
        }

        public List<IValueAbstruct> ConvertToValueSetFormat(List<IValueAbstruct> rawValue)
        {
            //いったんListに直接保存
            List<TimeProgramElement> tmpConvertedList = new List<TimeProgramElement>();
            foreach (IValueAbstruct val in rawValue)
            {
                // Each raw value is loaded into a new line built with the same settings. Lines
                // whose command still equals the default command are dropped, so unused rows are
                // not written.
                TimeProgramElement element = new TimeProgramElement(GetID(), _modules, _relayConfig, _crgConfig, _isPrerun);
                element.Update(val);

                //CMDがdefaultの場合は取り除く
                if (element.Command.GetStringValue() != Command.GetDefaultStringValue())
                {
                    tmpConvertedList.Add(element);
                }
            }

            //Timeでソート
            List<IValueAbstruct> ret = new List<IValueAbstruct>();
            // OrderBy is a stable sort, so lines with equal times keep their input order. For
            // example, times 5, 1 and 5 become 1, 5, 5, and the two lines at 5 keep their original
            // order.
            foreach (TimeProgramElement element in tmpConvertedList.OrderBy(one=>one.Time.GetDoubleValue()))
            {
                ret.Add(element.GetValue());
            }
            return ret;
        }
    }

    /// <summary>
    /// On/off program whose element collection and total time both use the value, rate and
    /// hold-time IDs given by the default element type.
    /// </summary>
    public class ParameterProgram<T> : OnOffStructDataBase<ParameterProgram<T>>, IGCZProgramTotalTime where T : class ,IParameterPGMDefaultElement
    {
        public GCProgramData<T> Elements { get; private set; }
        public TotalProgramTime TotalTime { get; private set; }
        
        private T _defaultElement;
        /// <summary>
        /// Passed to the element collection as its starting value.
        /// </summary>
        private IIDData _initialValue;
        private InjCarrierGasControlMode _flowCtrlMode;
        /// <summary>
        /// Forwarded together with the flow-control mode to TotalProgramTime only.
        /// </summary>
        private CARCtrlMode _enableValue;

        public IIDDataCollection GetPGMElements()
        {
            return Elements;
        }

        public IIDData GetTotalTime()
        {
            return TotalTime;
        }

        public ParameterProgram(string id, string displayName, bool available, T defaultElement, IOnOffCondition condition, IIDData initialValue, InjCarrierGasControlMode flowCtrlMode, CARCtrlMode enableValue)
            : base(id, displayName, available, false, condition)
        {
            _defaultElement = defaultElement;
            _initialValue = initialValue;
            _flowCtrlMode = flowCtrlMode;
            _enableValue = enableValue;

            Initialize();
        }

        /// <summary>
        /// Without flow control arguments the mode is null and the enable value is the enum default.
        /// </summary>
        public ParameterProgram(string id, string displayName, bool available, T defaultElement, IOnOffCondition condition, IIDData initialValue)
            : this(id, displayName, available, defaultElement, condition, initialValue, null, default(CARCtrlMode))
        {
        }

        /// <summary>
        /// Uses an AlwaysOnCondition and no flow-control settings.
        /// </summary>
        public ParameterProgram(string id, string displayName, bool available, T defaultElement, IIDData initialValue)
            : this(id, displayName, available, defaultElement, new AlwaysOnCondition(), initialValue, null, default(CARCtrlMode))
        {
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Hands the new program an initial value made by _initialValue.CreateChanged from its
            // current value, not the field itself. It then applies the new value through Update.
            ParameterProgram<T> ret = new ParameterProgram<T>(GetID(), GetDisplayName(), IsAvailable(), _defaultElement, GetCondition(), _initialValue.CreateChanged(_initialValue.GetValue()), _flowCtrlMode, _enableValue);
            ret.Update(value);
            return ret;
        }

        private void Initialize()
        {
            EntryIDCreator entryIDCreator = new EntryIDCreator(GetID());
            UnitStrings unitStrings = new UnitStrings();

            // The validator is given the value and rate IDs of the default element.
            ProgramValidator validator = new ProgramValidator(_defaultElement.GetValueID(), _defaultElement.GetRateID());
            Elements = new GCProgramData<T>(entryIDCreator.Create<GCProgramData<T>>(() => Elements),
                MethodResource.ProgramElements,
                _defaultElement, GetCondition(),
                true, false, validator, _initialValue);

            // Must follow the Elements assignment, because the total time is computed from that
            // collection. It uses the same condition as the program.
            TotalTime = new TotalProgramTime(entryIDCreator.Create<TotalProgramTime>(()=>TotalTime), 
                MethodResource.ProgramTotalTime,
                true, Elements,
                _defaultElement.GetHoldTimeID(), _defaultElement.GetValueID(), _defaultElement.GetRateID(), GetCondition(), _flowCtrlMode, _enableValue);
        }

        public EUpdateResult UpdateByOtherID(IValueAbstruct value)
        {
            //先にComponentにアクセスしてから新規作製するか取り出すか選ぶ必要がある
            IValueStruct valStruct = value as IValueStruct;
            // Only a structured value can hold the element collection, so any other value is
            // rejected as InvalidType.
            if (valStruct == null)
            {
                return EUpdateResult.InvalidType;
            }

            // The first collection found inside the struct is used; its other members are ignored.
            // A struct with no collection also gives InvalidType.
            IValueCollection valCol = valStruct.OfType<IValueCollection>().FirstOrDefault();
            if (valCol == null)
            {
                return EUpdateResult.InvalidType;
            }

            // The element collection itself handles the matching by other ID and returns the
            // result.
            return Elements.UpdateByOtherID(valCol);
        }
    }
}
