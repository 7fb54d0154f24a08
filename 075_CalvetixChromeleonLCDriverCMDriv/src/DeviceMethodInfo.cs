/*
 * Holds the method XML, per-DDK-key acquisition info and overlap mode recorded at check-in with
 * the device, and supports comparing and copying them. IsSame checks the XML and the overlap mode,
 * then the acquisition flags for this instance's keys. Clone builds a new dictionary of cloned
 * acquisition infos and reuses the XML string and the mode.
 */
using System.Collections.Generic;


namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// 制御機器とチェックインした際に保存するメソッド情報です
	/// </summary>
	public class DeviceMethodInfo
	{
		private string _methodXml;
		private Dictionary<string, AcquisitionInfo> _acquisitionInfos;
		private MethodOverlapModes _overlapMode;

		/// <summary>
		/// DeviceMethodInfoのコンストラクタです
		/// </summary>
		/// <param name="methodXml">制御機器に転送したメソッドXML</param>
		/// <param name="acquisitionInfos">制御機器に送った取り込みフラグを持つキーと、取り込みフラグのリストの連想配列</param>
		/// <param name="overlapMode">クロマトグラム重ね表示モード</param>
		public DeviceMethodInfo(string methodXml, Dictionary<string, AcquisitionInfo> acquisitionInfos, MethodOverlapModes overlapMode)
		{
			_methodXml = methodXml;
			_acquisitionInfos = acquisitionInfos;
			_overlapMode = overlapMode;
		}

		/// <summary>
		/// 制御機器とのチェックイン時に渡したメソッドXML
		/// </summary>
		public string MethodXml
		{
			get { return _methodXml; }
		}

		/// <summary>
		/// クロマトグラムの取り込みフラグセットを持つDDKキーのリスト
		/// ※取り込みフラグセットの取得方法
		/// フラグセット＝
		/// バッチ情報のターゲットチャンネル取得コマンドから取得したターゲットチャンネルを
		/// CMドライバでのリニアリティチャンネル名に変換するコンバータにターゲットチャンネルを
		/// 入れ取得したリニアリティチャンネル名
		/// </summary>
		public Dictionary<string, AcquisitionInfo> AcquisitionInfos
		{
			get { return _acquisitionInfos; }
		}

		/// <summary>
		/// ユーザーのクロマトグラム重ね表示設定時の重ね表示設定
		/// </summary>
		public MethodOverlapModes OverlapMode
		{
			get { return _overlapMode; }
		}

		/// <summary>
		/// 他のDeviceMethodInfoの内容が同じかを確認するメソッド
		/// </summary>
		/// <param name="other">Combareする対象アイテム</param>
		/// <returns>同じならばtrue</returns>
		public bool IsSame(DeviceMethodInfo other)
		{
			if (other == null)
			{
				return false;
			}
			if (_methodXml != other.MethodXml)
			{
				return false;
			}
			if (_overlapMode != other.OverlapMode)
			{
				return false;
			}
			// The comparison runs in one direction only, and only AcquisitionFlag is compared.
			// Keys that exist only in other do not cause false, so this {A} against other {A, B}
			// with equal flags is true, while the reverse comparison is false.
			foreach (var acquisitionDDKKey in _acquisitionInfos)
			{
				if (!other.AcquisitionInfos.ContainsKey(acquisitionDDKKey.Key))
				{
					return false;
				}
				if (acquisitionDDKKey.Value.AcquisitionFlag != other.AcquisitionInfos[acquisitionDDKKey.Key].AcquisitionFlag)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// メソッド情報のディープコピーを作成します
		/// </summary>
		/// <returns>ディープコピーしたメソッド情報</returns>
		public DeviceMethodInfo Clone()
		{
			Dictionary<string, AcquisitionInfo> cloneAcquisitionDic = new Dictionary<string, AcquisitionInfo>();
			foreach (var acquisitionInfo in _acquisitionInfos)
			{
				// The copy gets its own dictionary, so adding or removing keys in it leaves this
				// instance unchanged; each value is replaced by the result of its own Clone.
				cloneAcquisitionDic[acquisitionInfo.Key] = acquisitionInfo.Value.Clone();
			}

			return new DeviceMethodInfo(_methodXml, cloneAcquisitionDic, _overlapMode);
		}
	}
}
