using System.Drawing.Design;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;


namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// Properties
    /// </summary>
    internal class MethodResources : UCResources<MethodData, MethodPropertyManager>
    {
    }
}
