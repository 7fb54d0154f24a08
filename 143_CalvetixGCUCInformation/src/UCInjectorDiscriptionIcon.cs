/*
 * Icon reference for an injector description, made of an index and a source string.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    public class UCInjectorDiscriptionIcon : IUCInjectorDescriptionIcon
    {

       public int Index { get; set; }
       public string Source { get; set; }
    }
}
