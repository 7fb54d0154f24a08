/*
 * Exposes the configuration a view has produced, as a string.
 */
namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
  public interface IConfigView
  {
    string Configuration { get; }
  }
}
