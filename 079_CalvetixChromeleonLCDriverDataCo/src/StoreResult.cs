/*
 * Holds the outcome of a method read or store: a success flag plus the IDs that were not found and
 * the IDs that failed conversion. Both lists are copied on the way in and again on the way out. As
 * a result, neither the producer nor a caller can change the stored contents after construction.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// メソッド取得、登録（保存）をした場合に結果を表すクラスです。
    /// </summary>
    public class StoreResult
    {
        #region メンバ変数
        /// <summary>
        /// 成功したか？です。
        /// </summary>
        private bool _isOK;

        /// <summary>
        /// 見つからなかったプロパティバリューのキーの配列です。
        /// </summary>
        private List<string> _notFoundIDCollection = new List<string>();

        /// <summary>
        /// 変換に失敗したプロパティバリューのキーの配列です。
        /// </summary>
        private List<string> _failedIDCollection = new List<string>();
        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="isOK">成功したか？です。</param>
        /// <param name="notFoundIDs">見つからなかったプロパティバリューのキーの配列です。</param>
        /// <param name="failedIDs">変換に失敗したプロパティバリューのキーの配列です。</param>
        public StoreResult(bool isOK, List<string> notFoundIDs, List<string> failedIDs)
        {
            _isOK = isOK;

            // Copies element by element, so later edits to the caller's lists do not reach this
            // object. A null list throws NullReferenceException here.
            notFoundIDs.ForEach(one => { _notFoundIDCollection.Add(one); });

            failedIDs.ForEach(one => { _failedIDCollection.Add(one); });
        }

        /// <summary>
        /// 成功したか？
        /// </summary>
        public bool IsSuccessed()
        {
            return _isOK;
        }

        /// <summary>
        /// 見つからなかったプロパティバリューのキーの配列を取得します。
        /// </summary>
        public List<string> GetNotFoundIDs()
        {
            // Returns a new copy on each call; changing it leaves the stored IDs untouched.
            List<string> notFound = new List<string>();

            _notFoundIDCollection.ForEach(one => { notFound.Add(one); });

            return notFound;
        }

        /// <summary>
        /// 変換に失敗したプロパティバリューのキーの配列を取得します。
        /// </summary>
        public List<string> GetFailedIDs()
        {
            // A fresh copy as well, so repeated calls never share a list.
            List<string> failed = new List<string>();

            _failedIDCollection.ForEach(one => { failed.Add(one); });

            return failed;
        }
    }
}
