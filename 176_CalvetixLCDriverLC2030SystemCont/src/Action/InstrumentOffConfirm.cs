/*
 * Result stays None until a button is pressed; Yes stores OK and No stores Cancel, and the value
 * is set before Close is raised, so a Close handler can read the choice.
 */
namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    using Calvetix.LCDriver.LC2030.SystemController.Properties;
    using Calvetix.UniversalControl;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 電源OFF確認UI: Yes/No を選ぶと Result をセットして Close を通知する
    /// </summary>
    public class InstrumentOffConfirm : UserControl, IUCIFBase
    {
        public event EventHandler<EventArgs> Close;

        public DialogResult Result { get; private set; }

        public InstrumentOffConfirm()
        {
            // None marks that no button has been pressed yet.
            Result = DialogResult.None;
            var label = new Label { Text = Resources.Caption_ConfirmPowerOffUI, AutoSize = true, Location = new System.Drawing.Point(8, 8) };
            var yes = new Button { Text = "Yes", Location = new System.Drawing.Point(8, 40) };
            var no = new Button { Text = "No", Location = new System.Drawing.Point(96, 40) };
            yes.Click += (s, e) => OnClose(DialogResult.OK);
            no.Click += (s, e) => OnClose(DialogResult.Cancel);
            Controls.AddRange(new Control[] { label, yes, no });
            Size = new System.Drawing.Size(200, 72);
        }

        private void OnClose(DialogResult result)
        {
            // Assigned before the event is raised so a Close handler reading Result sees this
            // choice; with no subscribers the choice is only stored.
            Result = result;
            if (Close != null)
                Close(this, EventArgs.Empty);
        }
    }
}
