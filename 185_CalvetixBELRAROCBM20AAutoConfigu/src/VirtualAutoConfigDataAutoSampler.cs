/*
 * Virtual module data for the four device IDs 0x80, 0x81, 0x9A and 0x9B. The constructor picks the
 * display name from the ID. UpdateAuxEnv runs the base pass-through, then rewrites the loop-volume
 * entry through GetValveLoopVolume, which replaces it only for ID 0x81.
 */
using System.Collections.Generic;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
	/// <summary>
	/// CBMコンポーネント情報クラス
	/// </summary>
	public class VirtualAutoConfigDataAutoSampler : VirtualAutoConfigDataBase
	{
		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="deviceID"></param>
		/// <param name="romVersion"></param>
		public VirtualAutoConfigDataAutoSampler(byte deviceID, string romVersion)
			: base(deviceID, romVersion)
		{
			// Any other ID leaves Name null, because the base constructor does not set it.
			switch (deviceID)
			{
				case 0x80:		// SIL30AC
					Name = ComponentName.Module_SIL30AC;
					break;
				case 0x81:		// SIL30ACMP
					Name = ComponentName.Module_SIL30ACMP;
					break;
				case 0x9A:		// SIL20A
					Name = ComponentName.Module_SIL20A;
					break;
				case 0x9B:		// SIL20AC
					Name = ComponentName.Module_SIL20AC;
					break;
				default:
					break;
			}
		}
		#endregion

		/// <summary>
		/// オートサンプラの補助動作パラメータ情報を仮想モードに適した値に更新する。
		/// </summary>
		/// <param name="cbmParamData">オートサンプラの補助動作パラメータ情報</param>
		/// <returns>仮想モードに適した値に更新したオートサンプラの補助動作パラメータ情報</returns>
		public override CbmParamData[] UpdateAuxEnv(CbmParamData[] cbmParamData)
		{
			CbmParamData[] tempCbmParamData = base.UpdateAuxEnv(cbmParamData);

			// The list is used only for the search and holds the same element objects as the
			// array, so editing the found item changes the returned array; a null array makes this
			// constructor throw ArgumentNullException.
			List<CbmParamData> aux = new List<CbmParamData>(tempCbmParamData);

			CbmParamData auxItem;
			// 試料吸引量の値を確認
			auxItem = aux.Find(delegate(CbmParamData data) { return data.Command == VirtualAutoConfigurationIF.AuxEnvCommand_ValveLoopVolume; });
			if (auxItem != null)
			{
				auxItem.Value = GetValveLoopVolume(auxItem.Value);
			}

			return tempCbmParamData;
		}

		/// <summary>
		/// モジュールの種類に応じて、仮想ループ量の設定値を変更して返す。
		/// </summary>
		/// <param name="currentValue">仮想ループ量の現在設定値</param>
		/// <returns>モジュールの種類に応じて補正した仮想ループ量の設定値</returns>
		private string GetValveLoopVolume(string currentValue)
		{
			string retValueText = currentValue;
			// Example: for ID 0x81 any current value becomes the text MakeValueText builds from 5;
			// for ID 0x80 the current value comes back as is.
			switch (ID)
			{
				case 0x81://SIL30ACMP
					retValueText = CBMCommand.MakeValueText(5f);
					break;
			}

			return retValueText;
		}
	}
}
