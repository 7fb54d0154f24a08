/*
 * Groups the method settings for the two injectors, one per line, each built from that line's
 * injector configuration, the shared GCCRG and pressure-unit configuration, and the line's column
 * type ID. The config data and both column type IDs stay in fields because CreateChanged passes
 * them on again to rebuild the group. InitializeBy, SendBy and UpdateBy all walk the injector
 * members and skip any that are unavailable. SendBy and UpdateBy also skip any injector for which
 * the controller returns no injection object.
 */
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

namespace Calvetix.GCDriver.GC2030Method
{
    public class GCInjsMethod : StructDataBase<GCInjsMethod>
    {

        public static readonly string DATA_ID = "InjsMethod";

        private GCZConfigData _configData;

        private string _line1ColumnTypeID = string.Empty;
        private string _line2ColumnTypeID = string.Empty;

        public InjMethod Inj1Method { get; private set; }

        public InjMethod Inj2Method { get; private set; }

        public GCInjsMethod(
            GCZConfigData configData,
            string line1ColumnTypeID,
            string line2ColumnTypeID
            )
            : base(DATA_ID, MethodResource.InjsMethod, true, false)
        {
            _configData = configData;
            _line1ColumnTypeID = line1ColumnTypeID;
            _line2ColumnTypeID = line2ColumnTypeID;
            Initialize();
        }
        private void Initialize()
        {
            PropertyNameGetter name = new PropertyNameGetter();

            // Injector configs are looked up by line number, so Inj1Method always belongs to Line1
            // and Inj2Method to Line2.
            var inj1Config = _configData.Modules.GCInjs.GetInjConfig(GC2030Definitions.ELineNo.Line1);
            var inj2Config = _configData.Modules.GCInjs.GetInjConfig(GC2030Definitions.ELineNo.Line2);

            Inj1Method = new InjMethod(
                name.GetName<InjMethod>(() => Inj1Method),
                string.Format(MethodResource.InjMethod_Format, 1),
                inj1Config,
                _configData.GCConfig.GCCRG,
                _configData.GCGeneral.PressUnitMax,
                _line1ColumnTypeID);

            Inj2Method = new InjMethod(
                name.GetName<InjMethod>(() => Inj2Method),
                string.Format(MethodResource.InjMethod_Format, 2),
                inj2Config,
                _configData.GCConfig.GCCRG,
                _configData.GCGeneral.PressUnitMax,
                _line2ColumnTypeID);
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            var data = CreateChangedWithParams(
                value,
                _configData,
                _line1ColumnTypeID,
                _line2ColumnTypeID);

            return data;
        }

        public void InitializeBy(IValueProvider valueProvider)
        {
            // The injector is found among the members by line number instead of through the
            // Inj1Method property. If no member matches, FirstOrDefault gives null and nothing is
            // initialized for that line.
            var inj1 = GetMembers<InjMethod>().FirstOrDefault(one => one.GetLineNo() == GC2030Definitions.ELineNo.Line1);
            if (inj1 != null && inj1.IsAvailable())
            {
                inj1.InitializeBy(valueProvider);
            }

            var inj2 = GetMembers<InjMethod>().FirstOrDefault(one => one.GetLineNo() == GC2030Definitions.ELineNo.Line2);
            if (inj2 != null && inj2.IsAvailable())
            {
                inj2.InitializeBy(valueProvider);
            }
        }

        /// <summary>
        /// Looks up the controller's injection object for each available injector by its injector
        /// number and hands it to that injector's SendBy. A null result leaves that injector out
        /// without any error.
        /// </summary>
        internal void SendBy(CBMObjZ gczCtrl)
        {
            foreach (var one in this.OfType<InjMethod>())
            {
                if (one.IsAvailable() == false)
                {
                    continue;
                }

                var gcInjCtrl = gczCtrl.GetIGCInjection(one.GetInjNo());
                if (gcInjCtrl != null)
                {
                    one.SendBy(gcInjCtrl);
                }
            }
        }



        /// <summary>
        /// Uses the same filtering as SendBy: unavailable injectors and injector numbers with no
        /// injection object are skipped, and the rest call UpdateBy with the controller object.
        /// </summary>
        internal void UpdateBy(CBMObjZ gczCtrl)
        {
            foreach (var one in this.OfType<InjMethod>())
            {
                if (one.IsAvailable() == false)
                {
                    continue;
                }

                var ctrl = gczCtrl.GetIGCInjection(one.GetInjNo());
                if (ctrl != null)
                {
                    one.UpdateBy(ctrl);
                }
            }
        }
    }
}
