/*
 * Handles direct action requests by turning each outcome into a result string labelled with the
 * command name. ExecuteAction only recognises the zero command and answers any other text with an
 * UnknownID result. Zero and SetWavelength both check the shared control's connection first and
 * report Unavailable when it is null; otherwise they hand the work to the control object.
 */
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData.Resources;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>
	/// 系统操作请求处理器
	/// </summary>
	internal class ActionRequestHandler
	{
        private ControlIF _control;

		public ActionRequestHandler( ControlIF controlIF )
		{
            _control = controlIF;
		}
		/// <summary>
		/// 执行操作
		/// </summary>
		/// <param name="command">命令</param>
		/// <returns>操作结果(XML形式)</returns>
		public string ExecuteAction( string command )
		{
			// The comparison is ordinal and case-sensitive against the enum name, so "Zero" is
			// dispatched while "zero" falls through to UnknownID.
			if( command == EnumActionCommand.Zero.ToString() )
			{
				return ResponseStringCreator.CreateResultString( command, Zero() );
			}

			ResultData resultData = ResponseStringCreator.CreateResultData( UCResourceResult.UnknownID );
			return ResponseStringCreator.CreateResultString( command, resultData );
		}
		/// <summary>
		/// 调零功能
		/// </summary>
		/// <returns>处理结果</returns>
		private ResultData Zero()
		{
            // 操作成功
            IUCResourceResult result = UCResourceResult.OK;

            // 未连接
            if ( _control.CbmConnection == null )
            {
                string msg = string.Format( MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.Zero.ToString() );
                result = UCResourceResult.Create( EResourceResult.Unavailable, msg );
            }
            // 异常
			else if ( _control.CbmConnection.KeyLock == true || _control.DetZero() == false )
			{
                string msg = string.Format( MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.Zero.ToString() );
                result = UCResourceResult.Create( EResourceResult.Unavailable, msg );
			}
            return ResponseStringCreator.CreateResultData( result );
		}

        /// <summary>
        /// 激发波长切换
        /// </summary>
        /// <param name="wavelengthRequest">激发波长</param>
        /// <returns>处理结果</returns>
        internal string SetWavelength( SetWavelengthRequest wavelengthRequest )
        {
            // 未连接
            if ( _control.CbmConnection == null )
            {
                string msg = string.Format( MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.SetWavelength.ToString() );
                ResultData errorResult = ResponseStringCreator.CreateResultData( UCResourceResult.Create( EResourceResult.Unavailable, msg ) );
                return ResponseStringCreator.CreateResultString( EnumActionCommand.SetWavelength.ToString(), errorResult );
            }

            // Whatever result the control returns is wrapped unchanged. This method is called
            // directly, not through ExecuteAction.
            ResultData resultData = ResponseStringCreator.CreateResultData( _control.SetWavelength( wavelengthRequest ) );
            return ResponseStringCreator.CreateResultString( EnumActionCommand.SetWavelength.ToString(), resultData );
        }
    }
}
