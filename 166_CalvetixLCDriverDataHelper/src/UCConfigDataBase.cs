/*
 * Abstract base carrying a device's serial number and ROM version as strings, both null until set.
 */
namespace Calvetix.LCDriver.DataHelper
{
    #region UCIDataValue
    /// <summary>
    /// Subsystem実データ(型変換前)値インターフェース
    /// </summary>
    public abstract class UCConfigDataBase
    {
        public string SerialNumber { get; set; }
        public string ROMVersion { get; set; }
    }
    #endregion UCIDataValue
}
