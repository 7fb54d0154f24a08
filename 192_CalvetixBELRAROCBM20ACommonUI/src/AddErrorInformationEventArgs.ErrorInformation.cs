using System;
using Calvetix.BELRARO.CBM20A.CommonData;
using ErrorInformation = Calvetix.BELRARO.CBM20A.CommonUI.MethodBaseUI.ErrorInformation;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
	/// <summary>
	/// エラー情報追加通知 引数
	/// </summary>
	public partial class AddErrorInformationEventArgs : EventArgs
	{
		private ErrorInformation _ei;

		/// <summary>
		/// エラー情報
		/// </summary>
		public ErrorInformation ErrorInformation
		{
			get { return this._ei; }
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ei">エラー情報</param>
		public AddErrorInformationEventArgs(ErrorInformation ei)
		{
			this._ei = ei;
		}
	}
}
