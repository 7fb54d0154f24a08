/*
 * Partial Windows Forms user control implementing IUCIFBase for auto-purge settings. This part
 * holds four helpers that write fixed sample values into a method object's MethodData or a status
 * object's StatusData, two click handlers that ask the shared _provider field to cancel auto-purge
 * on one line each, and the Dispose override. The helpers only assign fields of the object they
 * are handed and call nothing else. Both handlers do nothing while _provider is null. Dispose runs
 * OnDispose, then the designer components, then the base control.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl;

namespace Calvetix.LCDriver.CBM20A.SystemController.Action
{
    /// <summary>
    /// オートパージのUI のデータの設定をする為のフォームクラスです。
    /// </summary>
    public partial class AutoPurgeUI : System.Windows.Forms.UserControl, IUCIFBase
    {

        /// <summary>
        /// テストようのオートパージメソッド
        /// </summary>
        /// <param name="method">編集対象のメソッドオブジェクト</param>
        private void SetMethodDataTestSet(ref AutoPurgeMethod method)
        {
            // Indexes 0 to 3 are written into PurgeLine, PurgeTime and SamplerPurgeTime, so each
            // of these arrays must already hold at least four elements or the assignment throws
            // IndexOutOfRangeException.
            method.MethodData.PurgeLine[0] = 0;
            method.MethodData.PurgeLine[1] = 1;
            method.MethodData.PurgeLine[2] = 2;
            method.MethodData.PurgeLine[3] = 3;
            method.MethodData.PurgeTime[0] = 10;
            method.MethodData.PurgeTime[1] = 20;
            method.MethodData.PurgeTime[2] = 30;
            method.MethodData.PurgeTime[3] = 40;
            // Sampler purge is switched on here, so the four SamplerPurgeTime values below go with
            // an enabled setting.
            method.MethodData.PurgeSampler = true;
            method.MethodData.SamplerPurgeTime[0] = 10.5;
            method.MethodData.SamplerPurgeTime[1] = 20.6;
            method.MethodData.SamplerPurgeTime[2] = 30.7;
            method.MethodData.SamplerPurgeTime[3] = 40.8;
            method.MethodData.InitConc = true;
            method.MethodData.InitConcTime = 12;
            method.MethodData.WaitTime = 98;
            // Flow and FlowC take fractional values while FlowB is given a whole number; the extra
            // digits in FlowD show how many decimals the target field keeps.
            method.MethodData.Flow = 11.3;
            method.MethodData.FlowB = 56;
            method.MethodData.FlowC = 12.3;
            method.MethodData.FlowD = 9.999999999;
            method.MethodData.OvenOnAfterPurge = true;
            method.MethodData.PumpOnAfterPurge = true;
        }

        /// <summary>
        /// テストようのオートパージメソッド
        /// </summary>
        /// <param name="method">編集対象のメソッドオブジェクト</param>
        private void SetMethodDataTestSet2(ref AutoPurgeMethod method)
        {
            // Line numbers run 4 down to 1 here, the reverse order of the first set, with
            // different times, so loading one set after the other changes every line entry.
            method.MethodData.PurgeLine[0] = 4;
            method.MethodData.PurgeLine[1] = 3;
            method.MethodData.PurgeLine[2] = 2;
            method.MethodData.PurgeLine[3] = 1;
            method.MethodData.PurgeTime[0] = 15;
            method.MethodData.PurgeTime[1] = 25;
            method.MethodData.PurgeTime[2] = 35;
            method.MethodData.PurgeTime[3] = 45;
            method.MethodData.PurgeSampler = true;
            method.MethodData.SamplerPurgeTime[0] = 22.5222;
            method.MethodData.SamplerPurgeTime[1] = 30.633323;
            method.MethodData.SamplerPurgeTime[2] = 40.74343;
            method.MethodData.SamplerPurgeTime[3] = 50.8434224;
            method.MethodData.InitConc = true;
            method.MethodData.InitConcTime = 100;
            method.MethodData.WaitTime = 18;
            method.MethodData.Flow = 12.323;
            method.MethodData.FlowB = 45;
            method.MethodData.FlowC = 3093.3;
            method.MethodData.FlowD = 0.999;
            // Both after-purge switches are false in this set, the opposite of the first set.
            method.MethodData.OvenOnAfterPurge = false;
            method.MethodData.PumpOnAfterPurge = false;
        }

        /// <summary>
        /// テストようのオートパージステータス
        /// </summary>
        /// <param name="status">編集対象のステータスオブジェクト</param>
        private void SetStatusDataTestSet(ref AutoPurgeStatus status)
        {
            // ここでは、ステータスサービスへは登録しに行かない
            status.StatusData.Progress = 100;
            // RemainTime takes a fractional value while Progress above is a whole number.
            status.StatusData.RemainTime = 62.8;
            status.StatusData.LineStatus[0] = EnumAutoPurgeStatus.Done;
            status.StatusData.LineStatus[1] = EnumAutoPurgeStatus.None;
            status.StatusData.LineStatus[2] = EnumAutoPurgeStatus.Purging;
            status.StatusData.LineStatus[3] = EnumAutoPurgeStatus.None;
            status.StatusData.LineProgress[0] = 11;
            status.StatusData.LineProgress[1] = 22;
            status.StatusData.LineProgress[2] = 33;
            status.StatusData.LineProgress[3] = 44;
            status.StatusData.LineStatus[4] = EnumAutoPurgeStatus.None;
            status.StatusData.LineProgress[4] = 50;
            // The sampler arrays are written at indexes 0 to 3 only, so they need at least four
            // elements.
            status.StatusData.SamplerStatus[0] = EnumAutoPurgeStatus.Done;
            status.StatusData.SamplerStatus[1] = EnumAutoPurgeStatus.None;
            status.StatusData.SamplerStatus[2] = EnumAutoPurgeStatus.Purging;
            status.StatusData.SamplerStatus[3] = EnumAutoPurgeStatus.Purging;
            status.StatusData.SamplerProgress[0] = 01;
            status.StatusData.SamplerProgress[1] = 50;
            status.StatusData.SamplerProgress[2] = 20;
            status.StatusData.SamplerProgress[3] = 11;
            status.StatusData.LineStatus[5] = EnumAutoPurgeStatus.Done;
            status.StatusData.LineProgress[5] = 60;
            status.StatusData.LineStatus[6] = EnumAutoPurgeStatus.None;
            status.StatusData.LineProgress[6] = 70;
        }

        /// <summary>
        /// テストようのオートパージステータス
        /// </summary>
        /// <param name="status">編集対象のステータスオブジェクト</param>
        private void SetStatusDataTestSet2(ref AutoPurgeStatus status)
        {
            // ここでは、ステータスサービスへは登録しに行かない
            status.StatusData.Progress = 47;
            status.StatusData.RemainTime = 13.8;
            // Unlike the first status set, this one also uses the Wait state, so every state
            // written here (Wait, Purging, Done) appears in the line entries.
            status.StatusData.LineStatus[0] = EnumAutoPurgeStatus.Wait;
            status.StatusData.LineStatus[1] = EnumAutoPurgeStatus.Wait;
            status.StatusData.LineStatus[2] = EnumAutoPurgeStatus.Purging;
            status.StatusData.LineStatus[3] = EnumAutoPurgeStatus.Done;
            status.StatusData.LineProgress[0] = 77;
            status.StatusData.LineProgress[1] = 76;
            status.StatusData.LineProgress[2] = 75;
            status.StatusData.LineProgress[3] = 74;
            status.StatusData.LineStatus[4] = EnumAutoPurgeStatus.Done;
            status.StatusData.LineProgress[4] = 10;
            // Three sampler entries are Purging and one is Done.
            status.StatusData.SamplerStatus[0] = EnumAutoPurgeStatus.Purging;
            status.StatusData.SamplerStatus[1] = EnumAutoPurgeStatus.Purging;
            status.StatusData.SamplerStatus[2] = EnumAutoPurgeStatus.Purging;
            status.StatusData.SamplerStatus[3] = EnumAutoPurgeStatus.Done;
            status.StatusData.SamplerProgress[0] = 11;
            status.StatusData.SamplerProgress[1] = 15;
            status.StatusData.SamplerProgress[2] = 12;
            status.StatusData.SamplerProgress[3] = 13;
            status.StatusData.LineStatus[5] = EnumAutoPurgeStatus.Wait;
            status.StatusData.LineProgress[5] = 03;
            // LineProgress[6] is set to 99, next to LineProgress[5] at 3, so the seven line
            // entries span values from 3 to 99.
            status.StatusData.LineStatus[6] = EnumAutoPurgeStatus.Done;
            status.StatusData.LineProgress[6] = 99;
        }

        /// <summary>
        /// Click handler that asks the provider to cancel auto-purge on the RIDA line.
        /// </summary>
        private void ultraButtonRIDetectorAPurgeOnCancel_Click(object sender, EventArgs e)
        {
            // Without a provider the click is ignored.
            if (_provider != null)
            {
                _provider.CancelAutoPurge(AutoPurgeLine.RIDA);
            }
        }

        /// <summary>
        /// Same as the RIDA handler but targets the RIDB line; it also does nothing while _provider
        /// is null.
        /// </summary>
        private void ultraButtonRIDetectorBPurgeOnCancel_Click(object sender, EventArgs e)
        {
            if (_provider != null)
            {
                _provider.CancelAutoPurge(AutoPurgeLine.RIDB);
            }
        }

        /// <summary>
        /// リソースが破棄されます。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // OnDispose runs before the components and base control are released, and it runs
            // whether disposing is true or false.
            this.OnDispose();
            // Components are released only on an explicit dispose and only when the designer
            // created the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal comes last so the control is still intact while OnDispose and the
            // components clean up.
            base.Dispose(disposing);
        }

    }
}
