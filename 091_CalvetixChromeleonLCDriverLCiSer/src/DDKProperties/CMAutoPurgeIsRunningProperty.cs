/*
 * Reports whether the device's auto-purge is running as a 0/1 integer status. Update reads the
 * string status key "AutoPurgeRunState" from the device control and checks that it matches a
 * member name of EnumAutoPurgeRunState. It then writes 1 for Run and 0 for any other member into
 * the wrapped integer property. If the control, the integer property or a valid status value is
 * missing, it logs an error and leaves the property unchanged.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties
{
   public class CMAutoPurgeIsRunningProperty : CMProperty, ICMMonitoringPropery
   {
      #region 定数
      const string UCNameAUtoPurgeRunState = "AutoPurgeRunState";
      #endregion


      #region メンバ
      readonly IDeviceControl _control;
      DriverLogger _logger;

      /// <summary>
      /// Member names must match the status strings exactly, because Enum.IsDefined and Enum.Parse
      /// compare them case-sensitively; a value of "run" is rejected and logged instead of mapped.
      /// </summary>
      public enum EnumAutoPurgeRunState
      {
         Done,
         Run,
         Stop,
         None,
         Error,
         Cancel,
      }
      #endregion

      #region メソッド
      /// <summary>
      /// コンストラクタ
      /// </summary>
      /// <param name="control"></param>
      /// <param name="ddkKey"></param>
      /// <param name="property">存在しない場合nullが入る</param>
      public CMAutoPurgeIsRunningProperty(IDeviceControl control, string ddkKey, IProperty property, DriverLogger logger)
          : base(PropertyType.GeneralStatusType(), ddkKey, property, "")
      {
         _control = control;
         _logger = logger;
      }

      public void Update()
      {
         var prop = _property as IIntProperty;

         // The property given to the constructor may be null or may not be an integer property,
         // and either case stops here without an update.
         if (_control  == null || prop == null)
         {
            _logger.LogMessage(EAuditLevel.Error,string.Format("{0}:Fail to Update value from UC Status[{1}].", DDKKey, UCNameAUtoPurgeRunState));
            return;
         }

         //ステータス値を取得
         var val = _control.GetStatusKeyValue(UCNameAUtoPurgeRunState) as IUCKeyValueString;
         if (val == null)
         {
            _logger.LogMessage(EAuditLevel.Error, string.Format("{0}:Fail to Update value from UC Status[{1}].", DDKKey, UCNameAUtoPurgeRunState));
            return;
         }

         //UCからの値が列挙型にあるか確認
         if (val.Value == null || Enum.IsDefined(typeof(EnumAutoPurgeRunState),val.Value)==false)
         {
            _logger.LogMessage(EAuditLevel.Error, string.Format("{0}:Fail to Update value from UC Status[{1}].", DDKKey, UCNameAUtoPurgeRunState));
            return;
         }

         //RUN時のみ１、それ以外は０を出力
         int State =  (EnumAutoPurgeRunState)Enum.Parse(typeof(EnumAutoPurgeRunState), val.Value) ==  EnumAutoPurgeRunState.Run? 1 : 0;
         prop.Update(State);
      }

      #endregion
   }
}
