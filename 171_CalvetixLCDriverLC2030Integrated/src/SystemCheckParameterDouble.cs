/*
 * Pairs a named double system-check value with its UI range description, stored through
 * IConfigUISystemCheckParameter.
 */
namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    public class SystemCheckParameterDouble : IConfigUISystemCheckParameter
    {
        public double Parameter { get; set; }

        public string Name { get; set; }
        public UIKeyDescription<double> UIKey { get; set; }
    }
}
