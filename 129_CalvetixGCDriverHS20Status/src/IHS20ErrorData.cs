/*
 * Error-entry contract with a decrement step, an alive check, and an ExtErrorData factory.
 */
using System.Resources;
using Calvetix.GCDriver.GCDriverExtension;

using Calvetix.GCDriver.HS20Definitions;

namespace Calvetix.GCDriver.HS20Status
{
    public interface IHS20ErrorData
    {
        void DecrimentTTL();
        bool IsAlive();
        ExtErrorData Create();
    }
}
