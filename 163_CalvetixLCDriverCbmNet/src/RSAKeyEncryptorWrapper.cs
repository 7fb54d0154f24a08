/*
 * Checks an instrument's connection key against the serial number the instrument reported, and
 * returns false with a formatted message on failure. The expected key data comes from
 * OptionalSettings. A null instrument key or an empty configured key fails early with blank Serial
 * and Creator values. Otherwise the serial decrypted from the key must equal
 * instrumentSerialNumber exactly.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// RSAKeyEncryptorのラッパークラスです。
    /// </summary>
    public static class RSAKeyEncryptorWrapper
    {
        /// <summary>
        /// 接続キーのチェックを行います。
        /// </summary>
        /// <param name="instrumentKey">Instrumentが設定している接続キー</param>
        /// <param name="instrumentSerialNumber">本体から受信したシリアル番号</param>
        /// <returns>成功ならtrue、失敗ならfalse</returns>
        public static bool CheckConnectionKey(string instrumentKey, string instrumentSerialNumber, out string errorMessage)
        {
            var isCorrect = true;
            errorMessage = "";

            string connectionKey = OptionalSettings.Settings.ConnectionKey;

            if ((instrumentKey == null) ||
                string.IsNullOrEmpty(connectionKey))
            {
                errorMessage = string.Format("{0}:" + "Serial=" + " , " + "Creator=" + " ", MessageString.Message_ConnectKeyIsWrong);
                return false;
            }

            // 検証鍵データのシリアル番号
            string keySerial = "";
            // 検証鍵データのダウンロードツールのバージョン
            string keyCreator = "";

            if (!string.IsNullOrEmpty(instrumentKey))
            {
                // Surrounding double quotes are removed before decryption. An empty key skips this
                // step but still goes on to decryption.
                instrumentKey = instrumentKey.Trim('"');
            }

            // 検証鍵データのシリアル番号を機器から受信したシリアル番号と比較してチェックする
            ConnectionKeyCreator.RSAKeyEncryptor.DecryptConnectionKey(instrumentKey, connectionKey, out keySerial, out keyCreator);
            if ((instrumentKey != null) &&
                (instrumentSerialNumber != keySerial))
            {
                // The mismatch message carries the serial and creator decoded from the key.
                errorMessage = string.Format("{0}:Serial={1}, Creator={2}", MessageString.Message_ConnectKeyIsWrong, keySerial, keyCreator);
                return false;
            }

            return isCorrect;
        }
    }
}
