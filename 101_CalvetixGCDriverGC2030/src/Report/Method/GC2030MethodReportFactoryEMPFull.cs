/*
 * Produces the full EMP method report by clearing the base factory's brief flag before delegating.
 */
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericReport;

namespace Calvetix.GCDriver.GC2030.Report.Method
{
    public class GC2030MethodReportFactoryEMPFull : GC2030MethodReportFactoryEMP
    {
        public ReportData Create(GCZMethodData rootData)
        {
            this._briefReport = false;

            return base.Create(rootData);
        }
    }
}
