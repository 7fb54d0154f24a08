/*
 * Builds a large-size AOC status panel holding one indicator that shows the vial number, bound to
 * the vial-number ID taken from the AOC status.
 */
namespace Calvetix.GCDriver.GC2030UI.Status.AOC
{
    using Calvetix.GCDriver.GC2030Status;
    using Calvetix.GCDriver.GC2030UI.Properties;
    using Calvetix.GCUCDriverUI;

    public partial class L_AOCSimpleStatusUI : AOCStatusUIBase
    {

        public L_AOCSimpleStatusUI(GCZStatusData refStatusData, AOCStatus aocStatusData, string deviceName)
            : base(refStatusData, deviceName)
        {
            // This creates _indicateVialNo, so it must run before the ID assignment below.
            this.InitializeComponent();

            //Vial No.
            this._indicateVialNo.ID_Monitor = aocStatusData.VialNo.GetID();

            this.SetupParamUI(refStatusData, this._indicateVialNo);

        }
    }
}
