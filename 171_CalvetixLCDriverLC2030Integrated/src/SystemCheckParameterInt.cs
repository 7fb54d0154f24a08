/*
 * Pairs a named int system-check value with its UI range description, stored through
 * IConfigUISystemCheckParameter.
 */
namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    public class SystemCheckParameterInt : IConfigUISystemCheckParameter
    {
        public int Parameter { get; set; }

        public string Name { get; set; }
        public UIKeyDescription<int> UIKey { get; set; }
    }
}
