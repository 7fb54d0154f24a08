/*
 * Converts a GCZConfigData into editable install info when constructed, lets the user edit that
 * info in a modal form, and writes it back into a config only when the values differ. The
 * translator built in the constructor is kept and reused by ApplyTo to convert the held data back.
 * ShowDialog and ApplyTo therefore both work on the same _installInfo.
 */
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCKeyValueMetaData;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Config;

namespace Calvetix.GCDriver.GCInstallInfoUI.ForDriver
{
	/// <summary>
	/// モジュール情報ドライバと本体情報のやり取りを行うクラス
	/// ※読込みはコンストラクタで行います。
	/// </summary>
	public class InstallInfoLauncher
	{
		GCZInstallInfoData _installInfo;
		private InstallInfoDataTranslator translator;

		public InstallInfoLauncher(GCZConfigData gczConfigData)
		{
			this.translator = new InstallInfoDataTranslator(gczConfigData);
			this._installInfo = this.translator.ToInstallInfo();
			// ConfigをGCZInstallInfoDataに変換して保持します
		}

		/// <summary>
		/// モジュール情報の入力UIを表示して、OKが押されたデータを内部に保持します
		/// </summary>
		/// <returns></returns>
		public DialogResult ShowDialog(bool readOnly)
		{
			DialogResult ret = DialogResult.Abort;
			using (GCZInstallInfoForm form = new GCZInstallInfoForm(this._installInfo))
			{
				if (readOnly)
				{
					form.SetEditable(false);
				}
				ret = form.ShowDialog();
				// In read-only mode, or on any result other than OK, the held data stays as it was
				// before the dialog opened.
				if (!readOnly && ret == DialogResult.OK)
				{
					// データを最新にする
					this._installInfo = form.InstallInfo;
				}
			}
			return ret;
		}

		/// <summary>
		/// GCZConfigDataにこの情報の内容を反映させます
		/// </summary>
		/// <param name="gczConfigData"></param>
		/// <returns></returns>
		public bool ApplyTo(GCZConfigData gczConfigData)
		{
			GCZConfigData newConfigData = this.translator.ToConfigData(this._installInfo);
			IValueAbstruct newData = newConfigData.GetValue();
			IValueAbstruct oldData = gczConfigData.GetValue();
			// Update runs only when AreSame reports a difference, and the returned flag tells the
			// caller whether the config was changed.
			bool changed = !oldData.AreSame(newData);
			if(changed)
            {
				gczConfigData.Update(newData);
			}
			return changed;
		}
	}
}
