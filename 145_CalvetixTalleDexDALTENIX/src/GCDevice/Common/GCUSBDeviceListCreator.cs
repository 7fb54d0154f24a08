/*
 * Builds the list of serial numbers for attached USB devices that belong to the given GC unit
 * type. The product ID and the device match both come from the object that
 * InstrumentDependentProcFactory creates for the unit ID. An enumerated device is listed only if
 * it passes both checks.
 */
using Calvetix.Driver.CommunicationInterfaces;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using System.Collections.Generic;
using System;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Common
{
	/// <summary>
	/// GC USBデバイスリスト作成クラス
	/// </summary>
    /// <remarks>
    /// IGCUSBDeviceListCreator作成時、GCUSBDeviceListCreatorが必要になったが、
    /// Z対応処理に含まれてしまう。
    /// そこで、共通にすると良いが、ここで定義するしか考え付かなかった。
    /// 名前が適切かは別
    /// </remarks>
	public class GCUSBDeviceListCreator : IGetGCUSBDeviceList
	{
		/// <summary>
		/// シリアルナンバーリストを取得する
		/// </summary>
		/// <param name="gcUnitID">GCUnitID</param>
		/// <param name="isDemoMode">デモモードの時true</param>
        /// <param name="listSerialNo">シリアルナンバーリスト</param>
		public void GetSerialNoList(Unit_ID gcUnitID, bool isDemoMode, out List<string> listSerialNo)
		{
			listSerialNo = new List<string>();
			if (isDemoMode)
			{
				// The demo entry is added first and the USB scan still runs, so real devices can
				// follow it.
				listSerialNo.Add("DemoMode");
			}

			UInt16 productID = GetProductID(gcUnitID);
			// A product ID of 0 marks an unknown unit type; the list is returned holding at most
			// the demo entry.
			if (0 == productID)
			{
				return;
			}

			// 全USBのリスト取得
			USBProtNET usbDev = new USBProtNET();

			List<IUSBDeviceInfo> devList = null;
			IUSBDeviceList list = usbDev as IUSBDeviceList;
			if (null != list)
			{
				list.GetList(out devList);

				foreach (IUSBDeviceInfo info in devList)
				{
					// 対象GCのみ処理する
					if (null != info && info.ProductID == productID)
					{
						// GCZ234有り無し判別
						IInstrumentDependentProc procInstrument = InstrumentDependentProcFactory.Create(gcUnitID);
						// A matching product ID is not enough; the instrument-specific check
						// decides whether this device belongs to the unit.
						if (procInstrument.IsMatchedUSBDevice(info))
						{
							if (string.IsNullOrEmpty(info.SerialNo))
							{
								// A device with no serial number is still listed, under a
								// placeholder, so it is not dropped.
								listSerialNo.Add("***Blank***");
							}
							else
							{
								listSerialNo.Add(info.SerialNo);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// ProductIDを取得
		/// </summary>
		/// <returns>ProductID。型が合わなくて不明の場合0</returns>
		private UInt16 GetProductID(Unit_ID gcUnitID)
		{
			UInt16 productID = 0;
			IInstrumentDependentProc procInstrument = InstrumentDependentProcFactory.Create(gcUnitID);
			productID = procInstrument.GetUSBProductID(gcUnitID);

			return productID;
		}
	}
}
