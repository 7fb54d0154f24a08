/*
 * Holds one signal association number. The parameterless constructor sets -1, and
 * TraceRunChromInfo's default constructor uses that form. The other constructor stores the given
 * number as is.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    public class UCSignalAssociation : IUCChromTraceRunInfoSignalAssociation
    {
        // Konstructor, for transmitting values to UCChromTraceRunInfo
        public UCSignalAssociation(int associationNo)
        {
            SignalAssociation = associationNo;
        }

        // Default-Konstructor, for setting default-values
        public UCSignalAssociation()
        {
            SignalAssociation = -1;
        }

        #region IUCChromTraceRunInfoSignalAssociation Members

        public int SignalAssociation { get; set; }
        #endregion
    }
}
