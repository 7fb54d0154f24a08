using Calvetix.LCDriver.LCBase;
using System.Linq;
using System.Text;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Pump.Resources;
using System.Resources;

namespace Calvetix.LCDriver.LC2030.Pump.Report
{
    /// <summary>
    /// Provides unit of key value, from containing in key value identification  or unit of pressure limits. 
    /// </summary>
    /// <remarks>
    /// <list type="definition">
    ///     <item>
    ///     <term>PumpDriver</term>
    ///     <description>The modules for high pressure gradient system that generates solvent flow.</description>
    ///     </item>
    /// </list>
    /// </remarks>
    public class ReportUnitProvider : IReportUnitProvider
    {
        private MethodData _method;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportUnitProvider"/> class.
        /// </summary>
        /// <param name="method">Method data which has pressure unit of pressure limits.</param>
        public ReportUnitProvider(MethodData method)
        {
            _method = method;
        }

        /// <summary>
        /// Gets unit of key value.
        /// </summary>
        /// <param name="identification">Key value identification.</param>
        /// <returns>Unit of key value.</returns>
        public string GetUnit(IUCKeyIdentification identification)
        {
            // Pressure limits take their unit from the method's pressure unit setting rather than
            // from the identification, so the printed unit follows the unit chosen in the method.
            // The enum name is the resource key.
            if (identification.ID == "MaximumPressureLimit" || identification.ID == "MinimumPressureLimit")
            {
                return Calvetix.LCDriver.CommonData.Resources.UnitString.ResourceManager.GetString(_method.PressureUnit.ToString());
            }

            // Any other identification has a unit only if it implements IUCKeyIdentificationUnit;
            // otherwise the report shows an empty unit rather than null.
            IUCKeyIdentificationUnit unitIdentification = identification as IUCKeyIdentificationUnit;
            if (unitIdentification == null)
            {
                return string.Empty;
            }

            return unitIdentification.Unit;
        }
    }
}
