/*
 * Adds a package string to ResolveEventArgs, whose Name carries the other constructor argument.
 */
using System;

namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
    public class RCResolveEventArgs : ResolveEventArgs
    {
        private string _package;

        public RCResolveEventArgs(string pakcage, string name) : base(name)
        {
            _package = pakcage;
        }

        public string Pakcage
        {
            get
            {
                return _package;
            }
        }
    }
}
