/*
 * Shares strings between extension GUIs through one static table that maps each id to a
 * first-in-first-out queue. SetEntry appends to an id's queue and creates the queue on first use,
 * ReadEntry takes out the oldest string, and ResetEntry empties a queue but keeps its id. All
 * three lock the same SyncRoot, so every instance of the class works on one shared table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GCDriverExtension
{
    /// <summary>
    /// 拡張GUI間で文字列データを共通利用可能とする、スレッドセーフな共有リソースクラス
    /// ＩＤごとのキューを持つ。
    /// </summary>
    public class ExtGlobalStorage
    {
        #region Private fields
        /// <summary>
        /// Static, so every ExtGlobalStorage instance reads and writes the same queues for the same
        /// id.
        /// </summary>
        private static Dictionary<string, Queue<string>> _idDataTable = new Dictionary<string, Queue<string>>();
        #endregion

        #region Public Method
        /// <summary>
        /// ＩＤ、データの指定によるデータセット
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="data">データ</param>
        public void SetEntry(string id, string data)
        {
            ICollection uis_ID_Queue_Dictionary = _idDataTable as ICollection;

            if (uis_ID_Queue_Dictionary == null) { return; }


            // The dictionary's SyncRoot serves as the one lock object for all three methods, so a
            // check-then-add or check-then-dequeue is never interleaved with another thread's
            // call.
            lock (uis_ID_Queue_Dictionary.SyncRoot)
            {

                
                // The first SetEntry for an id creates its queue; later calls with the same id
                // append to it, so repeated data for one id is queued rather than overwritten.
                if (!_idDataTable.ContainsKey(id))
                {
                    _idDataTable.Add(id, new Queue<string>());
                }


                _idDataTable[id].Enqueue(data);
            }
        }


        

        /// <summary>
        /// ＩＤ指定による、先行するデータの吸出し
        /// </summary>
        /// <param name="id">ＩＤ</param>
        /// <returns></returns>
        public string ReadEntry(string id)
        {
            ICollection uis_ID_Queue_Dictionary = _idDataTable as ICollection;

            if (uis_ID_Queue_Dictionary == null) { return string.Empty; }


            lock (uis_ID_Queue_Dictionary.SyncRoot)
            {
                // An unknown id and an empty queue both give string.Empty, so a caller cannot tell
                // "nothing queued" from a stored empty string.
                if (!_idDataTable.ContainsKey(id) || _idDataTable[id].Count() <= 0) { return string.Empty; }

                // Dequeue removes the entry, so each stored string is handed to exactly one
                // ReadEntry call.
                return _idDataTable[id].Dequeue();
            }
            
            
        }

        public void ResetEntry(string id)
        {
            ICollection uis_ID_Queue_Dictionary = _idDataTable as ICollection;

            if (uis_ID_Queue_Dictionary == null) { return ; }


            lock (uis_ID_Queue_Dictionary.SyncRoot)
            {
                if (!_idDataTable.ContainsKey(id))
                {
                    return;
                }

                // Clear keeps the id key with an empty queue, so later reads return string.Empty
                // until SetEntry adds data again.
                _idDataTable[id].Clear();
            }
        }
        #endregion

    }

}
