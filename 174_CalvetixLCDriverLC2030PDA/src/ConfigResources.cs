/*
 * Binds the shared UCResources base to this driver's ConfigData and ConfigPropertyManager types,
 * adding no behavior of its own.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl;


namespace Calvetix.LCDriver.LC2030.PDA
{
    internal class ConfigResources : UCResources<ConfigData, ConfigPropertyManager>
    {
        public ConfigResources() : base()
        {
        }
    }
}
