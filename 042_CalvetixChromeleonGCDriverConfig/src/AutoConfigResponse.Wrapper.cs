/*
 * Wraps an AutoConfigResponseRoot so callers can build an auto-configuration response from
 * connection data and entries, add or clear entries, test for an error, push the result into an
 * IConfiguration, or serialize it to XML. Every operation reads or changes the single root object
 * held in the field.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.Configuration
{
    /// <summary>
    /// AutoConfigのレスポンスからConfigを更新する機能を実装するクラス
    /// </summary>
    public class AutoConfigResponse
    {
        /// <summary>
        /// Created with an empty entry list so that AddEntry, ClearEntry and the constructor's
        /// AddRange never meet a null collection.
        /// </summary>
        private AutoConfigResponseRoot _rootEntry = new AutoConfigResponseRoot() { AutoConfigResponseEntryCollection = new List<AutoConfigResponseEntry>()};

        /// <summary>
        /// サーバアプリからクライアントアプリに戻す値を保持する
        /// </summary>
        /// <param name="connectionType">通信手段。</param>
        /// <param name="address">IPアドレス もしくはポート名 (" COM5 " など)。</param>
        /// <param name="entries">サーバアプリからの解析情報のエントリー。</param>
        /// <param name="errorMessage">エラーメッセージ。</param>
        public AutoConfigResponse(string connectionType, string address, List<AutoConfigResponseEntry> entries, string errorMessage)
        {
            this._rootEntry.ConnectionType = connectionType;
            this._rootEntry.Address = address;
            // SerialNo starts empty here, so UpdateConfigData passes an empty string as the
            // connection identifier for a USB connection.
            this._rootEntry.SerialNo = string.Empty;
            this._rootEntry.ErrorMessage = errorMessage;
            // A null entries list makes AddRange throw ArgumentNullException.
            this._rootEntry.AutoConfigResponseEntryCollection.AddRange(entries);
        }

        /// <summary>
        /// 内部保持データへエントリー情報を追加する
        /// </summary>
        public void AddEntry(string autoConfigID, string configXML, bool isCombined)
        {
            this._rootEntry.AutoConfigResponseEntryCollection.Add(new AutoConfigResponseEntry(autoConfigID, configXML, isCombined));
        }

        public void ClearEntry()
        {
            this._rootEntry.AutoConfigResponseEntryCollection.Clear();
        }

        /// <summary>
        /// AutoConfigResponseが表す。接続が成功したかどうかを返す。
        /// </summary>
        /// <returns></returns>
        public bool IsSuccess()
        {
            // A null or empty message counts as success.
            return string.IsNullOrEmpty(this._rootEntry.ErrorMessage);
        }

        public string GetErrorMessage()
        {
            return this._rootEntry.ErrorMessage;
        }

        /// <summary>
        /// コンフィグ情報を更新する。
        /// </summary>
        /// <param name="targetConfig"></param>
        public void UpdateConfigData(AbstructConfig.IConfiguration targetConfig)
        {
            this._rootEntry.UpdateConfigData(targetConfig);      
        }

        public string ToXML() 
        {
            return AutoConfigResponseRoot.ToXML(this._rootEntry);
        }
    }
}
