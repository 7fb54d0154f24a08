/*
 * Merges the system check report data held in the command's argument into one text. When the
 * argument's Store flag is set, it writes that text to a per-connection result file and to a
 * latest-result file, and it returns the text in a MergeReportResponse. The argument also holds
 * the pressure unit and serves as the template for parsing command XML. Edits never change an
 * existing command: CreateChangedByArg and TryCreateChanged build a new command with the same
 * device and connection IDs.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using System.IO;
using System.Text;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class SystemCheckMergeCommand : ICommandWithStructArg<SystemCheckMergeReportArg>
    {
        public static readonly string SYTEMCHECK_MERGE_ID = "SystemCheckMergeReport";
        public static readonly string CATEGORY = "Standard";


        /// <summary>
        /// Holds the pressure unit, the Store flag and the report data. The public constructor
        /// creates a default argument for the given pressure unit.
        /// </summary>
        SystemCheckMergeReportArg _argumentData;

        /// <summary>
        /// One format instance, built for CATEGORY, is used both to write XML in CreateXML and to
        /// parse it in CreateNewValue.
        /// </summary>
        ICommandXMLFormatArg _format = new GCZCommandXMLFormat(CATEGORY);



        string _deviceID = string.Empty;
        string _connectionID = string.Empty;


        public SystemCheckMergeCommand(string deviceID, string connectionID, string pressureUnit)
        {
            _deviceID= deviceID;
            _connectionID = connectionID;
            _argumentData = new SystemCheckMergeReportArg(pressureUnit);
        }

        /// <summary>
        /// Keeps the given argument object as it is, without copying it. In the TryCreateChanged
        /// failure path this means the old and new commands share one argument.
        /// </summary>
        private SystemCheckMergeCommand(string deviceID, string connectionID, SystemCheckMergeReportArg argData)
        {
            _deviceID = deviceID;
            _connectionID = connectionID;
            _argumentData = argData;
        }



        /// <summary>
        /// Creates a fresh argument with the same pressure unit and copies the current value into
        /// it through Update. Callers can change the clone without touching this command.
        /// </summary>
        public SystemCheckMergeReportArg GetArgClone()
        {
            var ret = new SystemCheckMergeReportArg(_argumentData.PressureUnit);
            ret.Update(_argumentData.GetValue());
            return ret;
        }

        public virtual ICommandWithArg CreateChangedByArg(IValueAbstruct value)
        {
            var val = value as IValueStruct;
            // A null or non-struct value does not keep the current data. It produces a command
            // whose argument is a new default for the same pressure unit.
            if (val == null) return new SystemCheckMergeCommand(_deviceID, _connectionID, _argumentData.PressureUnit);

            var arg = new SystemCheckMergeReportArg(_argumentData.PressureUnit);
            arg.Update(val);
            return new SystemCheckMergeCommand(_deviceID, _connectionID, arg);
        }

        public IValueAbstruct GetDefaultArg()
        {
            return _argumentData.GetDefault();
        }

        public string GetID()
        {
            return SYTEMCHECK_MERGE_ID;
        }

        public string GetDeviceID()
        {
            return _deviceID;
        }

        public string GetDisplayName()
        {
            return DirectControlResource.System_SystemCheckMergeReport;
        }


        public string CreateXML()
        {
            var baseData = _argumentData.GetValue() as IValueXelementCreator;
            // A value that cannot build an XElement gives an empty XML string instead of an
            // exception.
            if (baseData == null) return string.Empty;

            return _format.CreateXML(baseData);
        }

        public virtual bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            // A null result means the XML could not be turned into a value. The out command is
            // still set and reuses the current argument, but the method returns false.
            var newValue = CreateNewValue(commandXML);
            if (newValue == null)
            {
                createdCommand = new SystemCheckMergeCommand(_deviceID, _connectionID, _argumentData);
                return false;
            }

            createdCommand = CreateChangedByArg(newValue);
            return true;
        }

        private IValueAbstruct CreateNewValue(string commandXML)
        {
            // The current value is the template that the format fills from the XML. Without an
            // XElement-capable value, nothing can be parsed and the method returns null.
            var baseData = _argumentData.GetValue() as IValueXelementCreator;
            if (baseData == null) return null;

            return _format.GetValue(baseData, commandXML);
        }

        public ICommandResult Execute()
        {
            //取り出し
            string txt = _argumentData.CreateMerged();

            // The merged text is built whether or not Store is set. Only the file writes depend on
            // the flag, and the returned result carries the text either way.
            if (_argumentData.Store.GetBoolValue())
            {
                var defNam = new GC2030OptionalSettings();
                // The connection ID is the per-connection part that the path creator uses to build
                // the file paths.
                var guid = _connectionID;
                var creator = new SystemCheckPathCreator(
                    defNam.SystemCheckFolderName, guid, defNam.SystemCheckLatestFileName, defNam.SystemCheckFileExtension,
                    defNam.SystemCheckTitleFormat, defNam.SystemCheckSettingFileName);

                // The false argument overwrites any existing file, and the file is written as
                // UTF-8. IO exceptions from either write are not caught in this method and leave
                // Execute without a result.
                using (var sw = new StreamWriter(creator.CreateResultFilePath(), false, Encoding.UTF8))
                {
                    sw.WriteLine(txt);
                    sw.Close();
                }

                //Latestについても同じものを書く
                using (var sw2 = new StreamWriter(creator.CreateLatestResultFilePath(), false, Encoding.UTF8))
                {
                    // The latest file gets the same text, so it always matches the most recently
                    // stored report.
                    sw2.WriteLine(txt);
                    sw2.Close();
                }
            }

            // The result always reports success, with the merged text inside the
            // MergeReportResponse.
            return new DefaultCommandResult(GetID(), null, true, string.Empty, string.Empty,
                new MergeReportResponse(GetID(), true, txt));
        }


        public void GetMessage(out string message, out string messageInvariant)
        {
            message = string.Empty;
            messageInvariant = string.Empty;
        }

        public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant)
        {
            message = string.Empty;
            messageInvariant = string.Empty;
        }

        public IIDData CreateCurrentData()
        {
            return this.GetArgClone();
        }

        public bool TryParseResponse(string responseXML, out ICommandResponse response)
        {
            // Parsing is done entirely by the MergeReportResponse constructor, and this method
            // always returns true.
            response = new MergeReportResponse(responseXML);
            return true;
        }
    }
}
