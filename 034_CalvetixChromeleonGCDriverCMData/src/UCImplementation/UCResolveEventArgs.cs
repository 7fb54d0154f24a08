/*
 * Extends ResolveEventArgs, which carries the requested name, with a package string exposed
 * through Pakcage; both are fixed at construction.
 */
using System;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCResolveEventArgs : ResolveEventArgs
    {
        private string _package;
        public UCResolveEventArgs(string pakcage, string name)
            : base(name)
        {
            this._package = pakcage;
        }

        public string Pakcage
        {
            get
            {
                return this._package;
            }
        }
    }
}
