/*
 * Holds on/off flags choosing which of four data channels and the status log are acquired; the
 * copy constructor duplicates all five flags one by one.
 */
namespace Calvetix.TalleDex.DALTENIX
{
  public class DataAcqSettings
  {
    private bool _acqCh1;
    private bool _acqCh2;
    private bool _acqCh3;
    private bool _acqCh4;
    private bool _acqStLog;

    public bool AcquireCh1
    {
      get
      {
        return this._acqCh1;
      }
      set
      {
        this._acqCh1 = value;
      }
    }

    public bool AcquireCh2
    {
      get
      {
        return this._acqCh2;
      }
      set
      {
        this._acqCh2 = value;
      }
    }

    public bool AcquireCh3
    {
      get
      {
        return this._acqCh3;
      }
      set
      {
        this._acqCh3 = value;
      }
    }

    public bool AcquireCh4
    {
      get
      {
        return this._acqCh4;
      }
      set
      {
        this._acqCh4 = value;
      }
    }

    public bool AcquireStatusLog
    {
      get
      {
        return this._acqStLog;
      }
      set
      {
        this._acqStLog = value;
      }
    }

    /// <summary>
    /// A new instance starts with every flag false, since bool fields default to false.
    /// </summary>
    public DataAcqSettings()
    {
    }

    /// <summary>
    /// Copies each of the five flags, so later changes to either object do not affect the other; a
    /// null src throws NullReferenceException.
    /// </summary>
    public DataAcqSettings(DataAcqSettings src)
    {
      this._acqCh1 = src._acqCh1;
      this._acqCh2 = src._acqCh2;
      this._acqCh3 = src._acqCh3;
      this._acqCh4 = src._acqCh4;
      this._acqStLog = src._acqStLog;
    }
  }
}
