/*
 * Parses a co-injection settings string into Injection entries. Entries are split on semicolons,
 * and each entry is split on a comma into position and volume. A position other than S is split on
 * a colon into tray and vial. For example, "A:12,5.0;S,V" yields tray A, vial 12, volume 5.0, then
 * tray S with an empty vial and volume V, for which UseSampleVial and UseSampleVolume are true.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
	/// <summary>
	/// CoInjectionOptionの各設定値をスプリット／コンバートする手助けをします
	/// </summary>
	class CoInjectionHelper
	{
		public class Injection
		{
			// 試料採取位置
			private string _tray;
			// 試料採取バイアル
			private string _vial;
			// 試料採取量
			private string _volume;

			public string Tray
			{
				get { return _tray; }
			}

			public string Vial
			{
				get { return _vial; }
			}

			public string Volume
			{
				get { return _volume; }
			}

			public double VolumeValue
			{
				get
				{
					double d;
					// The invariant culture makes a period the decimal mark; when parsing fails, d
					// stays 0, so a volume of V gives 0.
					double.TryParse(_volume, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d);
					return d;
				}
			}

			public bool UseSampleVial
			{
				get { return _tray == "S"; }
			}

			public bool UseSampleVolume
			{
				get { return _volume == "V"; }
			}

			private static char[] _volumeSeparator = new char[] { ',' };
			private static char[] _vialSeparator = new char[] { ':' };

			public Injection(string settings)
			{
				string[] splitedSamp = settings.Split(_volumeSeparator);
				// The entry must contain a comma, and a position other than S must contain a
				// colon, or the indexing below throws IndexOutOfRangeException.
				if(splitedSamp[0] == "S") {
					//コインジェクションの試料溶液の採取位置の設定値が「サンプル」の場合、バイアルは空にしておく
					_tray = splitedSamp[0];
					_vial = "";
				} else {
					string[] splitedVial = splitedSamp[0].Split(_vialSeparator);
					_tray = splitedVial[0];
					_vial = splitedVial[1];
				}
				_volume = splitedSamp[1];
			}
		}

		private Injection[] _injections;

		public Injection[] Injections
		{
			get { return _injections; }
		}

		private static char[] _separator = new char[] { ';' };

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="settings">「試料採取位置:試料採取バイアル,試料採取量」のセミコロン区切り文字列</param>
		public CoInjectionHelper(string settings)
		{
			List<Injection> injections = new List<Injection>();
			foreach(string injectionSet in settings.Split(_separator)) {
				injections.Add(new Injection(injectionSet));
			}
			_injections = injections.ToArray();
		}
	}
}
