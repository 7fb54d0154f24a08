namespace Calvetix.LCDriver.LC2030.SystemController
{
   /// <summary>
   /// OEM_LC2030用のSystemController
   /// </summary>
   public class Oem2StatusUI : StatusUI
   {
      /// <summary>
      /// コンストラクタ
      /// </summary>
      public Oem2StatusUI() : base("OEM_AB100")
      {
      }
   }
}
