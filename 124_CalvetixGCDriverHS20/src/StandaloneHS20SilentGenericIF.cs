/*
 * A parameterless HS20SilentGenericIF that always passes false to its base.
 */
namespace Calvetix.GCDriver.HS20
{
    public class StandaloneHS20SilentGenericIF : HS20SilentGenericIF
    {
        public StandaloneHS20SilentGenericIF()
            : base(false)
        {

        }
    }
}
