using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Calvetix.TalleDex.DALTENIX.FileTransferData;
using Calvetix.GCDriver.NCBMNET;
using Calvetix.TalleDex.DALTENIX.Command_ParameterID;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Common
{
	/// <summary>
	/// Class that put together parameter to download
	/// </summary>
	internal class GCParam
	{
		#region Field

		/// <summary>
		/// Indicates to whether is used Demo
		/// </summary>
		private bool _demo;

		/// <summary>
		/// Holds optional settings
		/// </summary>
		private IOptionalSettings _optionalSettings;

		/// <summary>
		/// Data class used when reading device file "CONFG.IMG"
		/// </summary>
		private FileWithHeaderReadData _readConfgData = new FileWithHeaderReadData();

		/// <summary>
		/// Data class used when reading device file "FILE0.IMG"
		/// </summary>
		private FileWithHeaderReadData _readFile0Data = new FileWithHeaderReadData();

		/// <summary>
		/// Data class used when reading device file "ACFG1.IMG"
		/// </summary>
		private FileWithHeaderReadData _readAoc1CfgData = new FileWithHeaderReadData();

		/// <summary>
		/// Data class used when reading device file "ACFG2.IMG"
		/// </summary>
		private FileWithHeaderReadData _readAoc2CfgData = new FileWithHeaderReadData();

		/// <summary>
		/// Data class used when reading device file "ASET10.IMG"
		/// </summary>
		private FileWithHeaderReadData _readAoc1SetData = new FileWithHeaderReadData();

		/// <summary>
		/// Data class used when reading device file "ASET20.IMG"
		/// </summary>
		private FileWithHeaderReadData _readAoc2SetData = new FileWithHeaderReadData();

		/// <summary>
		/// Data class used when reading device file "DSET.IMG"
		/// </summary>
		private FileWithHeaderReadData _readDSetData = new FileWithHeaderReadData();

        /// <summary>
        /// Data class used when reading device file "TPRG0.IMG"
        /// </summary>
        private TimeProgramFileData _readTimeProgData = new TimeProgramFileData();

        /// <summary>
        /// Data class used when reading device file "PRET0.IMG"
        /// </summary>
        private TimeProgramFileData _readPrerunProgData = new TimeProgramFileData();

		/// <summary>
		/// Data class used when writing device file "CONFG.IMG"
		/// </summary>
		private FileWithHeaderWriteData _writeConfgData = new FileWithHeaderWriteData();
		
        /// <summary>
        /// Data class used when writing device file "FILE0.IMG"
        /// </summary>
        private FileWithHeaderWriteData _writeFile0Data = new FileWithHeaderWriteData();
		
        /// <summary>
        /// Data class used when writing device file "ACFG1.IMG"
        /// </summary>
        private FileWithHeaderWriteData _writeAocCfg1Data = new FileWithHeaderWriteData();
		
        /// <summary>
        /// Data class used when writing device file "ACFG2.IMG"
        /// </summary>
        private FileWithHeaderWriteData _writeAocCfg2Data = new FileWithHeaderWriteData();
		
        /// <summary>
        /// Data class used when writing device file "ASET10.IMG"
        /// </summary>
        private FileWithHeaderWriteData _writeAoc1SetData = new FileWithHeaderWriteData();

		/// <summary>
		/// Data class used when writing device file "ASET20.IMG"
		/// </summary>
		private FileWithHeaderWriteData _writeAoc2SetData = new FileWithHeaderWriteData();

		/// <summary>
		/// Data class used when writing device file "DSET.IMG"
		/// </summary>
		private FileWithHeaderWriteData _writeDSetData = new FileWithHeaderWriteData();

        /// <summary>
        /// Data class used when writing device file "TPRG0.IMG"
        /// </summary>
        private TimeProgramFileData _writeTimeProgData = new TimeProgramFileData();

        /// <summary>
        /// Data class used when writing device file "PRET0.IMG"
        /// </summary>
        private TimeProgramFileData _writePrerunProgData = new TimeProgramFileData();

        /// <summary>
        /// buffer used when reading device file(make only one instance)
        /// </summary>
        private byte[] _readFileBuffer = new byte[30000];

		#endregion

        /// <summary>
        /// Constructor
        /// </summary>
		private GCParam()
		{
		}
		
        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="src">Source Data</param>
		private GCParam(GCParam src)
		{
        }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="demo">demo (True:Is Demo False:not Demo)  </param>
		/// <param name="optionalSettings">OptionalSettings</param>
		public GCParam(bool demo, IOptionalSettings optionalSettings)
		{
			// A null optionalSettings is allowed; Download only checks it before deciding whether
			// to log the parameters.
			_demo = demo;
			_optionalSettings = optionalSettings;
		}

		
        /// <summary>
        /// Initializes data and updates all
        /// data from gas chromatography
        /// </summary>
        /// <param name="crComm">CommunicationInterfaceNET</param>
		public void Initialize(ICRComm crComm)
		{
			// Every read container is replaced, so values from an earlier connection or an earlier
			// demo session never survive a re-initialize.
			_readConfgData = new FileWithHeaderReadData();
			_readFile0Data = new FileWithHeaderReadData();
			_readAoc1CfgData = new FileWithHeaderReadData();
			_readAoc2CfgData = new FileWithHeaderReadData();
			_readAoc1SetData = new FileWithHeaderReadData();
			_readAoc2SetData = new FileWithHeaderReadData();
			_readDSetData = new FileWithHeaderReadData();
            _readTimeProgData = new TimeProgramFileData();
            _readPrerunProgData = new TimeProgramFileData();

            // Set Items for Demo Mode
            if (_demo == true)
            {
				// In demo mode no device file is ever read, so each container is given its
				// parameter IDs up front; otherwise GetValue would find no entry for any command.
				this.AddParameterIDsForDemo("CONFG", _readConfgData);
            	this.AddParameterIDsForDemo("FILE0", _readFile0Data);
            	this.AddParameterIDsForDemo("ACFG1", _readAoc1CfgData);
            	this.AddParameterIDsForDemo("ACFG2", _readAoc2CfgData);
            	this.AddParameterIDsForDemo("ASET10", _readAoc1SetData);
            	this.AddParameterIDsForDemo("ASET20", _readAoc2SetData);
            	this.AddParameterIDsForDemo("DSET", _readDSetData);

                // This must run after the IDs are registered, because OverwriteValues writes into
                // the entries they create.
                this.SetInitialValuesForDemo();
            }
            
			// In demo mode Update returns at once without touching crComm, so a null crComm is
			// accepted there.
			this.Update(crComm);
		}

		/// <summary>
		/// Set intlal values for Demo
		/// </summary>
		private void SetInitialValuesForDemo()
		{
            // This guard keeps real device data from being overwritten if the method is ever
            // called outside demo mode.
            if (_demo == false)
            {
                return ;
            }

			List<KeyValuePair<ushort, float>> values = new List<KeyValuePair<ushort,float>>();
            values.Add(new KeyValuePair<ushort, float>(CommandParameterIDProvider.CommandToID("DCON", ECommandType.GetSet), 15));
            values.Add(new KeyValuePair<ushort, float>(CommandParameterIDProvider.CommandToID("PCON", ECommandType.GetSet), 15));
            // The demo values are stored as float, so 0xFFFF becomes 65535.0f.
            values.Add(new KeyValuePair<ushort, float>(CommandParameterIDProvider.CommandToID("FCON", ECommandType.GetSet), 0xFFFF));
            values.Add(new KeyValuePair<ushort, float>(CommandParameterIDProvider.CommandToID("EFON", ECommandType.GetSet), 0xFFFF));
            values.Add(new KeyValuePair<ushort, float>(CommandParameterIDProvider.CommandToID("OFO1", ECommandType.GetSet), 0xFFFF));
            values.Add(new KeyValuePair<ushort, float>(CommandParameterIDProvider.CommandToID("OFO2", ECommandType.GetSet), 0xFFFF));
            _readConfgData.OverwriteValues(values);

            values.Clear();
            // The four SDN entries get the distinct values 1 to 4.
            values.Add(new KeyValuePair<ushort, float>(CommandParameterIDProvider.CommandToID("SDN1", ECommandType.GetSet), 1));
            values.Add(new KeyValuePair<ushort, float>(CommandParameterIDProvider.CommandToID("SDN2", ECommandType.GetSet), 2));
            values.Add(new KeyValuePair<ushort, float>(CommandParameterIDProvider.CommandToID("SDN3", ECommandType.GetSet), 3));
            values.Add(new KeyValuePair<ushort, float>(CommandParameterIDProvider.CommandToID("SDN4", ECommandType.GetSet), 4));
            _readFile0Data.OverwriteValues(values);
		}

		/// <summary>
		/// Add parameter ID for Demo
		/// </summary>
		/// <param name="fileName">command file name string</param>
		/// <param name="readData">File Reading dataClass used Demo</param>
		private void AddParameterIDsForDemo(string fileName, FileWithHeaderReadData readData)
		{
			List<string> commandList = null;
			List<ushort> ids = new List<ushort>();
			List<ushort> supportedLimitParams = new List<ushort>();
			
			// The command list comes from CommandFileNameProvider, while IDs come from
			// CommandParameterIDProvider; the two tables are not guaranteed to match.
			commandList = CommandFileNameProvider.FileNameToCommands(fileName);

			foreach(string command in commandList)
			{
				try
				{
					ushort paramId = CommandParameterIDProvider.CommandToID(command, ECommandType.GetSet);
					ids.Add(paramId);
					// A command ending in "$" is registered both as an ordinary ID and as a limit
					// parameter.
					if(command.EndsWith("$") == true)
					{
						supportedLimitParams.Add(paramId);
					}
				}
				catch(Exception)
				{
					// Command in commandFileNameProvider might be not registered at commandParameterIDProvider.
					// However, since it is a slight norm, it is assumed to be Demo.
				}
			}
			// Commands whose ID lookup threw are left out, so the demo container holds only the
			// IDs that resolved.
			readData.SetIdsForDemo(ids, supportedLimitParams);
		}
		
        /// <summary>
        /// Updates all data from gas chromatography 
        /// </summary>
        /// <param name="crComm">CommunicationInterfaceNET</param>
		public void Update(ICRComm crComm)
		{
			if(_demo == true)
			{
				this.UpdateDemo();
				return;
			}

			if(crComm == null)
			{
				// Outside demo mode a connection is required; ReadFile would otherwise fail on its
				// first call.
				throw new ArgumentNullException();
			}

            // start and end are measured but never used.
            int start = Environment.TickCount;

			// The files are read in a fixed order, and the first failed read throws, so the files
			// after it keep their previous contents.
			this.ReadFile("CONFG", crComm, _readConfgData);
			this.ReadFile("FILE0", crComm, _readFile0Data);
			this.ReadFile("ACFG1", crComm, _readAoc1CfgData);
			this.ReadFile("ACFG2", crComm, _readAoc2CfgData);
			this.ReadFile("ASET10", crComm, _readAoc1SetData);
			this.ReadFile("ASET20", crComm, _readAoc2SetData);
			this.ReadFile("DSET", crComm, _readDSetData);
            // The time-program and prerun files are refreshed here but have no command mapping;
            // GetTargetReadData cannot reach them.
            this.ReadFile("TPRG0", crComm, _readTimeProgData);
            this.ReadFile("PRET0", crComm, _readPrerunProgData);
 
            int end = Environment.TickCount;
		}

		/// <summary>
		/// Updates all data used Demo.
		/// </summary>
		private void UpdateDemo()
		{
		}

        /// <summary>
        /// Updates the data match with the command. 
        /// When the command of the same file as one that already read, I read new data from GC.
        /// </summary>
        /// <param name="command">command string</param>
        /// <param name="crComm">CommunicationInterfaceNET</param>
        public void UpdateOnlyFileInCommand(string command, ICRComm crComm)
        {
            string fileName = string.Empty;

            try
            {
                int start = Environment.TickCount;

                fileName = CommandFileNameProvider.CommandToFileName(command, ECommandType.GetSet);
                // A "DIRECT" mapping means the command is not backed by a device file, so there is
                // nothing to refresh.
                if(fileName == "DIRECT")
                {
                    return;
                }

                // Only the file that owns the command is reread, which is cheaper than a full
                // Update.
                FileWithHeaderReadData targetData = this.GetTargetReadData(command);
                this.ReadFile(fileName, crComm, targetData);

                int end = Environment.TickCount;
            }
            catch (Exception excep)
            {
                // Any failure, including an unmapped command or a read error, is logged as a
                // warning and swallowed, so callers keep the previously cached values.
                NCBMLogger.Logger.LogException(ELogLevel.Warn, string.Format("UpdateOnlyFileInCommand({0}), FileName:{1}", command, fileName), excep);
            }
        }

		/// <summary>
		/// Read the data from a device, made corresponding file
		/// </summary>
		/// <param name="fileName">file name</param>
		/// <param name="crComm"> CommunicationInterfaceNET</param>
		/// <param name="readData">data read</param>
		private void ReadFile(string fileName, ICRComm crComm, IFileReadData readData)
        {
			uint readSize = 0;
			// The one shared 30000-byte buffer is passed by ref, so the device layer can use it
			// without a new allocation on every read.
			CRError crError = crComm.Read(fileName, ref _readFileBuffer, (uint)_readFileBuffer.Length, out readSize);
			if(crError != CRError.OK)
			{
				// Any nonzero CRError aborts the read before the cached data is touched.
				throw new System.InvalidOperationException(crError.ToString());
			}

            // An empty read leaves the cached data as it was instead of clearing it.
            if (readSize == 0)
            {
                return ;
            }

			// The bytes are copied out so the cached data never aliases the shared buffer, which
			// the next read overwrites.
			byte[] readBytes = new byte[readSize];
			Buffer.BlockCopy(_readFileBuffer, 0, readBytes, 0, (int)readSize);
			// The container is locked while its bytes are replaced, so a reader that also locks it
			// sees either the old or the new contents, never a mix.
			lock(readData)
			{
				readData.SetBytes(readBytes);
			}
		}

		/// <summary>
		/// Gets current value for a command
		/// </summary>
		/// <typeparam name="T">float or string</typeparam>
		/// <param name="command">command string</param>
		/// <returns>current value</returns>
		
		public T GetValue<T>(string command)
		{
			// This throws ArgumentException for a command that maps to no header file, including
			// the time-program files.
			FileWithHeaderReadData targetData = this.GetTargetReadData(command);

			ushort paramId = CommandParameterIDProvider.CommandToID(command, ECommandType.GetSet);
			return targetData.GetValue<T>(paramId);
		}

		/// <summary>
		/// Overwrites value for up-to-date command(does not read device by the next Update)
		/// ex...When you connect again after the device status is changed by other TalleDex (after switching the tab), 
		/// it is used to immediately press the result without reading the device.
		/// </summary>
		/// <typeparam name="T">float or string</typeparam>
		/// <param name="command">command string</param>
		/// <param name="value">parameter value</param>
		public void OverwriteValue<T>(string command, T value)
		{
			FileWithHeaderReadData targetData = GetTargetReadData(command);

			ushort paramId = CommandParameterIDProvider.CommandToID(command, ECommandType.GetSet);

			// A string goes to the string overload; any other T is converted to float, so a value
			// that Convert.ToSingle cannot handle throws here.
			if(typeof(T).Equals(typeof(string)))
			{
				string svalue = value as string;
				targetData.OverwriteValue(paramId, svalue);
			}
			else
			{
				// Numeric types such as int or double are narrowed to float.
				float fvalue = Convert.ToSingle(value);
				targetData.OverwriteValue(paramId, fvalue);
			}
		}

		/// <summary>
		/// Set value by command for downLoad
		/// </summary>
		/// <typeparam name="T">float or string</typeparam>
		/// <param name="command">command string</param>
		/// <param name="value">parameter value</param>
		public void SetValueForDownload<T>(string command , T value)
		{
			FileWithHeaderWriteData targetData = GetTargetWriteData(command);

			ushort paramId = CommandParameterIDProvider.CommandToID(command, ECommandType.GetSet);

			// Values only accumulate in the write container; nothing is sent until Download is
			// called.
			if(typeof(T).Equals(typeof(string)))
			{
				string svalye = value as string;
				targetData.Append(paramId ,svalye);
			}

			else
			{
				float fvalue = Convert.ToSingle(value);
				targetData.Append(paramId, fvalue);
			}

			// In demo mode there is no device to echo the value back, so the read cache is updated
			// directly. Later reads then return what was set.
			if(_demo == true)
			{
				// Simulate Demo
				this.OverwriteValue<T>(command, value);
			}
		}

		/// <summary>
		/// Gets value corresponding a command for downLoad 
		/// </summary>
		/// <typeparam name="T">float or string</typeparam>
		/// <param name="command">command string</param>
		/// <returns>paramere value</returns>
		public T GetValueForDownload<T>(string command)
		{
			T returnValue = default(T);

			FileWithHeaderWriteData targetData = GetTargetWriteData(command);

			ushort paramId = CommandParameterIDProvider.CommandToID(command , ECommandType.GetSet);

			// The float branch converts back through ChangeType, so T must be a type that a float
			// can be converted to.
			if(typeof(T).Equals(typeof(string)))
			{
				string resultValue = string.Empty;
				targetData.GetValue(paramId , out resultValue);

				// When no value has been queued, this returns whatever the container's GetValue
				// leaves in resultValue.
				returnValue = (T)Convert.ChangeType(resultValue, typeof(T));
			}

			else
			{
				float resultValue = 0.0f;
				targetData.GetValue(paramId, out resultValue);

				returnValue = (T)Convert.ChangeType(resultValue, typeof(T));
			}

			return returnValue;
		}

		/// <summary>
		/// Checks wheter a parameter data for downLoad have value corresponding a command.
		/// </summary>
		/// <param name="command">command string</param>
		/// <returns>Indicates parameter value is setted</returns>
		public bool HasValueForDownload(string command)
		{
			FileWithHeaderWriteData targetData = GetTargetWriteData(command);
			ushort paramId = CommandParameterIDProvider.CommandToID(command, ECommandType.GetSet);
			return targetData.HasValue(paramId);
		}

        /// <summary>
        /// Get TimeProgramData From Target File , TimeProgram or Prerun
        /// </summary>
        /// <param name="timeProgram">Is TimeProgram?</param>
        /// <returns>TimeProgramLine List</returns>
        public List<TimeProgramFileData.TimeProgramLineData> GetTimeProgramData(bool timeProgram)
        {
            List<TimeProgramFileData.TimeProgramLineData> programData = new List<TimeProgramFileData.TimeProgramLineData>();

            TimeProgramFileData targetData = null;
            if (timeProgram == true)
            {
                targetData = _readTimeProgData;
            }
            else
            {
                targetData = _readPrerunProgData;
            }

            // This returns the container's own list rather than a copy, so changes the caller
            // makes to it also change the cached program.
            programData = targetData.List;

            return programData;
        }

        /// <summary>
        /// Set TimeProgramData for DownLoad , TimeProgram or Prerun
        /// </summary>
        /// <param name="timeProgram">Is TimeProgram?</param>
        /// <param name="data">TimeProgram Data</param>
        public void SetTimeProgramDataForDownload(bool timeProgram, List<TimeProgramFileData.TimeProgramLineData> data)
        {
            TimeProgramFileData targetData = null;
            if (timeProgram == true)
            {
                targetData = _writeTimeProgData;
            }
            else
            {
                targetData = _writePrerunProgData;
            }

            // The lines are appended to any already queued for download; they are cleared only
            // when Download finishes.
            targetData.Append(data);
        }

        /// <summary>
        /// Get File Instance used Read   pertaining to a command
        /// </summary>
        /// <param name="command">command string</param>
        /// <returns>File Instance used Read pertaining to a command</returns>
        private FileWithHeaderReadData GetTargetReadData(string command)
        {
            string fileName = string.Empty;
            FileWithHeaderReadData targetData = null;
            // Both a mapping failure and an unknown file name end in the same argument-less
            // ArgumentException.
            try
            {
                fileName = CommandFileNameProvider.CommandToFileName(command, ECommandType.GetSet);

                switch(fileName)
                {
				case "CONFG":
					targetData = _readConfgData;
					break;
				case "FILE0":
					targetData = _readFile0Data;
					break;
				case "ACFG1":
					targetData = _readAoc1CfgData;
					break;
				case "ACFG2":
					targetData = _readAoc2CfgData;
					break;
				case "ASET10":
					targetData = _readAoc1SetData;
					break;
				case "ASET20":
					targetData = _readAoc2SetData;
					break;
				case "DSET":
					targetData = _readDSetData;
					break;

				default:
					throw new ArgumentException();
                }
            }
            catch(Exception)
            {
                targetData = null;
            }
            
            if(targetData == null)
            {
                throw new ArgumentException();
            }

            return targetData;
        }

		/// <summary>
		/// Get File Instance used Write   pertaining to a command
		/// </summary>
		/// <param name="command">command string</param>
		/// <returns>File Instance used Write pertaining to a command</returns>
		private FileWithHeaderWriteData GetTargetWriteData(string command)
		{
			string fileName = string.Empty;
			FileWithHeaderWriteData targetData = null;
			
			try
			{
				fileName = CommandFileNameProvider.CommandToFileName(command, ECommandType.GetSet);

				switch(fileName)
				{
				case "CONFG":
					targetData = _writeConfgData;
					break;
				case "FILE0":
					targetData = _writeFile0Data;
					break;
				case "ACFG1":
					targetData = _writeAocCfg1Data;
					break;
				case "ACFG2":
					targetData = _writeAocCfg2Data;
					break;
				case "ASET10":
					targetData = _writeAoc1SetData;
					break;
				case "ASET20":
					targetData = _writeAoc2SetData;
					break;
				case "DSET":
					targetData = _writeDSetData;
					break;

				default:
					throw new ArgumentException();
				}
			}
			catch(Exception)
            {
				targetData = null;
			}

			if(targetData == null)
			{
				throw new ArgumentException();
			}

			return targetData;
		}

        /// <summary>
        /// Set the data written to the device.
        /// </summary>
        /// <param name="crComm">CommunicationInterfaceNET</param>
		public void Download(ICRComm crComm)
		{
			// The files are written in this order, with the header files first and the
			// time-program files last.
			List<KeyValuePair<string, IFileWriteData>> files = new List<KeyValuePair<string, IFileWriteData>>();
			files.Add(new KeyValuePair<string, IFileWriteData>("CONFG", _writeConfgData));
			files.Add(new KeyValuePair<string, IFileWriteData>("FILE0", _writeFile0Data));
			files.Add(new KeyValuePair<string, IFileWriteData>("ACFG1", _writeAocCfg1Data));
			files.Add(new KeyValuePair<string, IFileWriteData>("ACFG2", _writeAocCfg2Data));
			files.Add(new KeyValuePair<string, IFileWriteData>("ASET10", _writeAoc1SetData));
			files.Add(new KeyValuePair<string, IFileWriteData>("ASET20", _writeAoc2SetData));
			files.Add(new KeyValuePair<string, IFileWriteData>("DSET", _writeDSetData));

            files.Add(new KeyValuePair<string, IFileWriteData>("TPRG0", _writeTimeProgData));
            files.Add(new KeyValuePair<string, IFileWriteData>("PRET0", _writePrerunProgData));

            // Log
            if (_optionalSettings != null && _optionalSettings.LogDownloadParam == true)
            {
                // Logging happens before any write, so the log records what was queued even if a
                // write then fails.
                this.LogDownloadParam(files);
            }

			foreach(KeyValuePair<string, IFileWriteData> kvp in files)
			{
				string fileName = kvp.Key;
				IFileWriteData data = kvp.Value;

				// Files with nothing queued are skipped, so unchanged files are never rewritten.
				if(data.HasWriteData() == true)
				{
					byte[] writeData = data.GetBytes();
					uint writeSize = 0;

					// In demo mode the write is skipped, but the queued data is still cleared
					// below.
					if(_demo == false)
					{
						NCBMPerformanceRecorder recorder = new NCBMPerformanceRecorder(string.Format("GCParam.Download() Write <fileName:{0}> <length:{1}>", fileName, writeData.Length));
						recorder.Start();

						// A failed write throws before the queue is cleared, so the queued changes
						// are kept.
						CRError crError = crComm.Write(fileName, writeData, (uint)writeData.Length, out writeSize);

						recorder.Log("write finished.");

						recorder.Stop();

						// Output log
						NCBMLogger.Logger.LogMessage(ELogLevel.Info, recorder.ToString());

						if(crError != CRError.OK)
						{
							throw new System.InvalidOperationException(crError.ToString());
						}
					}
				}
			}

			// Clearing happens after all writes so that each download sends only the changes made
			// since the previous one.
			foreach(KeyValuePair<string, IFileWriteData> kvp in files)
			{
				IFileWriteData data = kvp.Value;
				data.ClearData();
			}
		}

        /// <summary>
        /// Updates config file
        /// </summary>
        /// <param name="crComm">CommunicationInterfaceNET</param>
        public void UpdateOnlyConfgFile(ICRComm crComm)
        {
            // Demo mode has no device file to read; the demo values stay in place.
            if(_demo == true)
            {
                return;
            }

            this.ReadFile("CONFG", crComm, _readConfgData);
        }

        /// <summary>
        /// Logs Download Param 
        /// </summary>
        /// <param name="files">files to Download</param>
        private void LogDownloadParam(List<KeyValuePair<string, IFileWriteData>> files)
        {
            StringBuilder sb = new StringBuilder();

            foreach (KeyValuePair<string, IFileWriteData> kvp in files)
            {
                IFileWriteData data = kvp.Value;

                // A null entry is skipped silently, while one with no data prints "No write data".
                if (data == null)
                {
                    continue;
                }

                sb.AppendLine(string.Format("GCParam.Download() [{0}]", kvp.Key));

                if(data.HasWriteData() == false)
                {
                    sb.AppendLine("No write data");
                }
                else
                {
                    FileWithHeaderWriteData writeData = data as FileWithHeaderWriteData;
                    if(writeData != null)
                    {
                        foreach (FileWithHeaderWriteData.ValueParameter param in writeData.Values)
                        {
                            string command = CommandParameterIDProvider.IDtoCommand(param.ParamID);
                            sb.AppendLine(string.Format("{0}({1}) : {2}", param.ParamID.ToString(), command, param.Value.ToString()));
                        }
                    }
                    else
                    {
                        TimeProgramFileData timeProg = data as TimeProgramFileData;
                        if(timeProg != null)
                        {
                            sb.AppendLine(string.Format("RowCount:{0}", timeProg.ProgramRowCount));
                            // A time program with no lines is logged as a hex dump of the bytes it
                            // would send.
                            if(timeProg.List.Count > 0)
                            {
                                foreach(TimeProgramFileData.TimeProgramLineData line in timeProg.List)
                                {
                                    sb.AppendLine(string.Format("#{0}<Time:{1}><Code:{2}><Value:{3}>", line.LineNo, line.Time, line.Code, line.Value));
                                }
                            }
                            else
                            {
                                sb.AppendLine(string.Format("<SendData:{0}>", BitConverter.ToString(timeProg.GetBytes())));
                            }
                        }
                    }
                }

                sb.AppendLine();
            }

            // Output log
            NCBMLogger.Logger.LogMessage(ELogLevel.Info, sb.ToString());
        }
	}
}
