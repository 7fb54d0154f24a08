/*
 * Holds the identity that a virtual module reports (ID, name, ROM version, serial number) and lets
 * subclasses adjust configuration and parameter data. Create maps a device ID to the matching
 * subclass. The base UpdateCbmConfigData copies the identity into the caller's data, while
 * UpdateEnvPar and UpdateAuxEnv pass their input through; subclasses override them to change that
 * data.
 */
using System;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
	public class VirtualAutoConfigDataBase
	{
		#region プロパティ

		/// <summary>
		/// ID
		/// </summary>
		public int ID { get; set; }

		/// <summary>
		/// Name
		/// </summary>
		public String Name { get; set; }

		/// <summary>
		/// ROMバージョン
		/// </summary>
		public String ROMVersion { get; set; }

		/// <summary>
		/// シリアル番号
		/// </summary>
		public String SerialNo { get; set; }
		#endregion
		#region  コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VirtualAutoConfigDataBase()
			: this(0, "")
		{
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="deviceID">デバイスID</param>		
		public VirtualAutoConfigDataBase(int deviceID, string romVersion)
		{
			ID = deviceID;
			ROMVersion = romVersion;
			// Name is left null here; only subclass constructors set it.
			SerialNo = "";
		}
		#endregion


		#region Static メソッド
		/// <summary>
		/// インスタンス生成
		/// </summary>
		/// <param name="deviceID">デバイスID</param>
		/// <returns>生成したインスタンス</returns>
		public static VirtualAutoConfigDataBase Create(int deviceID, string romVersion)
		{
			// IDs not listed below fall to a plain base object with ID 0, an empty ROM version and
			// a null Name, so the given romVersion is dropped.
			VirtualAutoConfigDataBase moduleData = null;

			switch (deviceID)
			{
				case 0x15:		// LC30AD
				case 0x1c:		// LC20AD
				case 0x1d:		// LC20AT
					moduleData = new VirtualAutoConfigDataPump((byte)deviceID, romVersion);
					break;
				case 0x80:		// SIL30AC
				case 0x81:		// SIL30ACMP
				case 0x9A:		// SIL20A
				case 0x9B:		// SIL20AC
					moduleData = new VirtualAutoConfigDataAutoSampler((byte)deviceID, romVersion);
					break;
				case 0x9E:		// RackChanger
					moduleData = new VirtualAutoConfigDataRackChanger((byte)deviceID, romVersion);
					break;
				case 0x35:		// RF20A
				case 0x36:		// RF20AXS
					moduleData = new VirtualAutoConfigDataFLD((byte)deviceID, romVersion);
					break;
				case 0x33:		// SPD20A
				case 0x34:		// SPD20AV
					moduleData = new VirtualAutoConfigDataUVD((byte)deviceID, romVersion);
					break;
				case 0xB5:		// CTO20A
				case 0xB6:		// CTO20AC
				case 0xB8:		// CTO30A
				case 0xB9:		// CTO30AS
					moduleData = new VirtualAutoConfigDataOven((byte)deviceID, romVersion);
					break;
				case 0xC0:		// Subcon
				case 0xC1:		// Subcon-B
					moduleData = new VirtualAutoConfigDataSubController((byte)deviceID, romVersion);
					break;
				case 0x70:
				case 0x71:
					moduleData = new VirtualAutoConfigDataSystemController((byte)deviceID, romVersion);
					break;
				case 0xF3:		
				case 0xF4:		
					// romVersion is not passed on; that class always uses an empty one.
					moduleData = new VirtualAutoConfigDataAnalog((byte)deviceID);
					break;
				case 0x43:		//SPDM30A
					// The stored ID becomes 0x120, not 0x43, so the object's ID differs from the
					// requested one; the PDA constructor names only ID 0x120.
					moduleData = new VirtualAutoConfigDataPDA(0x120, romVersion);
					break;
				default:
					moduleData = new VirtualAutoConfigDataBase();
					break;
			}

			return moduleData;
		}
		#endregion
		#region パブリック メソッド
		/// <summary>
		/// Copies the identity into the caller's data; an override may skip this, as the analog
		/// class does.
		/// </summary>
		public virtual void UpdateCbmConfigData(ref CbmConfigData moduleData)
		{
			moduleData.Name = Name;
			moduleData.RomVersion = ROMVersion;
			moduleData.SerialNo = SerialNo;
		}

		/// <summary>
		/// Hands back the same buffer unchanged; overrides can rewrite it.
		/// </summary>
		public virtual byte[] UpdateEnvPar(byte[] buffer)
		{
			return buffer;
		}

		public virtual CbmParamData[] UpdateAuxEnv(CbmParamData[] cbmParamData)
		{
			return cbmParamData;
		}

		#endregion
	}
}
