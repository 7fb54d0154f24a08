/*
 * Turns immediate action commands into result strings for the caller. ExecuteAction dispatches by
 * command name, and SetWavelength takes its own typed request. Both first check the shared
 * ControlIF's CbmConnection and report Unavailable when it is null. Otherwise they hand the work
 * to the control object and wrap its outcome with ResponseStringCreator.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.ResourceInterfaces;
namespace Calvetix.LCDriver.LC2030.UVD
{
	/// <summary>
	/// 即時指令(アクション指令)項目の要求に伴う処理を実行するクラス
	/// </summary>
	internal class ActionRequestHandler
	{    
		/// <summary>コントロールインターフェース</summary>
		private ControlIF _control;

		public ActionRequestHandler(ControlIF controlIF)
		{
			_control = controlIF;
		}

		/// <summary>
		/// 即時実行指令（直接アクション指令）処理
		/// </summary>
		public string ExecuteAction(string command)
		{
			// Only the Zero command is recognized here, matched exactly against the enum member's
			// name string.
			if(command == EnumActionCommand.Zero.ToString())
			{
				return ResponseStringCreator.CreateResultString(command, Zero());
			}

			// Any other string, including an empty one, gets an UnknownID result under the same
			// command name.
			return ResponseStringCreator.CreateResultString(command,
				ResponseStringCreator.CreateResultData(UCResourceResult.UnknownID));
		}

		/// <summary>
		/// 0% 校正
		/// </summary>
		private ResultData Zero()
		{
			// Stays OK only when a connection exists, the key lock is off and DetZero returns
			// true.
			IUCResourceResult result = UCResourceResult.OK;

			if(_control.CbmConnection == null)
			{
				string message = string.Format(MessageString.DirectCommand_Failed_NotConnected,
                    EnumActionCommand.Zero.ToString());
				result = UCResourceResult.Create(EResourceResult.Unavailable, message);
			}
			else
			{
				// The || short-circuits, so DetZero is never called while the key lock is set. A
				// false return from DetZero gives the same AccessDenied result as the lock.
				if( _control.CbmConnection.KeyLock || !_control.DetZero())
				{
					string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute,
						EnumActionCommand.Zero.ToString());
                    result = UCResourceResult.Create(EResourceResult.AccessDenied, message);
				}
			}

			return ResponseStringCreator.CreateResultData(result);
		}

        /// <summary>
        /// 波長設定
        /// </summary>
        public string SetWavelength(SetWavelengthRequest wavelengthRequest)
        {
            if(_control.CbmConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.SetWavelength.ToString());
                ResultData data = ResponseStringCreator.CreateResultData(
                    UCResourceResult.Create(EResourceResult.Unavailable, message));
                return ResponseStringCreator.CreateResultString(EnumActionCommand.SetWavelength.ToString(), data);
            }

            // Once connected, the control's own result for the wavelength request is wrapped as
            // is, with no key lock check in this method.
            ResultData resultData = ResponseStringCreator.CreateResultData(_control.SetWavelength(wavelengthRequest));
            return ResponseStringCreator.CreateResultString(EnumActionCommand.SetWavelength.ToString(), resultData);
        }
	}
}
