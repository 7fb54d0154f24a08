/*
 * Reads product information from an XML file and adds a serial number read from a sidecar file in
 * the same folder. It writes a new serial number through an ElevatedLauncher. The constructor
 * derives both paths once, Get deserializes the main file and then reads the sidecar if present,
 * and Store passes quoted arguments to the launcher.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using VerifyTool.InfrastructureLayer;
using VerifyTool.Resource;

namespace VerifyTool.DomainLayer
{
    public class ProductInfoRepository
    {
        private string _fullPath = null;
        private string _fullPathToAppendInfo = null;
        private readonly string SERIAL_NUMBER_FILE_NAME_LAST = "SN.xml";

        public ProductInfoRepository(string path)
        {
            try
            {
                _fullPath = Path.GetFullPath(path);
            }
            catch
            {
                // Path.GetFullPath throws for an invalid path; the failure is reported with the
                // current directory and the given path.
                throw new ErrorException(MessageResources.ErrorMsg_FileNotFound , "File not found [Parent]" + Path.GetFullPath(@".\") + "[Child]" + path);
            }

            string directoryPath = Path.GetDirectoryName(_fullPath);
            // Adds a trailing backslash unless one is present, as for a drive root; e.g.
            // C:\data\prod.xml gives directory C:\data\ and, below, sidecar C:\data\prodSN.xml.
            directoryPath = ((directoryPath.Substring(directoryPath.Length -1, 1) == @"\") ? directoryPath : directoryPath + @"\");

            StringBuilder pathBuilder = new StringBuilder(directoryPath);
            pathBuilder.Append(Path.GetFileNameWithoutExtension(path));
            pathBuilder.Append(SERIAL_NUMBER_FILE_NAME_LAST);
            _fullPathToAppendInfo = pathBuilder.ToString();
        }

        public string GetRepositoryID()
        {
            return _fullPath;
        }

        public void Store(ProductInfo productInfo, ElevatedLauncher writer)
        {
            if ( writer == null )
            {
                return ;
            }
            writer.Run(QuoteArgument(productInfo.ProductNumber) + " \"" + _fullPathToAppendInfo + "\"",true);
        }

        /// <summary>
        /// Quotes a value for a Windows command line. A run of n backslashes stays as is, except
        /// before a double quote, where it becomes 2n+1 backslashes plus the quote, and at the end,
        /// where it is doubled. E.g. a\"b yields "a\\\"b" and x\ yields "x\\".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder builder = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                builder.Append('\\', (c == '"') ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                builder.Append(c);
            }
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }

        public ProductInfo Get()
        {
            if (File.Exists(_fullPath) == false)
            {
                //ファイルが存在しない
                throw new ErrorException(MessageResources.ErrorMsg_FileNotFound + " (" + Path.GetFileName(_fullPath) + ")");
            }

            ProductInfo productInfo;
            try
            {
                //ファイル基本情報XMLファイルからロード

                XmlSerializer deserializer = new XmlSerializer(typeof(ProductInfo));
                // Any failure opening or deserializing the file, including the inner rethrow, ends
                // as one FailedToRead ErrorException from the outer catch.
                FileStream stream = new FileStream(_fullPath, FileMode.Open, FileAccess.Read);
                try
                {
                    productInfo = (ProductInfo)deserializer.Deserialize(stream);
                }
                catch
                {
                    throw new ErrorException(MessageResources.ErrorMsg_FailedToRead + " (" + Path.GetFileName(_fullPath) + ")");
                }
                finally
                {
                    stream.Close();
                }
            }
            catch
            {
                throw new ErrorException(MessageResources.ErrorMsg_FailedToRead + " (" + Path.GetFileName(_fullPath) + ")");
            }

            // With no sidecar file the product gets the NotApplicable text as its number and is
            // marked through SetNoUseSerianNo.
            if (File.Exists(_fullPathToAppendInfo) == false)
            {
                //付加情報が存在しない
                productInfo.ProductNumber = UnitResource.NotApplicable;
                productInfo.SetNoUseSerianNo();
                return productInfo;
            }

            SerialNo.SerialNoReadResult res;
            res = (new SerialNo.SerialNoReader(_fullPathToAppendInfo)).GetSerialNo();
            // A failed sidecar read throws with the reader's own message.
            if (res.IsSuccessed() == false)
            {
                throw new ErrorException(res.GetMessage());
            }
            productInfo.ProductNumber = res.GetSerialNo();
            return productInfo;
        }
    }
}
