/*
 * Describes an executable action: a command description, with its ID and name held by the base,
 * that also carries the collections describing its input and output parameters. The constructor
 * stores both collections as given, and the two read-only properties return those same references,
 * null included.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class UCPropertyDescription_Executable : UCPropertyDescription_Command, IUCKeyIdentificationExecutable
    {
        private IUCKeyIdentificationCollection _inParameters;
        private IUCKeyIdentificationCollection _outParameters;

        public IUCKeyIdentificationCollection InParameters { get { return _inParameters; } }
        public IUCKeyIdentificationCollection OutParameters { get { return _outParameters; } }

        public UCPropertyDescription_Executable(string id, string name, IUCKeyIdentificationCollection inParameters, IUCKeyIdentificationCollection outParameters)
            : base(id, name)
        {
            _inParameters = inParameters;
            _outParameters = outParameters;
        }
    }
}
