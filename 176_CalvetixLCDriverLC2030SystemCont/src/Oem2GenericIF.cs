/*
 * Selects the "OEM_AB100" system type for the system controller interface, either set directly or
 * passed to the base constructor.
 */
namespace Calvetix.LCDriver.LC2030.SystemController
{
   /// <summary>
   /// OEM_LC2030用のSystem Controllerのインターフェースクラス
   /// </summary>
   public class Oem2GenericIF : GenericIF
   {
      public Oem2GenericIF()
      {
         _systemType = "OEM_AB100";
      }

      public Oem2GenericIF(bool isInternalUse) : base(isInternalUse, "OEM_AB100")
      {
      }
   }
}
