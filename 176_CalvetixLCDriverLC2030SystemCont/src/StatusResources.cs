/*
 * Binds StatusData to StatusPropertyManager through the generic UCResources base and adds no
 * members.
 */
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.SystemController {
  internal class StatusResources : UCResources<StatusData, StatusPropertyManager> {
  }
}
