/*
 * Represents one injector's backflush on/off setting as a single On flag that shares the parent's
 * availability and on/off condition.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

using System.Linq.Expressions;

namespace Calvetix.GCDriver.GC2030Method
{
    public class InjBackflushSettings : OnOffStructDataBase<InjBackflushSettings>
    {
		/// <summary>
		/// For example, an injector ID of INJ1 gives the data ID INJ1_BackFlush.
		/// </summary>
		public static readonly string DATA_ID_FORMAT = "{0}_BackFlush";

        public OnOffBoolData On { get; private set; } = null;

		private string _injID = string.Empty;

        GCPressureUnitMax _gcUnit = null;

        /// <summary>
        /// Copies only the On value from the other instance; IDs, availability and condition stay
        /// unchanged.
        /// </summary>
        internal void UpdateByOtherID(InjBackflushSettings injBackflushSettings)
        {
            On.UpdateByBoolValue(injBackflushSettings.On.GetBoolValue());
        }

        public InjBackflushSettings(string injID, bool available
            , IOnOffCondition condition, GCPressureUnitMax gcUnit)
            : base(string.Format(DATA_ID_FORMAT, injID), MethodResource.InjBackflushModeSettings, available, false, condition)
        {
            _injID = injID;
            _gcUnit = gcUnit;
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Passes the same constructor arguments, including current availability and condition,
            // so the changed copy is rebuilt with identical configuration.
            return CreateChangedWithParams(value
                , _injID, IsAvailable(), GetCondition(), _gcUnit);
        }

        private void Initialize()
        {
            // The child ID is derived from this object's ID, which the base constructor has
            // already set before Initialize runs.
            EntryIDCreator creator = new EntryIDCreator(GetID());
            On = new OnOffBoolData(
                creator.Create<OnOffBoolData>(() => On),
                MethodResource.InjBackflushMode,
                false,
                IsAvailable(), 
                false,
                GetCondition());

        }
    }
}
