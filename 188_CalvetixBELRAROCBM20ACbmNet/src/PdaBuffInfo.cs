/*
 * Parses a buffer-information reply of at least 0x110 = 272 bytes into read-only properties.
 * FromByteArray builds a new object and SetByteArray refills an existing one, both through
 * ConvertFromByteArray. The ID is the ASCII text before the first NUL in the first 256 bytes.
 * Status, undeleted-data count and checksum follow as integers at 0x100, 0x102 and 0x106. Null or
 * short input leaves the object unchanged, so a fresh one keeps a null ID and zeros.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// PDAから送られてくるバッファ情報の応答フォーマットを保持するクラス
    /// </summary>
    public class PdaBuffInfo
    {
        #region フィールド
        private const int BASIZE = 0x0110;
	    private string _buffID;
        private int _status;  
        private int _undelDataNum; 
        private int _checkSum;   
        #endregion

        #region プロパティ

        public string BuffID
        {
            get { return _buffID; }
        }

        public int Status
        {
            get { return _status; }
        }

        public int UndelDataNum
        {
            get { return _undelDataNum; }
        }

        public int CheckSum
        {
            get { return _checkSum; }
        }

        #endregion

        #region メソッド

        public static PdaBuffInfo FromByteArray(byte[] bytes, int index = 0)
        {
            PdaBuffInfo obj = new PdaBuffInfo();
            ConvertFromByteArray(obj, bytes, index);
            return obj;
        }


        public void SetByteArray(byte[] bytes, int index = 0)
        {
            ConvertFromByteArray(this, bytes, index);
        }

        private static void ConvertFromByteArray(PdaBuffInfo obj, byte[] bytes, int index = 0)
        {
            int len = 0;
            if (bytes != null)
            {
                len = bytes.Length - index;
            }
            if (len >= BASIZE)
            {
                string sT;
                int nT;

                // 252 + 4 = 256 bytes, the whole span before the status field at 0x100.
                sT = Encoding.ASCII.GetString(bytes, index + 0, 252 + 4);
                nT = sT.IndexOf((char)0);
                if (nT >= 0)
                {
                    sT = sT.Remove(nT);
                }
                obj._buffID = sT;

                 // Reads end at 0x108; bytes 0x108 to 0x10F lie within the required length but are
                 // not read.
                 obj._status = BitConverter.ToUInt16(bytes, index + 0x100);
                 obj._undelDataNum = (int)BitConverter.ToUInt32(bytes, index + 0x102);
                 obj._checkSum = (int)BitConverter.ToUInt16(bytes, index + 0x106);
            }
        }
        #endregion

    }
}
