/*
 * Fixes the HS20 configuration interface's base constructor argument to false.
 */
using Calvetix.GCUCDriverDomain;


namespace Calvetix.GCDriver.HS20
{
    public class StandaloneHS20ConfigIF : HS20ConfigIF
    {
        public StandaloneHS20ConfigIF() : base(false) {}
    }
}
