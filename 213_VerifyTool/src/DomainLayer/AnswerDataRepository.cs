/*
 * Reads a list of AnswerFileInfo records from an XML file when constructed. Load then turns each
 * record into an AnswerDataTable built from its table file. VerifyAllAnswerTable gathers each
 * table's Verify result into a collection that it locks before returning. The intended order is
 * constructor, Load, then the query methods; before Load the table list is empty, so those methods
 * return empty results. A missing file or any failure while reading or parsing becomes an
 * ErrorException.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using VerifyTool.InfrastructureLayer;


namespace VerifyTool.DomainLayer
{    
    /// <summary>
    /// AnswerDataRepository class
    /// </summary>
    public class AnswerDataRepository
    {
        /// <summary>
        /// Set only by the constructor's deserialization.
        /// </summary>
        private List<AnswerFileInfo> _answerFileInfoList;
        /// <summary>
        /// Created empty at declaration and filled only by Load; calling Load again appends a
        /// second set of tables.
        /// </summary>
        private List<AnswerDataTable> _answerDataTables = new List<AnswerDataTable>();

        /// <summary>
        /// constructer
        /// </summary>
        /// <param name="answerDataInforFilePath">answer data file</param>
        public AnswerDataRepository(string answerDataInforFilePath)
        {
            // A relative argument is resolved against the process's current working directory.
            string fullPath = Path.GetFullPath(answerDataInforFilePath);

            if (!File.Exists(fullPath))
            {
                throw new ErrorException(MessageResources.ErrorMsg_InvalidApplication, "Missing: " + fullPath);
            }

            // The XML root must match XmlSerializer's default for List<AnswerFileInfo>, which is
            // an ArrayOfAnswerFileInfo element.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<AnswerFileInfo>));

            FileStream fileStream = new FileStream(fullPath, FileMode.Open, FileAccess.Read);

            try
            {
                // Any DTD in the document makes the reader throw, and with a null resolver no
                // external resource is fetched. Such a file is reported as a read error.
                XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                _answerFileInfoList = (List<AnswerFileInfo>)xmlSerializer.Deserialize(XmlReader.Create(fileStream, readerSettings));
            }
            catch 
            {
                // Every exception type lands here; the user message shows only the file name,
                // while the second argument carries the full path.
                throw new ErrorException(MessageResources.ErrorMsg_FailedToRead + "(" + Path.GetFileName(fullPath) + ")", "Read error:" + fullPath);
            }
            finally 
            {
                // Runs on both the success and error paths, so the stream is closed before the
                // exception leaves the constructor.
                fileStream.Close();
            }
        }

        /// <summary>
        /// GetProductInfoRepository method
        /// </summary>
        /// <returns>repository of productinfo</returns>
        public List<ProductInfoRepository> GetProductInfoRepository()
        {
            if(_answerDataTables == null)
            {
                throw new ErrorException(MessageResources.ErrorMsg_FatalError);
            }

            List<ProductInfoRepository> returnList = new List<ProductInfoRepository>();
            // One repository per table, in table order, each built from the product-info path the
            // table computed when it was constructed.
            foreach (AnswerDataTable answerData in _answerDataTables)
            {
                ProductInfoRepository productInfoRepository =
                    new ProductInfoRepository(answerData.GetProductInfoFullPath());
                returnList.Add(productInfoRepository);
            }
            return returnList;
        }

        /// <summary>
        /// GetDataList method
        /// </summary>
        /// <returns>list of AnswerDataTable</returns>
        public List<AnswerDataTable> GetDataList()
        {
            return _answerDataTables;
        }

        /// <summary>
        /// Load method
        /// </summary>
        public void Load()
        {
            // GetFullPath is evaluated here, so registry reads and file-existence checks happen at
            // load time. An exception from a table constructor stops the loop, and the tables
            // added before it stay in the list.
            foreach (AnswerFileInfo answerFileInfo in _answerFileInfoList)
            {
                AnswerDataTable answerFileEntry = new AnswerDataTable(new BinaryFile( answerFileInfo.GetFullPath() ), answerFileInfo);
                _answerDataTables.Add(answerFileEntry);
            }
        }

        /// <summary>
        /// VerifyAllAnswerTable method
        /// </summary>
        /// <returns></returns>
        public AnswerDataVerifyResultCollection VerifyAllAnswerTable()
        {
            AnswerDataVerifyResultCollection collection = new AnswerDataVerifyResultCollection();

            foreach (AnswerDataTable dataTable in _answerDataTables)
            {
                AnswerDataVerifyResult result = dataTable.Verify();
                collection.Add(result);
            }
            // Locking makes any later Add on the returned collection a silent no-op.
            collection.SetReadOnly();
            return collection;
        }
    }
}
