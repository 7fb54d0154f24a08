/*
 * Named integer identifiers for HS20 pages, with Unknown as the enum's zero default.
 */
namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
  public enum HS20PageHelpID
  {
    Unknown = 0,
    Introduction = 0x00100001,
    UC_Config_General_AutoConfiguration = 0x00120004,
    DDK_Config_General = 0x00140012,
    DDK_Config_Modules = 0x00140014,
    DDK_PGM_HS20Option = 0x00140103
  }
}
