/*
 * Implements IUCSequenceEntry as settable properties. The parameterless constructor leaves
 * InjectionInfo null and every number at 0, including Repetitions.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCSequenceEntry : IUCSequenceEntry
    {
        public UCSequenceEntry()
        {
        }

        /// <summary>
        /// PretreatId is set to the same value as methodId, and Repetitions is set to 1, so for
        /// example methodId 7 gives MethodId 7, PretreatId 7 and one repetition.
        /// </summary>
        public UCSequenceEntry(IUCInjectionInfo injectionInfo, int lineNumber, int methodId)
        {
            this.InjectionInfo = injectionInfo;
            this.LineNumber = lineNumber;
            this.MethodId = methodId;
            this.PretreatId = methodId;
            this.Repetitions = 1;
        }

        #region IUCSequenceEntry メンバ

        public IUCInjectionInfo InjectionInfo
        {
            get;
            set;
        }

        public int LineNumber
        {
            get;
            set;
        }

        public int MethodId
        {
            get;
            set;
        }

        public int PretreatId
        {
            get;
            set;
        }

        public int Repetitions
        {
            get;
            set;
        }

        #endregion
    }
}
