/*
 * Holds the position and volume validation result strings produced by
 * ProcessIFExecutor.ValidateVial; they can't be changed after construction.
 */
using Chm=Calvetix.ChromeleonGCDriver;
using Calvetix.UniversalControl.ProcessInterfaces;
using UCIF=Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
  public class VialValidationResult
  {
    /// <summary>
    /// Both results default to empty strings, which the parameterless constructor keeps for modules
    /// that aren't autosamplers.
    /// </summary>
    private string _positionResult = string.Empty;
    private string _volumeResult = string.Empty;


    public VialValidationResult()
    {
    }

    /// <summary>
    /// Both strings are stored exactly as given, including null.
    /// </summary>
    public VialValidationResult(string positionResult, string volumeResult)
    {
      this._positionResult = positionResult;
      this._volumeResult = volumeResult;
    }

    //--------------------------------------------
    // プロパティ
    //--------------------------------------------

    public string PositionResult
    {
      get { return _positionResult; }
    }

    public string VolumeResult
    {
      get { return _volumeResult; }
    }
  }
}
