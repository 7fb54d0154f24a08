/*
 * Snapshot of the system controller's monitored status, which StatusParams fills from the module.
 * It is written under the SysconStatus XML root through one shared StatusDataSerializer built in
 * the static constructor. Monitor values, system-check state and auto-purge state are held as
 * properties. Clone produces a copy through the protected copy constructor, which also clones the
 * nested system-check and auto-purge objects.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.SystemController.Serializers.StatusData;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    [Serializable]
    [XmlRoot("SysconStatus")]
    public class StatusData : UCStatusDataBase, ICloneable
    {
        //monitor
        public int Event { get; set; }
        public double StopTime { get; set; }
        public double RunTime { get; set; }
        public int SilStatus { get; set; }
        public int Status1 { get; set; }
        public int Status2 { get; set; }
        public int Status3 { get; set; }
        public int Status4 { get; set; }
        public int Status5 { get; set; }
        public int Status6 { get; set; }
        public int RidStatus1 { get; set; }
        public int RidStatus2 { get; set; }
        public int ErrorStatus { get; set; }
        public int NotReadyStatus { get; set; }

        public bool Activate { get; set; }
        public bool PumpOn { get; set; }
        public bool OvenOn { get; set; }


        //mon2
        public EnumSystemCheckState SystemCheckRunState { get; set; }
        /// <summary>
        /// Left null by the public constructor, unlike the two auto-purge objects.
        /// </summary>
        public SystemCheckTimeTable SystemCheckTimeTable { get; set; }
        public SystemCheckProgress SystemCheckProgress { get; set; }
        public string SystemCheckLastResult { get; set; }
        public string SystemCheckLastDateChecked { get; set; }

        //mon3

        public EnumAutoPurgeRunState AutoPurgeRunState { get; set; }
        /// <summary>
        /// Created by the public constructor. The copy constructor clones these without a null
        /// check, so setting either one to null makes Clone throw NullReferenceException.
        /// </summary>
        public AutoPurgeMethodData AutoPurgeMethod { get; set; }
        public AutoPurgeStatusData AutoPurgeStatus { get; set; }


        /// <summary>
        /// エラー発生時の付加情報
        /// </summary>
        public ErrorDetailData ErrorDetail { get; set; }


        /// <summary>
        /// Constructor.
        /// </summary>
        public StatusData()
        {
            AutoPurgeMethod = new AutoPurgeMethodData();
            AutoPurgeStatus = new AutoPurgeStatusData();
        }

        /// <summary>
        /// 直列化するXmlSerializer
        /// </summary>
        static readonly XmlSerializer _xmlSerializer;

        /// <summary>
        /// Runs once for the type, so every instance shares one serializer.
        /// </summary>
        static StatusData()
        {
            _xmlSerializer = new StatusDataSerializer();
        }

        /// <summary>
        /// 直列化するXmlSerializer
        /// </summary>
        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        #region ICloneable メンバ

        /// <summary>
        /// Value-type and string members are assigned directly, and ErrorDetail is assigned rather
        /// than cloned. The system-check and auto-purge objects are cloned through their own Clone
        /// methods.
        /// </summary>
        protected StatusData(StatusData obj)
        {
            this.Event = obj.Event;
            this.StopTime = obj.StopTime;
            this.RunTime = obj.RunTime;
            // SilStatus, RidStatus1, RidStatus2, the system-check result strings and ErrorDetail
            // are copied as well.
            this.SilStatus = obj.SilStatus;
            this.RidStatus1 = obj.RidStatus1;
            this.RidStatus2 = obj.RidStatus2;
            this.SystemCheckLastResult = obj.SystemCheckLastResult;
            this.SystemCheckLastDateChecked = obj.SystemCheckLastDateChecked;
            this.ErrorDetail = obj.ErrorDetail;
            this.Status1 = obj.Status1;
            this.Status2 = obj.Status2;
            this.Status3 = obj.Status3;
            this.Status4 = obj.Status4;
            this.Status5 = obj.Status5;
            this.Status6 = obj.Status6;
            this.ErrorStatus = obj.ErrorStatus;
            this.NotReadyStatus = obj.NotReadyStatus;
            this.Activate = obj.Activate;
            this.PumpOn = obj.PumpOn;
            this.OvenOn = obj.OvenOn;

            this.SystemCheckRunState = obj.SystemCheckRunState;
            // Null system-check members, as the public constructor leaves them, stay null in the
            // copy.
            this.SystemCheckTimeTable = obj.SystemCheckTimeTable == null ? null : (SystemCheckTimeTable)obj.SystemCheckTimeTable.Clone();
            this.SystemCheckProgress = obj.SystemCheckProgress == null ? null : (SystemCheckProgress)obj.SystemCheckProgress.Clone();

            this.AutoPurgeRunState = obj.AutoPurgeRunState;
            this.AutoPurgeMethod = (AutoPurgeMethodData)obj.AutoPurgeMethod.Clone();
            this.AutoPurgeStatus = (AutoPurgeStatusData)obj.AutoPurgeStatus.Clone();
        }

        /// <summary>
        /// Returns object, as ICloneable requires; callers cast the result back to StatusData.
        /// </summary>
        public object Clone()
        {
            return new StatusData(this);
        }

        #endregion
    }
}
