/*
 * Holds one snapshot of the PDA detector's status and settings as plain properties, serialized
 * under the XML root PDAStatus through a single shared StatusDataSerializer.
 * StatusParams.UpdateValues fills an instance field by field from a connection. Clone produces a
 * copy through the protected copy constructor, which builds new lists and a new error detail
 * instead of reusing the source's. The default constructor starts the lists empty and ErrorDetail
 * non-null, but UpdateValues may later set ErrorDetail to null, and the copy constructor accepts
 * that.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.PDA.Serializers.StatusData;

namespace Calvetix.LCDriver.CBM20A.PDA
{
	[Serializable]
	[XmlRoot("PDAStatus")]
	public class StatusData : UCStatusDataBase, ICloneable
	{
	    /// <summary>
	    /// Created once by the static constructor and shared by all instances; the assembly reaches
	    /// it through Serializer.
	    /// </summary>
	    private static XmlSerializer _xmlSerializer;

		public EnumSystemCheckState SystemCheckRunState { get; set; }
		public SystemCheckTimeTable SystemCheckTimeTable { get; set; }
		public SystemCheckProgress SystemCheckProgress { get; set; }
		public string SystemCheckLastResult { get; set; }
		public string SystemCheckLastDateChecked { get; set; }
	    public int ActionStatus { get; set; }
        public int CautionStatus { get; set; }
        public int AnalysisStatus { get; set; }
        public int LightStatus { get; set; }
        public int Event { get; set; }
        public double RunTime { get; set; }
		public double CellTemperature_Actual { get; set; }
        public double StopTime { get; set; }

        public double CellTemperature { get; set; }
        public bool UseTemperatureControl { get; set; }
        public int Lamp { get; set; }
        public bool Acquire3D { get; set; }
        public double FromWavelength3D { get; set; }
        public double ToWavelength3D { get; set; }
        public List<MethodWavelengthSetting2D> WavelengthSetting2DList { get; set; }
        /// <summary>
        /// Starts empty, yet StatusParams.UpdateValues assigns indexes 0 to 7 directly, so it must
        /// already hold at least eight entries before an update.
        /// </summary>
        public List<double> Signal2DList { get; set; }
        public double ReferenceSignal { get; set; }

        public int D2LampOperatingTime { get; set; }
        public int WLampOperatingTime { get; set; }

        public string FlowCellType { get; set; }
        public string FlowCellID { get; set; }
        public int FlowCellFunction { get; set; }
        public double FlowCellOpticalPathLength { get; set; }
        public double FlowCellVolume { get; set; }
        public double FlowCellInletVolume { get; set; }
        public double FlowCellOutletVolume { get; set; }
		public ErrorDetailData ErrorDetail { get; set; }

        public bool RunHasBeenStarted { get; set; }

		/// <summary>
		/// Runs before the type is first used, so Serializer always returns the instance built
		/// here.
		/// </summary>
		static StatusData()
		{
			_xmlSerializer = new StatusDataSerializer();
		}

		/// <summary>
		/// Gives both lists and ErrorDetail non-null starting values; the copy constructor
		/// enumerates both lists of its source and would throw on a null one.
		/// </summary>
		public StatusData()
			: base()
		{
            WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();
            Signal2DList = new List<double>();

			ErrorDetail = new ErrorDetailData();
		}

		/// <summary>
		/// Copies the base flags IsBusy, IsReady, IsError and KeyLock along with this class's
		/// properties.
		/// </summary>
		protected StatusData(StatusData obj)
		{
			IsBusy = obj.IsBusy;
			IsReady = obj.IsReady;
			IsError = obj.IsError;
			KeyLock = obj.KeyLock;

			SystemCheckRunState = obj.SystemCheckRunState;
			SystemCheckTimeTable = obj.SystemCheckTimeTable;
			SystemCheckProgress = obj.SystemCheckProgress;
			SystemCheckLastResult = obj.SystemCheckLastResult;
			SystemCheckLastDateChecked = obj.SystemCheckLastDateChecked;

		    this.ActionStatus = obj.ActionStatus;
            this.CautionStatus = obj.CautionStatus;
            this.AnalysisStatus = obj.AnalysisStatus;
            this.LightStatus = obj.LightStatus;
            this.Event = obj.Event;
		    this.RunTime = obj.RunTime;

		    this.CellTemperature_Actual = obj.CellTemperature_Actual;
		    this.UseTemperatureControl = obj.UseTemperatureControl;
		    this.StopTime = obj.StopTime;

		    this.CellTemperature = obj.CellTemperature;
            this.Lamp = obj.Lamp;
            this.Acquire3D = obj.Acquire3D;
            this.FromWavelength3D = obj.FromWavelength3D;
            this.ToWavelength3D = obj.ToWavelength3D;
            this.ReferenceSignal = obj.ReferenceSignal;

            // New lists are built so index writes on the clone, such as those in UpdateValues, do
            // not change the source's lists; each 2D wavelength setting is passed to the
            // MethodWavelengthSetting2D constructor rather than added as is.
            this.WavelengthSetting2DList = new List<MethodWavelengthSetting2D>();
            this.Signal2DList = new List<double>();

            foreach (var item in obj.WavelengthSetting2DList)
            {
                this.WavelengthSetting2DList.Add(new MethodWavelengthSetting2D(item));
            }

            foreach (var item in obj.Signal2DList)
            {
                this.Signal2DList.Add(item);
            }

            this.D2LampOperatingTime = obj.D2LampOperatingTime;
            this.WLampOperatingTime = obj.WLampOperatingTime;

            this.FlowCellType = obj.FlowCellType;
            this.FlowCellID = obj.FlowCellID;
            this.FlowCellFunction = obj.FlowCellFunction;
            this.FlowCellOpticalPathLength = obj.FlowCellOpticalPathLength;
            this.FlowCellVolume = obj.FlowCellVolume;
            this.FlowCellInletVolume = obj.FlowCellInletVolume;
            this.FlowCellOutletVolume = obj.FlowCellOutletVolume;
			// The clone always gets a new ErrorDetailData: a null source detail yields a default
			// one instead of null, and otherwise only ErrorCode, Port and ModuleType are carried
			// over.
			this.ErrorDetail = new ErrorDetailData();
			if(obj.ErrorDetail != null)
			{
				this.ErrorDetail.ErrorCode = obj.ErrorDetail.ErrorCode;
				this.ErrorDetail.Port = obj.ErrorDetail.Port;
				this.ErrorDetail.ModuleType = obj.ErrorDetail.ModuleType;
			}

			RunHasBeenStarted = obj.RunHasBeenStarted;
		}

		/// <summary>
		/// Satisfies ICloneable, so callers must cast the result back to StatusData.
		/// </summary>
		public object Clone()
		{
			return new StatusData(this);
		}

        internal static XmlSerializer Serializer
        {
            get
            {
                return StatusData._xmlSerializer;
            }
        }
	}
}
