namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
  /// <summary>
  /// One row of a command table: the logical device that owns the command, the DDK command name
  /// and the generic-interface item ID that the command runs.
  /// </summary>
  class CommandMap
  {
    public string LogicalDeviceID { get; private set; }
    public string DDKID { get; private set; }
    public string UCID { get; private set; }

    public CommandMap( string logicalDeviceID, string ddkID, string ucID )
    {
      LogicalDeviceID = logicalDeviceID;
      DDKID = ddkID;
      UCID = ucID;
    }
  }
}
