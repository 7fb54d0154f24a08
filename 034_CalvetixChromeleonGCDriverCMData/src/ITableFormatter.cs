/*
 * Renders one table as indented text at a nesting depth; ReportFormatter chooses implementations
 * by table ID.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper
{
    public interface ITableFormatter
    {
        string FormatTableType(int nestDepth, CMDataHelper.UCImplementation.TableType tableType);
    }
}
