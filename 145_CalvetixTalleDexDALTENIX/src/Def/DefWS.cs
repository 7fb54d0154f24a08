/*
 * Keeps the initial names of eight heaters and exposes them, in a fixed order, through one public
 * array.
 */
namespace Calvetix.TalleDex.DALTENIX.Def
{
  internal static class DefWS
  {
    private static readonly string HeaterInitName1 = "INJ1";
    private static readonly string HeaterInitName2 = "DET1";
    private static readonly string HeaterInitName3 = "INJ2";
    private static readonly string HeaterInitName4 = "DET2";
    private static readonly string HeaterInitName5 = "AUX3";
    private static readonly string HeaterInitName6 = "AUX4";
    private static readonly string HeaterInitName7 = "AUX5";
    private static readonly string HeaterInitName8 = "SAT";
    /// <summary>
    /// Index 0 holds "INJ1" and index 7 holds "SAT"; readonly fixes only the array reference, so
    /// callers can still reassign its elements.
    /// </summary>
    public static readonly string[] HeaterInitNameArray = new string[8]
    {
      DefWS.HeaterInitName1,
      DefWS.HeaterInitName2,
      DefWS.HeaterInitName3,
      DefWS.HeaterInitName4,
      DefWS.HeaterInitName5,
      DefWS.HeaterInitName6,
      DefWS.HeaterInitName7,
      DefWS.HeaterInitName8
    };
  }
}
