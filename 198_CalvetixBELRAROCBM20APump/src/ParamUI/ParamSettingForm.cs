/*
 * Hosts one parameter user control in a fixed tool window, placed at the top-left corner. If the
 * hosted control implements the close-event interface, its Close event closes this form. The
 * FormClosed handler then detaches that subscription, so the control no longer calls back into the
 * closed form.
 */
using Calvetix.BELRARO.DataHelper;
using System.Windows.Forms;
namespace Calvetix.BELRARO.CBM20A.Pump.ParamUI
{
    public partial class ParamSettingForm : Form
    {
        /// <summary>
        /// Parameter Control
        /// </summary>
        private UserControl _paramUI;

        public ParamSettingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 追加するパラメータ UI
        /// </summary>
        /// <param name="paramUI">左上に追加スル</param>
        public void SetParamUI(UserControl paramUI)
        {
            this._paramUI = paramUI;

            // A null control only clears the field: nothing is subscribed and nothing is added to
            // Controls.
            if (this._paramUI != null)
            {
                var iCloseControl = this._paramUI as Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemObjectClosedEvent;
                if (iCloseControl != null)
                {
                    // Subscribing here lets the hosted control close the form that contains it.
                    // FormClosed removes this handler again.
                    iCloseControl.Close += this.paramUI_Close;
                }
                this._paramUI.Top = 0;
                this._paramUI.Left = 0;
                this.Controls.Add(this._paramUI);
            }
        }

        /// <summary>
        /// ParamUI Close event
        /// </summary>
        private void paramUI_Close()
        {
            this.Close();
        }

        /// <summary>
        /// ParamSettingForm FormClosedイベントハンドラ
        /// </summary>
        private void ParamSettingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this._paramUI != null)
            {
                var iCloseControl = this._paramUI as Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemObjectClosedEvent;
                if (iCloseControl != null)
                {
                    // This mirrors the subscription made in SetParamUI. Without it the control
                    // would keep a delegate to this closed form.
                    iCloseControl.Close -= this.paramUI_Close;
                }
            }
        }
    }
}
