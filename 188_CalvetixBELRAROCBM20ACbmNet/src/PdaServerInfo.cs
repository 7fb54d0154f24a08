/*
 * Decodes a 128-byte record holding four 16-byte ASCII name fields into read-only strings. Each
 * field is cut at its first NUL byte, and the strings stay null until a parse succeeds.
 */
using System;
using System.Text;

#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.CbmNet {
    //
    // convert from PCS_LC(C#) Ver1.0^^[CbMExtension]#\CBM_Netlib\PdaServerInfo.cs  2014/09/13 1.5
    //
    public class PdaServerInfo {
        /// <summary>
        /// The four names occupy offsets 0 to 63; the parser requires all 128 bytes but reads
        /// nothing past byte 63.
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

        private static void ConvertFromByteArray (PdaServerInfo info, byte[] bytes, int index = 0) {
			int bLen = 0;
			if (bytes != null) { bLen = bytes.Length - index; }
			if (bLen >= BASIZE) {
        		// Encoding.ASCII maps any byte above 127 to '?'.
        		string groupName = System.Text.Encoding.ASCII.GetString(bytes , index, 16);      // グループ名
            	int groupNameEnd = groupName.IndexOf('\0');
            	// Drops the first NUL and everything after it, so LC1 followed by 13 NUL bytes
            	// becomes LC1; a field with no NUL keeps all 16 characters.
            	if (groupNameEnd >= 0) { groupName = groupName.Remove(groupNameEnd); }
        		string serverName = System.Text.Encoding.ASCII.GetString(bytes , index + 16, 16); // サーバ名
            	int serverNameEnd = serverName.IndexOf('\0');
            	if (serverNameEnd >= 0) { serverName = serverName.Remove(serverNameEnd); }
        		string masterName = System.Text.Encoding.ASCII.GetString(bytes , index + 32, 16); // マスター名
            	int masterNameEnd = masterName.IndexOf('\0');
            	if (masterNameEnd >= 0) { masterName = masterName.Remove(masterNameEnd); }
        		string serverType = System.Text.Encoding.ASCII.GetString(bytes , index + 48, 16); // サーバタイプ名
            	int serverTypeEnd = serverType.IndexOf('\0');
            	if (serverTypeEnd >= 0) { serverType = serverType.Remove(serverTypeEnd); }
				// Fields are assigned only after all four are decoded; a short or null buffer
				// leaves the previous values in place, which on a fresh object are null.
				info._groupName  = groupName;
				info._serverName = serverName;
				info._masterName = masterName;
				info._serverType = serverType;
			}
        }
    }
}
#pragma warning restore 1591
