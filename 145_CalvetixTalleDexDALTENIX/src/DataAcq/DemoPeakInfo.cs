/*
 * Holds one peak's RT, FWHM and intensity as plain settable values. FWHM defaults to 0.1 when the
 * parameterless constructor is used, and the copy constructor duplicates all three fields from the
 * source.
 */
using System;

namespace Calvetix.TalleDex.DALTENIX.DataAcq
{
  [Serializable]
  public class DemoPeakInfo
  {
    #region Member Variables
    private double _peakRT;
    private double _fwhm = 0.1; //Default Value;
    private double _peakIntensity;
    #endregion

    #region Public Properties
    public double RT
    {
      get { return _peakRT; }
      set { _peakRT = value; }
    }
    public double FWHM
    {
      get{return _fwhm;}
      set{_fwhm = value;}
    }
    public double Intensity
    {
      get { return _peakIntensity; }
      set { _peakIntensity = value; }
    }
    #endregion

    public DemoPeakInfo(){}
    public DemoPeakInfo(double rtMin, double fwhm, double intensity)
    {
      // The rtMin argument becomes the RT property value.
      this._peakRT = rtMin;
      this._fwhm = fwhm;
      this._peakIntensity = intensity;
    }
    public DemoPeakInfo(DemoPeakInfo src)
    {
      this._peakRT = src._peakRT;
      this._fwhm = src._fwhm;
      this._peakIntensity = src._peakIntensity;
    }
  }
}
