/*
 * Contract that collects injection info with method XML, validates it with an out message, and
 * then ends.
 */
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMSequenceValidator
    {
        void Add(UCInjectionInfo injectionInfo, string methodXML);
        bool Validate(out string message);
        void End();
    }
}
