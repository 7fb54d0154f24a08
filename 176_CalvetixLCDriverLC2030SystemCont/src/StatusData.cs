/*
 * Holds one status snapshot of the system controller, exchanged as XML under the root element
 * CombinedSysconStatus. The static constructor builds a single XmlSerializer once and exposes it
 * through Serializer, which StatusUIData uses to parse incoming status text into this type. Clone
 * goes through the protected copy constructor. That constructor deep-copies the system check and
 * auto purge objects and copies every other value as is, so those nested objects are not shared
 * between a snapshot and its source.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.SystemController.Serializers.StatusData;

namespace Calvetix.LCDriver.LC2030.SystemController {
  [Serializable]
  [XmlRoot("CombinedSysconStatus")]
  public class StatusData : UCStatusDataBase, ICloneable {
    /// <summary>
    /// Created once in the static constructor and shared by all instances through Serializer.
    /// </summary>
    private static XmlSerializer _xmlSerializer;
    public int    Event               { get; set; }
    public double StopTime            { get; set; }
    public double RunTime             { get; set; }
    public int    SilStatus           { get; set; }
    /// <summary>
    /// StatusUIData passes Status1 to Status6 as raw ints to ConvertSystemControllerStatus, and
    /// Status6 also feeds IsSystemPowerDown there.
    /// </summary>
    public int    Status1             { get; set; }
    public int    Status2             { get; set; }
    public int    Status3             { get; set; }
    public int    Status4             { get; set; }
    public int    Status5             { get; set; }
    public int    Status6             { get; set; }
    public int    RidStatus           { get; set; }
    public int    ErrorStatus         { get; set; }
    public int    NotReadyStatus      { get; set; }
    public bool   Activate            { get; set; }
    public bool   PumpOn              { get; set; }
    public bool   OvenOn              { get; set; }

    public EnumSystemCheckState              SystemCheckRunState { get; set; }
    public SystemCheckTimeTable              SystemCheckTimeTable { get; set; }
    public SystemCheckProgress               SystemCheckProgress { get; set; }
    public string                            SystemCheckLastResult { get; set; }
    public string                            SystemCheckLastDateChecked { get; set; }
    public EnumAutoPurgeRunState             AutoPurgeRunState { get; set; }
    public AutoPurgeMethodData               AutoPurgeMethod { get; set; }
    public AutoPurgeStatusData               AutoPurgeStatus { get; set; }
    public ErrorDetailData                   ErrorDetail { get; set; }

    public bool   Analog_DataAcquisition { get; set; }
    public double Analog_Signal          { get; set; }

    /// <summary>
    /// Creates both auto purge objects up front, because the copy constructor calls Clone on them
    /// without a null check. The system check objects are left null.
    /// </summary>
    public StatusData() {
      AutoPurgeMethod = new AutoPurgeMethodData();
      AutoPurgeStatus = new AutoPurgeStatusData();
    }

    /// <summary>
    /// Copy constructor behind Clone. The four nested objects are cloned, so the copy does not
    /// share them with the source. The auto purge objects must be non-null here or the Clone
    /// call throws.
    /// </summary>
    protected StatusData(StatusData obj) {
      Event = obj.Event;
      StopTime = obj.StopTime;
      RunTime = obj.RunTime;
      SilStatus = obj.SilStatus;
      Status1 = obj.Status1;
      Status2 = obj.Status2;
      Status3 = obj.Status3;
      Status4 = obj.Status4;
      Status5 = obj.Status5;
      Status6 = obj.Status6;
      RidStatus = obj.RidStatus;
      ErrorStatus = obj.ErrorStatus;
      NotReadyStatus = obj.NotReadyStatus;
      Activate = obj.Activate;
      PumpOn = obj.PumpOn;
      OvenOn = obj.OvenOn;

      SystemCheckRunState = obj.SystemCheckRunState;
      // The default constructor does not create SystemCheckTimeTable or SystemCheckProgress, so
      // they are cloned only when set.
      SystemCheckTimeTable = obj.SystemCheckTimeTable == null ? null : (SystemCheckTimeTable)obj.SystemCheckTimeTable.Clone();
      SystemCheckProgress = obj.SystemCheckProgress == null ? null : (SystemCheckProgress)obj.SystemCheckProgress.Clone();
      SystemCheckLastResult = obj.SystemCheckLastResult;
      SystemCheckLastDateChecked = obj.SystemCheckLastDateChecked;
      AutoPurgeRunState = obj.AutoPurgeRunState;
      AutoPurgeMethod = (AutoPurgeMethodData)obj.AutoPurgeMethod.Clone();
      AutoPurgeStatus = (AutoPurgeStatusData)obj.AutoPurgeStatus.Clone();

      // ErrorDetail is assigned directly rather than cloned, so the copy refers to the same object
      // as the source.
      ErrorDetail = obj.ErrorDetail;
      Analog_DataAcquisition = obj.Analog_DataAcquisition;
      Analog_Signal = obj.Analog_Signal;
    }

    /// <summary>
    /// Returns object to satisfy ICloneable, so callers cast the result back to StatusData.
    /// </summary>
    public object Clone() {
      return new StatusData(this);
    }

    internal static XmlSerializer Serializer {
      get { return _xmlSerializer; }
    }
    static StatusData() {
      _xmlSerializer = new StatusDataSerializer();
    }
  }
}
