/*
 * Holds the connection settings for an input/output device as five settable properties and
 * supports copying. Clone goes through the protected copy constructor. Any property added later
 * must also be copied there to survive cloning.
 */
using System;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// 入出力デバイスとの接続情報を保持するクラス
    /// </summary>
    public class ConnectionInfo : ICloneable
    {
        /// <summary> 
        /// デバイスアドレスを表すIDを取得・設定する
        /// </summary>
        public string Address
        {
            get;
            set;
        }

        /// <summary>
        /// 接続情報の詳細を表す文字列
        /// </summary>
        public string Details
        {
            get;
            set;
        }

        /// <summary>
        /// 共有ポートを使用するかを表すフラグ
        /// </summary>
        public bool SharedPort
        {
            get;
            set;
        }

        /// <summary> 
        /// デバイスサブアドレスを表すIDを取得・設定する
        /// </summary>
        public string SubAddress
        {
            get;
            set;
        }

        /// <summary> 
        /// 入出力デバイスとの接続形態を表す文字列を取得・設定する
        /// </summary>
        public string Type
        {
            get;
            set;
        }

        /// <summary>
        /// 値を複製したコピーオブジェクトを作成します。
        /// </summary>
        /// <returns>値を複製したコピーオブジェクト</returns>
        public Object Clone()
        {
            // Returns a new, independent instance; the string properties are immutable, so copying
            // their references fully separates the copies.
            return new ConnectionInfo(this);
        }
        /// <summary>
        /// ConnectionInfoクラスの新しいインスタンスを初期化します。
        /// </summary>
        public ConnectionInfo()
        {
            // Starting with empty strings means a fresh instance never exposes null for its text
            // properties.
            this.Address = String.Empty;
            this.Details = String.Empty;
            this.SubAddress = String.Empty;
            this.Type = String.Empty;
            this.SharedPort = false;
        }

        /// <summary>
        /// 指定したConnectionInfoクラスのコピーを特徴とするConnectionInfoクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="obj">Clone元のシリアライズ可能なオブジェクト</param>
        protected ConnectionInfo(ConnectionInfo obj)
        {
            // obj must not be null; each property is copied member by member.
            this.Address = obj.Address;
            this.Details = obj.Details;
            this.SubAddress = obj.SubAddress;
            this.Type = obj.Type;
            this.SharedPort = obj.SharedPort;
        }
    }
}
