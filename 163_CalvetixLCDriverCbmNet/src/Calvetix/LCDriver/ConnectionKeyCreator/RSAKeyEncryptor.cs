/*
 * Builds and reads connection keys that tie a serial number to the name of the key's creator.
 * CreateConnectionKey joins the two with a slash, encodes the text as UTF-8, raises it to the RSA
 * private exponent through EncryptUsingPrivateKey and returns Base64. DecryptConnectionKey
 * reverses each step with the public exponent and splits the text at the first slash. Keys arrive
 * as RSACryptoServiceProvider XML strings, and the static methods share no state.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Calvetix.LCDriver.ConnectionKeyCreator {
    public class RSAKeyEncryptor {
        #region スタティックメソッド
        /// <summary>
        /// 接続キーを作る。
        /// </summary>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="creatorName">接続キー作成者名</param>
        /// <param name="password">ログインをするとき使用するパスワード</param>
        /// <param name="privateKey">秘密鍵</param>
        /// <param name="errorMessage">エラーくメッセージ</param>
        /// <returns>接続キー</returns>
        public static string CreateConnectionKey(string serialNumber, string creatorName, string password, string privateKey,
                                                 out string errorMessage) {
            // The slash is the separator DecryptConnectionKey splits on, so a serial number
            // containing a slash would come back split in the wrong place.
            string data = String.Format("{0}/{1}", serialNumber, creatorName);
            Byte[] buf = Encoding.UTF8.GetBytes(data);
            // The cap counts UTF-8 bytes, not characters: 16 three-byte characters make 48 bytes
            // and are rejected with an empty key.
            if (46 < buf.Length) {
                errorMessage = "The size of Serial Number or Creator Name is too long.";
                return "";
            }
            // On failure errorMessage already holds the key-parsing message from
            // EncryptUsingPrivateKey and is passed back unchanged.
            Byte[] encypt = EncryptUsingPrivateKey(buf, privateKey, out errorMessage);
            if (encypt == null) {
                return "";
            }
            string connectinKey = Convert.ToBase64String(encypt);
            errorMessage = "";
            return connectinKey;
        }
        /// <summary>
        /// 接続キーを解釈する。
        /// </summary>
        /// <param name="connecntionKey">接続キー</param>
        /// <param name="publicKey">公開鍵</param>
        /// <param name="serialNumber">シリアルナンバー</param>
        /// <param name="creatorName">キー作成時の名称</param>
        /// <returns>接続キー</returns>
        public static string DecryptConnectionKey(string connecntionKey, string publicKey,
                                                  out string serialNumber, out string creatorName) {
            // Every failure path returns an empty string with creator "Unknown", so an empty
            // return marks a failed decode.
            if(String.IsNullOrEmpty(connecntionKey) || String.IsNullOrEmpty(publicKey)) {
                serialNumber = "";
                creatorName = "Unknown";
                return "";
            }

            string data = "";
            try {
                Byte[] encrypt = Convert.FromBase64String(connecntionKey);
                Byte[] decrypt = DecryptUsingPublicKey(encrypt, publicKey);
                if (decrypt == null) {
                    serialNumber = "";
                    creatorName = "Unknown";
                    return "";
                }
                data = Encoding.UTF8.GetString(decrypt);
            } catch {
                serialNumber = "";
                creatorName = "Unknown";
                return "";
            }
            int kugire = data.IndexOf("/");
            // Without a slash the decoded text is still returned, but creator is "" rather than
            // "Unknown", which tells this case apart from a failed decode.
            if (kugire == -1) {
                serialNumber = "";
                creatorName = "";
                return data;
            }
            // Only the first slash splits, so "S100/a/b" gives serial "S100" and creator "a/b".
            string serialNo = data.Substring(0, kugire);
            string creatorkName = data.Substring(kugire + 1);
            serialNumber = serialNo;
            creatorName = creatorkName;
            return data;
        }
        /// <summary>
        /// 秘密鍵を使用してデータを暗号化する。
        /// </summary>
        /// <param name="data">暗号化したいデータ</param>
        /// <param name="privateKey">秘密鍵</param>
        /// <returns>暗号化データ</returns>
        public static Byte[] EncryptUsingPrivateKey(Byte[] data, string privateKey, out string errorMessage) {
            // All three catches do the same thing: any error while parsing the XML key becomes a
            // null return carrying the exception message.
            RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
            try {
                rsaProvider.FromXmlString(privateKey);
            } catch (System.Security.XmlSyntaxException ex) {
                errorMessage = ex.Message;
                return null;
            } catch (System.Security.Cryptography.CryptographicException ex) {
                errorMessage = ex.Message;
                return null;
            } catch(Exception ex) {
                errorMessage = ex.Message;
                return null;
            }
            // ExportParameters(true) reads the private exponent D, so the XML must hold a private
            // key. The data is raised to D modulo the Modulus, then turned back into bytes with
            // GetByte.
            RSAParameters rsaParam = rsaProvider.ExportParameters(true);
            BigIntegerEx datetBigInteger = new BigIntegerEx(data);
            BigIntegerEx d = new BigIntegerEx(rsaParam.D);
            BigIntegerEx n = new BigIntegerEx(rsaParam.Modulus);
            Byte[] encryptData = datetBigInteger.ModPower(d, n).GetByte();
            errorMessage = "";
            return encryptData;
        }
        /// <summary>
        /// 公開鍵を使用して暗号を解除する。
        /// </summary>
        /// <param name="data">暗号化データ</param>
        /// <param name="publicKey">公開鍵</param>
        /// <returns>復号データ</returns>
        public static Byte[] DecryptUsingPublicKey(Byte[] data, string publicKey) {
            Byte[] decrypt = null;
            try {
                RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
                rsaProvider.FromXmlString(publicKey);
                // Only public parameters are exported. The public Exponent undoes the private D
                // applied over the same Modulus, so both keys must come from one pair. Any error
                // in this block returns null.
                RSAParameters rsaParam = rsaProvider.ExportParameters(false);
                BigIntegerEx encryptedDateBig = new BigIntegerEx(data);
                BigIntegerEx e = new BigIntegerEx(rsaParam.Exponent);
                BigIntegerEx n = new BigIntegerEx(rsaParam.Modulus);
                decrypt = encryptedDateBig.ModPower(e, n).GetByte();
            } catch (Exception) {
                return null;
            }
            return decrypt;
        }
        #endregion
    }
}
