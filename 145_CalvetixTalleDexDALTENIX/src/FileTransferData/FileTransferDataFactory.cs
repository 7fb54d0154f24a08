/*
 * Chooses the read or write handler for a transferred file from its name. A fixed set of names,
 * built once in the static constructor, maps to the header-based handlers. Names beginning with
 * TPRG or PRET map to the time-program handler, and GERR maps to the error-log handler for reading
 * only. Any other name yields null, so callers must check the result.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.TalleDex.DALTENIX.FileTransferData
{
    class FileTransferDataFactory
    {
        /// <summary>
        /// Only the keys matter: every value is true and lookups use ContainsKey. Matching is exact
        /// and case-sensitive under the default comparer.
        /// </summary>
        private static Dictionary<string, bool> _fileNameFileWithHeader;

        static FileTransferDataFactory()
        {
            _fileNameFileWithHeader = new Dictionary<string, bool>();
            List<string> fileNameList = new List<string>();

            fileNameList.Add("INST");
            fileNameList.Add("CONFG");
            fileNameList.Add("MONIT");
            fileNameList.Add("STATS");
            fileNameList.Add("AOCMNT");
            fileNameList.Add("ACFG1");
            fileNameList.Add("ACFG2");
            fileNameList.Add("DSET");

            string file = string.Empty;
            // 100626 FILE0-9, BAKE0-9 追加
            for (int i = 0; i < 10; i++){
                file = string.Format("FILE{0}", i);
                fileNameList.Add(file);

                file = string.Format("BAKE{0}", i);
                fileNameList.Add(file);
            }

            // 100907 ASET10-ASET29 追加
            for (int i = 10; i < 30; ++i) {
                // ASET10 through ASET29: the bound 30 is exclusive, so twenty names.
                file = string.Format("ASET{0}", i);
                fileNameList.Add(file);
            }

            // 131127 HCFG/HSETx ADD
            fileNameList.Add("HCFG");
            // The loop starts at 1, so HSET1 through HSET9 are added and HSET0 is not.
            for (int i = 1; i < 10; i++)
            {
                file = string.Format("HSET{0}", i);
                fileNameList.Add(file);
            }

            foreach (string fileName in fileNameList) {
                // Dictionary.Add throws on a duplicate key, so each name must appear once in the
                // list. Otherwise the type initializer fails and every later use of the factory
                // throws TypeInitializationException.
                _fileNameFileWithHeader.Add(fileName, true);
            }
        }

        private static bool IsFileWithHeaderReadData(string fileName) {
            if (_fileNameFileWithHeader.ContainsKey(fileName)) {
                return true;
            }
            else {
                return false;
            }
        }

        public IFileReadData CreateReadFileData(string fileName) {
            IFileReadData readData = null;
            // The header list is checked before the prefix rules, so a listed name always gets the
            // header handler. A null fileName throws ArgumentNullException in ContainsKey.
            if (IsFileWithHeaderReadData(fileName)) {
                readData = new FileWithHeaderReadData();
            }
            // 090909 ErrorLog, time program added
            else if (fileName.StartsWith("TPRG") || fileName.StartsWith("PRET")) {
                readData = new TimeProgramFileData();
            }
            else if (fileName == "GERR") {
                // GERR must match exactly, unlike the TPRG and PRET prefixes.
                readData = new ErrorLogReadData();
            }

            return readData;
        }

        /// <summary>
        /// Follows CreateReadFileData but has no GERR branch, so the error log can be read but
        /// yields null for writing. TimeProgramFileData serves both directions.
        /// </summary>
        public IFileWriteData CreateFileWriteData(string fileName) {
            IFileWriteData writeData = null;
            if (IsFileWithHeaderReadData(fileName)) {
                writeData = new FileWithHeaderWriteData();
            }
            else if (fileName.StartsWith("TPRG") || fileName.StartsWith("PRET")) {
                writeData = new TimeProgramFileData();
            }

            return writeData;
        }
    }
}
