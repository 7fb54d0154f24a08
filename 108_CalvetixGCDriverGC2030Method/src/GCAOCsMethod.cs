/*
 * Holds the autosampler method for Line1 and Line2 plus shared overlap settings, built from the
 * autosampler module configuration. Initialize picks the available module configs for each line
 * (either may be null), then creates both AOCMethod members and the overlap settings. The overlap
 * settings are usable only if at least one line has a module. SendBy pushes each available AOC
 * method to its instrument controller and then writes the available overlap fields; UpdateBy reads
 * the same items back in the same order. CreateChanged rebuilds an instance from the same
 * configuration data.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GC2030Method
{
    public class GCAOCsMethod : StructDataBase<GCAOCsMethod>
    {
        public static readonly string DATA_ID = "AOCsMethod";

        /// <summary>
        /// Kept so CreateChanged can rebuild an instance from the same configuration.
        /// </summary>
        private GCAutoSamplerModules _aocConfigData = null;

        public AOCMethod AOC1Method { get; private set; } = null;
        public AOCMethod AOC2Method { get; private set; } = null;

        public AOCOverlapSettings Overlap { get; private set; } = null;


        public GCAOCsMethod(GCAutoSamplerModules aocConfigData) 
            : base(DATA_ID, MethodResource.AocsMethod, true, false)
        {
            _aocConfigData = aocConfigData;
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, _aocConfigData);
        }

        public void Initialize()
        {
            PropertyNameGetter nameGetter = new PropertyNameGetter();

            // Only modules reporting themselves available are considered; if several available
            // modules share a line number, FirstOrDefault takes the first.
            List<AutoSamplerModuleConfig> availableAocConfigs = _aocConfigData.OfType<AutoSamplerModuleConfig>()
                .ToList().FindAll((AutoSamplerModuleConfig one) => { return one.IsAvailableModule(); });
            AutoSamplerModuleConfig config1 = availableAocConfigs.FirstOrDefault((AutoSamplerModuleConfig one) => { return one.GetLineNo() == ELineNo.Line1; });
            AutoSamplerModuleConfig config2 = availableAocConfigs.FirstOrDefault((AutoSamplerModuleConfig one) => { return one.GetLineNo() == ELineNo.Line2; });

            // The member ID comes from the property name through the expression, and the display
            // name numbers the AOC 1 or 2; a null config is passed on as is.
            AOC1Method = new AOCMethod(
                nameGetter.GetName<AOCMethod>(() => AOC1Method),
                string.Format(MethodResource.AOCMethod_Format, 1),
                config1);
            AOC2Method = new AOCMethod(
                nameGetter.GetName<AOCMethod>(() => AOC2Method),
                string.Format(MethodResource.AOCMethod_Format, 2),
                config2);

            // For example, Line1 present and Line2 missing gives true; only when neither line has
            // an available module is overlap unusable.
            bool usableOverlap = config1 != null || config2 != null;
            Overlap = new AOCOverlapSettings(
                nameGetter.GetName<AOCOverlapSettings>(()=>Overlap),
                usableOverlap);
        }

        public AOCMethod GetLineMethod(ELineNo lineNo)
        {
            // Returns null when no AOC member matches the line.
            return GetMembers<AOCMethod>().FirstOrDefault((AOCMethod one) => { return one.GetLineNo() == lineNo; });
        }

        internal void SendBy(CBMObjZ gczCtrl)
        {
            // Unavailable methods are skipped, and a null controller for an AOC number silently
            // skips that method instead of failing.
            foreach (AOCMethod one in this.OfType<AOCMethod>())
            {
                if (!one.IsAvailable())
                {
                    continue;
                }
                IGCZInstrumentAOC20 aocCtrl = gczCtrl.GetIGCAOC20(one.GetAOCNo());
                if (aocCtrl != null)
                {
                    one.SendBy(aocCtrl);
                }
            }
            // Each overlap field is sent only if available; the On value becomes true and any
            // other value false.
            if (Overlap.Activate.IsAvailable())
            {
                bool enableOverlap = Overlap.Activate.GetEnumValue() == AOC_ActivateOverlap.On;
                gczCtrl.SetEnableAOCOverlap(enableOverlap);
            }
            if (Overlap.OverlapType.IsAvailable())
            {
                gczCtrl.SetAOCOverlapType(Overlap.OverlapType.GetEnumValue());
            }
            if (Overlap.Time.IsAvailable())
            {
                // The double held in the method is narrowed to float for the controller.
                DoubleFloatConverter converter = new DoubleFloatConverter();
                float dispTime = converter.ToFloat(Overlap.Time.GetDoubleValue());
                gczCtrl.SetAOCOverlapTime(dispTime);
            }
        }

        internal void UpdateBy(CBMObjZ gczCtrl)
        {
            foreach (AOCMethod one in this.OfType<AOCMethod>())
            {
                if (!one.IsAvailable())
                {
                    continue;
                }
                IGCZInstrumentAOC20 aocCtrl = gczCtrl.GetIGCAOC20(one.GetAOCNo());
                if (aocCtrl != null)
                {
                    one.UpdateBy(aocCtrl);
                }
            }
            if (Overlap.Activate.IsAvailable())
            {
                // The controller's boolean is mapped back to On or Off, mirroring SendBy.
                AOC_ActivateOverlap enableOverlap = gczCtrl.GetEnableAOCOverlap() ? AOC_ActivateOverlap.On : AOC_ActivateOverlap.Off;
                Overlap.Activate.UpdateByEnum(enableOverlap);
            }
            if (Overlap.OverlapType.IsAvailable())
            {
                AOCOverlapType overlapType = gczCtrl.GetAOCOverlapType();
                Overlap.OverlapType.UpdateByEnum(overlapType);
            }
            if (Overlap.Time.IsAvailable())
            {
                float time = gczCtrl.GetAOCOverlapTime();
                // The float from the controller is widened to double for storage.
                DoubleFloatConverter converter = new DoubleFloatConverter();
                double dispTime = converter.ToDouble(time);
                Overlap.Time.UpdateByDoubleValue(dispTime);
            }
        }
    }
}
