using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Column settings of lines 1 and 2, main (L) and sub (R) column each. A column is available
    /// when its line's injector is in use and the injector allows that side.
    /// </summary>
    public class GCColumnsMethod : StructDataBase<GCColumnsMethod>
    {
        public static readonly string DATA_ID = "ColumnsMethod";

        private GCModules _modules;

        public ColumnMethod Column1 { get; private set; }
        public ColumnMethod Column1R { get; private set; }
        public ColumnMethod Column2 { get; private set; }
        public ColumnMethod Column2R { get; private set; }

        public GCColumnsMethod(GCModules modules)
            : base(DATA_ID, MethodResource.Column, true, false)
        {
            _modules = modules;
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, _modules);
        }

        private void Initialize()
        {
            // The property name from each lambda becomes the column's ID.
            PropertyNameGetter name = new PropertyNameGetter();

            var inj1Config = _modules.GCInjs.GetInjConfig(ELineNo.Line1);
            var inj2Config = _modules.GCInjs.GetInjConfig(ELineNo.Line2);

            Column1 = Create(name.GetName<ColumnMethod>(() => Column1), MethodResource.Column_main_Line1,
                MethodResource.Column_main_Report, ELineNo.Line1, inj1Config, false);
            Column1R = Create(name.GetName<ColumnMethod>(() => Column1R), MethodResource.Column_sub_line1,
                MethodResource.Column_sub_Report, ELineNo.Line1, inj1Config, true);
            Column2 = Create(name.GetName<ColumnMethod>(() => Column2), MethodResource.Column_main_Line2,
                MethodResource.Column_main_Report, ELineNo.Line2, inj2Config, false);
            Column2R = Create(name.GetName<ColumnMethod>(() => Column2R), MethodResource.Column_sub_line2,
                MethodResource.Column_sub_Report, ELineNo.Line2, inj2Config, true);
        }

        private ColumnMethod Create(string id, string displayName, string reportShortName, ELineNo lineNo,
            InjModuleConfig injConfig, bool isSub)
        {
            // Example: an injector in use whose EnableRColumn is false makes the main column
            // available and the sub column not. A missing injector config makes both unavailable.
            bool available = injConfig != null && injConfig.IsUsing()
                && (isSub ? injConfig.EnableRColumn() : injConfig.EnableLColumn());
            // Without an injector config the flow unit falls back to None.
            FlowUnitType flowUnitType = injConfig != null ? injConfig.InjFlowCtrl.FlowType.GetEnumValue() : FlowUnitType.None;
            return new ColumnMethod(id, displayName, reportShortName, available, lineNo, flowUnitType);
        }

        /// <summary>
        /// Compares references with the properties set in Initialize. Any other column counts as
        /// main.
        /// </summary>
        private bool IsSub(ColumnMethod column)
        {
            return column == Column1R || column == Column2R;
        }

        internal void SendBy(CBMObjZ gczCtrl, ColumnMethodDLArgs columnArgs)
        {
            // Each column goes to the injection port of its line: main to the L side, sub to R.
            foreach (var one in this.OfType<ColumnMethod>().Where(column => column.IsAvailable()))
            {
                // The line's injector config supplies the port number used to look up that port's
                // controller.
                var injConfig = _modules.GCInjs.GetInjConfig(one.GetLineNo());
                var injCtrl = gczCtrl.GetIGCInjection(injConfig.InjPortNo.GetEnumValue());
                // A port with no controller skips only this column; the remaining columns are
                // still sent.
                if (injCtrl == null)
                {
                    continue;
                }

                var data = one.CreateDataForDownload(columnArgs);
                if (IsSub(one))
                {
                    injCtrl.SetColumnParameterSubOrR(data.ColumnType, data.Length, data.Diameter, data.FilmThickness, data.MaxTemp, data.AdjDiffLength);
                }
                else
                {
                    injCtrl.SetColumnParameterMainOrL(data.ColumnType, data.Length, data.Diameter, data.FilmThickness, data.MaxTemp, data.AdjDiffLength);
                }
            }
        }

        internal void UpdateBy(CBMObjZ gczCtrl)
        {
            foreach (var one in this.OfType<ColumnMethod>().Where(column => column.IsAvailable()))
            {
                var injConfig = _modules.GCInjs.GetInjConfig(one.GetLineNo());
                var injCtrl = gczCtrl.GetIGCInjection(injConfig.InjPortNo.GetEnumValue());
                if (injCtrl == null)
                {
                    continue;
                }

                ColumnType columnType;
                // These are filled by whichever getter runs below.
                float length, diameter, filmThickness, maxTemp, adjDiffLength;
                if (IsSub(one))
                {
                    injCtrl.GetColumnParameterSubOrR(out columnType, out length, out diameter, out filmThickness, out maxTemp, out adjDiffLength);
                }
                else
                {
                    injCtrl.GetColumnParameterMainOrL(out columnType, out length, out diameter, out filmThickness, out maxTemp, out adjDiffLength);
                }
                // The values read from the controller replace the column's data through
                // ColumnMethodNCBMData.
                one.UpdateDataByNCBM(new ColumnMethodNCBMData(columnType, length, diameter, filmThickness, maxTemp));
            }
        }
    }
}
