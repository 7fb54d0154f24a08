/*
 * Parses a binary answer table into three parts: a first record that names the product-info file,
 * a middle run of eight-field AnswerData records, and a final record holding a signature. Verify
 * checks two things. First, the product-info file must load. Second, an RSA PKCS#1 signature must
 * match the SHA-256 hash of the table bytes, excluding the last (signature length + 4) bytes; the
 * public key comes from DecryptKey. If the table file yields no bytes, the table is marked invalid
 * instead of throwing, and Verify then reports a failed read and a failed signature. Structural
 * errors throw ErrorException, with a tab-separated log detail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using VerifyTool.InfrastructureLayer;

namespace VerifyTool.DomainLayer
{
    public class AnswerDataTable
    {
        /// <summary>
        /// Built from the table file's folder plus the file name decoded from the first record.
        /// </summary>
        private string _productInfoFullPath;
        /// <summary>
        /// Header, at least one entry and the signature. Example: 5 records parse index 0 as the
        /// header, indexes 1 to 3 as entries and index 4 as the signature.
        /// </summary>
        private readonly int MIN_DATALENGTH = 3;
        private byte[] _signeture;
        private List<AnswerData> _answerDataList = new List<AnswerData>();
        private BinaryFile _binaryData;
        private string _productName;
        /// <summary>
        /// Must equal the number of field indexes AnswerData reads (0 to 7).
        /// </summary>
        private readonly int DATAENTRY_COUNT = 8;
        /// <summary>
        /// Cleared only when the table file gives no bytes; Verify then skips the signature check.
        /// </summary>
        private bool _isValid = true;

        /// <summary>
        /// constructer
        /// </summary>
        /// <param name="fullPath">table fullpath</param>
        public AnswerDataTable(BinaryFile binaryFile, AnswerFileInfo fileInfo)
        {
            _productName = fileInfo.ProductName;
            byte[] binary = binaryFile.GetBinary();

            _binaryData = binaryFile;

            // A null binary does not throw. The table is kept with no entries, and _signeture
            // stays null.
            if (binary == null)
            {
                _answerDataList.Clear();
                _isValid = false;
                return;
            }

            ConvertByteToStringService convertingService = new ConvertByteToStringService();
            List<byte[]> dataList = convertingService.GetValues(binary);

            if ( dataList.Count < MIN_DATALENGTH )
            {
                string errorMessage = CreateAnswerDataTableLogMessage(MessageResources.ErrorMsg_FailedToRead, dataList.Count, binaryFile, fileInfo);
                throw new ErrorException(MessageResources.ErrorMsg_FailedToRead, errorMessage);
            }

            // The first record is split again, and its first field is decoded as the product-info
            // file name.
            List<byte[]> firstEntryList = convertingService.GetValues(dataList.First());
            string productInforFileName = convertingService.GetStringValue(firstEntryList.First());
            string tableFullPath = fileInfo.GetFullPath();
            if (string.IsNullOrEmpty(tableFullPath))
            {
                string errorMessage = CreateAnswerDataTableLogMessage(MessageResources.ErrorMsg_FailedToRead, dataList.Count, binaryFile, fileInfo);
                throw new ErrorException(MessageResources.ErrorMsg_FailedToRead, errorMessage);
            }
            String currentPath = Path.GetDirectoryName(tableFullPath);
            // Makes sure the folder ends in a backslash. Example: "C:\Tool\tbl\x.tbl" becomes
            // "C:\Tool\tbl\", then "C:\Tool\tbl\" plus the product-info name.
            currentPath = currentPath.Substring(currentPath.Length - 1, 1) != "\\" ? currentPath + "\\" : currentPath;
            _productInfoFullPath = currentPath + productInforFileName;

            // Skips index 0 (header) and the last index (signature), so only the middle records
            // become AnswerData.
            for (int i = 1; i < (dataList.Count - 1); i++)
            {
                List<byte[]> answerDataList = convertingService.GetValues(dataList[i]);
                // One malformed record aborts the whole table, and the entries parsed before it
                // are discarded along with the object.
                if (answerDataList.Count != DATAENTRY_COUNT)
                {
                    string errorMessage = CreateAnswerDataTableLogMessage(MessageResources.ErrorMsg_FailedToRead, dataList.Count, binaryFile, fileInfo);
                    throw new ErrorException(MessageResources.ErrorMsg_FailedToRead, errorMessage);
                }
                AnswerData answerData = new AnswerData(answerDataList);
                _answerDataList.Add(answerData);
            }

            _signeture = dataList[dataList.Count - 1];
        }

        /// <summary>
        /// Builds the log detail as tab-separated parts: the message, the record count, the product
        /// name and the table path.
        /// </summary>
        private string CreateAnswerDataTableLogMessage(string message, int dataListCount, BinaryFile binaryFile, AnswerFileInfo fileInfo)
        {
            StringBuilder messageBuilder = new StringBuilder(message);

            messageBuilder.Append("\tNumber of file data lists:");
            messageBuilder.Append(dataListCount.ToString( System.Globalization.CultureInfo.InvariantCulture ));

            messageBuilder.Append("\tProduct:");
            messageBuilder.Append(fileInfo.ProductName);

            messageBuilder.Append("\tTBL Path:");
            
            messageBuilder.Append(binaryFile.GetFullPath());

            return messageBuilder.ToString();
        }


        /// <summary>
        /// GetDataList
        /// </summary>
        /// <returns>List of AnswerData</returns>
        public List<AnswerData> GetAnswerDataList()
        {
            return _answerDataList;
        }

        /// <summary>
        /// Add method
        /// </summary>
        /// <param name="answerData">AnswerData</param>
        public void Add(AnswerData answerData)
        {
            _answerDataList.Add(answerData);
        }

        /// <summary>
        /// GetProductInfoFullPath
        /// </summary>
        /// <returns>Full path of Productinfo file</returns>
        public string GetProductInfoFullPath()
        {
            return _productInfoFullPath;
        }

        /// <summary>
        /// Verify
        /// </summary>
        /// <returns>result</returns>
        public AnswerDataVerifyResult Verify()
        {
            bool product_info_result = true;
            try
            {
                // This check runs even for invalid tables. Only ErrorException counts as a
                // failure; other exception types propagate.
                new ProductInfoRepository(_productInfoFullPath).Get();
            }
            catch (ErrorException)
            {
                product_info_result = false;
            }

            if(!_isValid)
            {
                return new AnswerDataVerifyResult(_productName, false, false, product_info_result, _binaryData);
            }

            // The bytes are taken again from the BinaryFile, not from the copy that was parsed in
            // the constructor.
            byte[] originalData = _binaryData.GetBinary();
            // Example: a 1000-byte file with a 256-byte signature hashes its first 1000 - (256 +
            // 4) = 740 bytes.
            byte[] originalDataWithoutSignature = new byte[originalData.Length - (_signeture.Length + 4)];
            Array.Copy(originalData, originalDataWithoutSignature, originalDataWithoutSignature.Length);

            SHA256 hash = new SHA256Managed();
            byte[] hashData = hash.ComputeHash(originalDataWithoutSignature);

            DecryptKey key = new DecryptKey();
            // Loads the public modulus and exponent from the XML that DecryptKey builds out of
            // appSettings.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(key.Get());
            // With SHA256 set, the deformatter checks the PKCS#1 v1.5 signature against the digest
            // computed above and returns false on a mismatch.
            RSAPKCS1SignatureDeformatter deformatter = new RSAPKCS1SignatureDeformatter(rsa);
            deformatter.SetHashAlgorithm( "SHA256" );
            bool result = deformatter.VerifySignature(hashData, _signeture);

            // Reaching this line means the file was read, so the read flag is true and only the
            // signature result varies.
            return new AnswerDataVerifyResult(_productName, true, result, product_info_result, _binaryData);
        }
    }
}
