/*
 * Holds one method's ID, XML settings and name, fixed at construction, and SetTo passes all three
 * unchanged to a full-sequence control's AddMethodSettings.
 */
using Calvetix.UniversalControl.SequenceInterfaces;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public class FullSequenceMethodEntry
    {
        public FullSequenceMethodEntry(int idMethod, string xmlSettings, string methodName)
        {
            _idMethod = idMethod;
            _xmlSettings = xmlSettings;
            _methodName = methodName;
        }

        private int _idMethod;

        private string _xmlSettings;

        private string _methodName;

        public void SetTo(IUCControlFullSequence startedControl)
        {
            startedControl.AddMethodSettings(_idMethod, _xmlSettings, _methodName);
        }
    }
}
