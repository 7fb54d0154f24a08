/*
 * Settings holder for an injection type, a maximum injection volume and a needle loop volume.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LCBase
{
    public class InjectionSettings
    {
        public EnumInjectionType InjectionType { get; set; }
        public int MaxInjectionVolume { get; set; }
        public int NeedleLoopVolume { get; set; }
    }
}
