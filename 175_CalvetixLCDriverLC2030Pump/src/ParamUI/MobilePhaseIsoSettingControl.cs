/*
 * Handles the OK and Cancel buttons: both close the control by raising Close, but OK first runs
 * DoSetParamHandle when one is assigned.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.Pump.ParamUI
{
    public partial class MobilePhaseIsoSettingControl
    {
        #region イベントハンドラ

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            // A false result keeps the control open; with no handler assigned, OK closes at once.
            if (this.DoSetParamHandle != null && !this.DoSetParamHandle())
            {
                return;
            }

            this.FireCloseEvent();
        }

        /// <summary>
        /// Cancelボタンクリック
        /// </summary>
        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            this.FireCloseEvent();
        }

        #endregion
    }
}
