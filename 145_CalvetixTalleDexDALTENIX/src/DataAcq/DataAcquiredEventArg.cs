/*
 * Holds the results of one acquisition, which can be chromatogram holders keyed by channel plus a
 * single status-log holder. The internal Register methods fill it and set the data flag. Consumers
 * then use the Has and Get methods to read it back.
 */
using System.Collections.Generic;

namespace Calvetix.TalleDex.DALTENIX.DataAcq
{
    public class DataAcquiredEventArg
    {
        /// <summary>
        /// Starts false and becomes true on the first Register call of either kind; nothing here
        /// resets it.
        /// </summary>
        private bool _hasData;

        private StatusLogDataHolder _statusLogData;

        public bool HasData()
        {
            return this._hasData;
        }

        public bool HasChromData(EChromDataChannel ch)
        {
            return this._dictChromData.ContainsKey(ch);
        }

        public bool HasStatusLogData( )
        {
            return !( null == this._statusLogData );
        }

        internal void RegisterChromData(EChromDataChannel ch, ChromDataHolder chromDataHolder)
        {
            // Dictionary.Add throws ArgumentException if the same channel is registered twice for
            // one event argument.
            _dictChromData.Add(ch, chromDataHolder);

            this._hasData = true;
        }

        internal void RegisterStatusLogData( StatusLogDataHolder statusLogDataHolder )
        {
            this._statusLogData = statusLogDataHolder;

            this._hasData = true;
        }

        public void GetChromData(EChromDataChannel ch, out ChromDataHolder chromData)
        {
            // A channel that was never registered yields null rather than an exception.
            chromData = null;

            if (this.HasChromData(ch) == false)
                return;

            chromData = _dictChromData[ch];
        }

        public void GetStatusLogData( out StatusLogDataHolder statusLogData )
        {
            statusLogData = this._statusLogData;
        }

        //
        // Member variables
        //

        /// <summary>クロマトデータ</summary>
        private System.Collections.Generic.Dictionary<EChromDataChannel, ChromDataHolder> _dictChromData = new System.Collections.Generic.Dictionary<EChromDataChannel, ChromDataHolder>();


    }
}
