/*
 * Runs the same HS20 auto-config, but passes false so every HS20ConfigData it creates is built
 * without GC association.
 */
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;
namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// スタンドアローンモード用のAutoConfigIF
    /// </summary>
    public class StandaloneHS20AutoConfigIF : HS20AutoConfigIF
    {
        public StandaloneHS20AutoConfigIF() : base(false)
        {
        }
    }
}
