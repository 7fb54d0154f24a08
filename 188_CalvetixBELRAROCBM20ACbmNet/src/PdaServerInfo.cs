using System;
using System.Text;

#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.CbmNet {
    //
    // convert from PCS_LC(C#) Ver1.0^^[CbMExtension]#\CBM_Netlib\PdaServerInfo.cs  2014/09/13 1.5
    //
    public class PdaServerInfo {
        /// <summary>
        /// Only the first 64 bytes hold the four names, but the full 128 must be present or nothing
        /// is read.
        /// </summary>
        private const int BASIZE      = 128;				// PdaServerInfoデータサイズ
        private string _groupName;
        private string _serverName;
        private string _masterName;
        private string _serverType;


        public string GroupName {
            get { return _groupName; }
        }	
        public string ServerName {
            get { return _serverName; }
        }	
        public string MasterName {
            get { return _masterName; }
        }	
        public string ServerType {
            get { return _serverType; }
        }

        // ｱｸｾｽ::バイト列からのコンストラクト
        public static PdaServerInfo FromByteArray(byte[] bytes, int index = 0) {
            PdaServerInfo ret = new PdaServerInfo();
            ConvertFromByteArray(ret, bytes, index);
            return ret;
        }

        // ｱｸｾｽ::バイト列からのデータ転送
        public void SetByteArray(byte[] bytes, int index = 0) {
            ConvertFromByteArray(this, bytes, index);
        }

        /// <summary>
        /// Four fixed 16-byte ASCII fields at offsets 0, 16, 32 and 48; each is cut at its first
        /// NUL, and a field with no NUL keeps all 16 characters.
        /// </summary>
        private static void ConvertFromByteArray (PdaServerInfo obj, byte[] bytes, int index = 0) {
			int bLen = 0;
			if (bytes != null) { bLen = bytes.Length - index; }
			if (bLen >= BASIZE) {
        		string s1 = System.Text.Encoding.ASCII.GetString(bytes , index, 16);      // グループ名
            	int n2 = s1.IndexOf('\0');
            	if (n2 >= 0) { s1 = s1.Remove(n2); }
        		string s2 = System.Text.Encoding.ASCII.GetString(bytes , index + 16, 16); // サーバ名
            	int n4 = s2.IndexOf('\0');
            	if (n4 >= 0) { s2 = s2.Remove(n4); }
        		string s3 = System.Text.Encoding.ASCII.GetString(bytes , index + 32, 16); // マスター名
            	int n6 = s3.IndexOf('\0');
            	if (n6 >= 0) { s3 = s3.Remove(n6); }
        		string s4 = System.Text.Encoding.ASCII.GetString(bytes , index + 48, 16); // サーバタイプ名
            	int n8 = s4.IndexOf('\0');
            	if (n8 >= 0) { s4 = s4.Remove(n8); }
				// All four names are assigned together only after all four are decoded, so a short
				// buffer leaves earlier values in place.
				obj._groupName  = s1;
				obj._serverName = s2;
				obj._masterName = s3;
				obj._serverType = s4;
			}
        }
    }
}
#pragma warning restore 1591
