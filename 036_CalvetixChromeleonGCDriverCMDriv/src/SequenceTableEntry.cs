/*
 * Holds the three values for one sequence entry: a UC ID, the sequence entry itself and a method
 * XML string. They are set only in the constructor and read through getter-only properties, and no
 * member changes them afterwards.
 */
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.CMDriverData
{
    /// <summary>
    /// シーケンスエントリの情報
    /// シーケンスエントリなので、サンプルとしての前報のみでメソッドの情報や測定のステータスなどの情報は持たない
    /// </summary>
    public class SequenceTableEntry
    {
        private UCIFUniqueID _id;
        private IUCSequenceEntry _ucSequenceEntry;

        //Chromeleon7用
        private string _methodXML;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ucSequenceEntry"></param>
        /// <param name="methodXML"></param>
        public SequenceTableEntry(UCIFUniqueID id, IUCSequenceEntry ucSequenceEntry, string methodXML)
        {
            // Stored as given without null checks, and each getter returns the same reference that
            // was passed in.
            _id = id;
            _ucSequenceEntry = ucSequenceEntry;
            _methodXML = methodXML;
        }

        /// <summary>
        /// UCを特定するID
        /// </summary>
        public UCIFUniqueID UCID
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// シーケンスエントリ
        /// </summary>
        public IUCSequenceEntry SequenceEntry
        {
            get
            {
                return _ucSequenceEntry;
            }
        }

        /// <summary>
        /// メソッドXML
        /// </summary>
        public string MethodXML
        {
            get
            {
                return _methodXML;
            }
        }
    }
}
