/*
 * Status contract exposing a validity check, a summary ID string and HS20VialStatusSummary
 * creation.
 */
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.HS20Status
{
    public interface IHS20VilaStatus
    {
        bool IsValid();
        string GetSummaryID();
        HS20VialStatusSummary CreateSummary();
    }
}
