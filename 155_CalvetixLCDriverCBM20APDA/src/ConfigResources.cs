/*
 * Binds the shared resource base to ConfigData and ConfigPropertyManager.
 */
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    class ConfigResources : UCResources<ConfigData,ConfigPropertyManager>
    {
    }
}
