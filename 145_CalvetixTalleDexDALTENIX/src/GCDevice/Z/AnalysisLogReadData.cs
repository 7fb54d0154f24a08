using System;
using System.Collections.Generic;
using Calvetix.TalleDex.DALTENIX.FileTransferData;
using Calvetix.TalleDex.GC2Def;
using System.ComponentModel;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
	/// <summary>
	/// This class is parsed information of Analysis log data. 
	/// Base Time is UTC.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AnalysisLogReadData : IFileReadData
	{
		#region Fields

		bool _isValid = false;
		int _fileSize = 0;
		/// <summary>
		/// Until a successful parse this holds the time of construction or of the last Clear, not
		/// an analysis time.
		/// </summary>
		DateTime _analStartTimeUTC = DateTime.UtcNow;
		float _analysisTime = 0;
		int _fileNo = 0;
		Calvetix.TalleDex.GC2Def.AnlLogErrFlg _result = Calvetix.TalleDex.GC2Def.AnlLogErrFlg.Good;
		int _errorNum = 0;

		List<ErrorData> _listErrorData = new List<ErrorData>();

		#endregion

		#region Properties

		/// <summary>
		/// Analysis start time of UTC
		/// </summary>
		public DateTime AnalysisDateTime
		{
			get { return _analStartTimeUTC; }
		}

		/// <summary>
		/// Analysis time
		/// </summary>
        public float AnalysisTime
        {
            get { return _analysisTime; }
        }

		/// <summary>
		/// Final result of the analysis
		/// </summary>
		public Calvetix.TalleDex.GC2Def.AnlLogErrFlg Result
		{
			get { return _result; }
			internal set { _result = value; }
		}

        public int ErrorNum
        {
            get { return _errorNum; }
        }

		/// <summary>
		/// Error List
		/// </summary>
		public List<ErrorData> ErrorDataList
		{
			get { return _listErrorData; }
		}

		private void Clear()
		{
			_isValid = false;
			_fileSize = 0;
			_analStartTimeUTC = DateTime.UtcNow;
			_analysisTime = 0;
			_fileNo = 0;
			_result = Calvetix.TalleDex.GC2Def.AnlLogErrFlg.Good;
			_errorNum = 0;
			_listErrorData.Clear();
		}

		/// <summary>
		/// Validity, valid when true
		/// </summary>
		public bool IsValid
		{
			get { return _isValid; }
		}

		/// <summary>
		/// File size (byte)
		/// </summary>
		public int FileSize
		{
			get {return _fileSize; }
		}

		/// <summary>
		/// Converts the byte array of the read data into a format readable on the PC side
		/// </summary>
		/// <param name="bytes">Acquired data by byte array</param>
		/// <returns>Success if true</returns>
		public bool SetBytes(byte[] bytes)
		{
			// Reset first so a failed or partial parse never leaves values from a previous call.
			Clear();
			_fileSize = bytes.Length; //Data size is total size, not related to the number

			int index = 0;
            // Header layout, 24 bytes: six UInt16 date/time fields, Single run time, UInt16 file
            // number, UInt16 result, UInt16 error count.
            ushort year = BitConverter.ToUInt16(bytes, index); index += 2;
            int iYear = year;
            ushort month = BitConverter.ToUInt16(bytes, index); index += 2;
            int iMonth = month;
            ushort day = BitConverter.ToUInt16(bytes, index); index += 2;
            int iDay = day;
            ushort hour = BitConverter.ToUInt16(bytes, index); index += 2;
            int iHour = hour;
            ushort minute = BitConverter.ToUInt16(bytes, index); index += 2;
            int iMinute = minute;
            ushort second = BitConverter.ToUInt16(bytes, index); index += 2;
            int iSecond = second;

			DateTime tempDate;
			try
			{
				// The instrument time is taken as PC local time and converted to UTC; an
				// impossible date such as month 0 throws and the data is marked invalid.
				tempDate = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond, DateTimeKind.Local);
            	_analStartTimeUTC = tempDate.ToUniversalTime();
			}
			catch (Exception)
			{
				_isValid = false;
				return _isValid;
			}

            // Reads past the end of a short array throw here and are not caught, unlike the date
            // check above.
            _analysisTime = BitConverter.ToSingle(bytes, index); index += 4;
            ushort fileNo = BitConverter.ToUInt16(bytes, index); index += 2;
            _fileNo = fileNo;
            ushort result = BitConverter.ToUInt16(bytes, index); index += 2;
			_result = (Calvetix.TalleDex.GC2Def.AnlLogErrFlg)Enum.ToObject(typeof(Calvetix.TalleDex.GC2Def.AnlLogErrFlg), result);
            ushort numError = BitConverter.ToUInt16(bytes, index); index += 2;
            _errorNum = numError;

			//Stop if there is no error
			if (_errorNum == 0)
			{
				_isValid = true;
				return _isValid;
			}

            //Error data (number of errors (numError)
            for (int i = 0; i < _errorNum; ++i)
            {
                // Error records begin right after the 24-byte header, 16 bytes each; e.g. the
                // third error (i = 2) starts at 24 + 2 * 16 = 56.
                index = 24 + i * 16;//Each error data is 16 bytes
                ErrorData errorData = new ErrorData();
                // A truncated record makes the whole log invalid; errors already added stay in the
                // list until the next Clear.
                if (!errorData.SetBytes(bytes, index))
                {
                    _isValid = false;
                    return _isValid;
                }
                _listErrorData.Add(errorData);
            }
			_isValid = true;
			return _isValid;
		}

		#endregion

		#region Inner Class

		/// <summary>
		/// Error information
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public class ErrorData
		{
			#region Fields


			AnlLogTrackFlg _trackResult = AnlLogTrackFlg.NotSoGood;
			ushort _errCode = 0;
			float _rt = 0;
			float _monitorValue = 0;
			float _targetValue = 0;

			#endregion

			#region Properties

			/// <summary>
			/// Trace result
			/// </summary>
			public Calvetix.TalleDex.GC2Def.AnlLogTrackFlg TrackResult
			{
				get { return _trackResult; }
				internal set { _trackResult = value; }
			}

			/// <summary>
			/// Error code
			/// </summary>
			public ushort ErrorCode
			{
				get { return _errCode; }
				internal set { _errCode = value; }
			}

			/// <summary>
			/// Retention time
			/// </summary>
			public float RetensionTime
			{
				get { return _rt; }
				internal set { _rt = value; }
			}

			/// <summary>
			/// Monitor value
			/// </summary>
			public float MonitorValue
			{
				get { return _monitorValue; }
				internal set { _monitorValue = value; }
			}

			/// <summary>
			/// Target value
			/// </summary>
			public float TargetValue
			{
				get { return _targetValue; }
				internal set { _targetValue = value; }
			}

			#endregion

			#region Methods

			/// <summary>
			/// Reads one 16-byte record: UInt16 track flag, UInt16 error code, then three Singles
			/// for retention time, monitor value and target value. Returns false instead of
			/// throwing if the array is too short.
			/// </summary>
			internal bool SetBytes(byte[] bytes, int startIndex)
			{
                ushort trackEnum = 0;
				try
				{
					trackEnum = BitConverter.ToUInt16(bytes, startIndex);
                    startIndex += 2;
					_trackResult = (Calvetix.TalleDex.GC2Def.AnlLogTrackFlg)Enum.ToObject(typeof(Calvetix.TalleDex.GC2Def.AnlLogTrackFlg), trackEnum);
                    _errCode = BitConverter.ToUInt16(bytes, startIndex);
                    startIndex += 2;
                    _rt = BitConverter.ToSingle(bytes, startIndex);
                    startIndex += 4;
                    _monitorValue = BitConverter.ToSingle(bytes, startIndex);
                    startIndex += 4;
                    _targetValue = BitConverter.ToSingle(bytes, startIndex);
                    startIndex += 4;
				}
				catch (Exception)
				{
					return false;
				}
                return true;
            }
			#endregion
		}

		#endregion
	}
}
