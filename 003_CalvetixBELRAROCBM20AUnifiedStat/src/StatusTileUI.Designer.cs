using System.Drawing;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    partial class StatusTileUI
    {
        private Calvetix.BELRARO.CBM20A.CommonUI.StatusIndicatorUI _statusIndicatorUI;
        private SystemOperationButton _buttonShowErrorDitail;
        private SystemOperationButton _buttonActivate;
        private SystemOperationButton _buttonSystemCheck;
        private SystemOperationButton _buttonAutoPurge;
        private SystemOperationButton _buttonLCStop;
        private SystemOperationButton _buttonConnect;
        private SystemOperationButton _buttonHelp;


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusTileUI));

            _statusIndicatorUI = new Calvetix.BELRARO.CBM20A.CommonUI.StatusIndicatorUI();
            _buttonActivate = new SystemOperationButton();
            _buttonSystemCheck = new SystemOperationButton();
            _buttonHelp = new SystemOperationButton();
            _buttonConnect = new SystemOperationButton();
            _buttonLCStop = new SystemOperationButton();
            _buttonAutoPurge = new SystemOperationButton();
            _buttonShowErrorDitail = new SystemOperationButton();

            this.SuspendLayout();

            //
            // _statusIndicatorUI
            //
            this._statusIndicatorUI.BackColor = Color.FromArgb(84, 88, 92);
            resources.ApplyResources(this._statusIndicatorUI, "_statusIndicatorUI");
            this._statusIndicatorUI.MaximumSize = new System.Drawing.Size(452, 54);
            this._statusIndicatorUI.MinimumSize = new System.Drawing.Size(332, 40);
            this._statusIndicatorUI.Name = "_statusIndicatorUI";
            this._statusIndicatorUI.RetentionTime = 9.79;
            this._statusIndicatorUI.StopTime = 189.6;
            this._statusIndicatorUI.SystemStatus = Calvetix.BELRARO.CBM20A.CommonData.EnumSystemStatus.NotConnected;
            //
            // _btnActvate
            //

            _buttonActivate.BackColor = Color.Transparent;
            _buttonActivate.DisableButtonBorderColor = Color.FromArgb(69, 72, 76);
            _buttonActivate.DisableImage = Properties.Resources.Sys_Act_D;
            _buttonActivate.DisableImageLargeSize = Properties.Resources.L_Sys_Act_D;
            _buttonActivate.IsStatusOn = false;
            resources.ApplyResources(this._buttonActivate, "_buttonActivate");
            _buttonActivate.MaximumSize = new System.Drawing.Size(42, 42);
            _buttonActivate.MinimumSize = new System.Drawing.Size(32, 32);
            _buttonActivate.Name = "_buttonActivate";
            _buttonActivate.NormalButtonBorderColor = Color.FromArgb(33, 36, 38);
            _buttonActivate.NormalImage = Properties.Resources.Sys_Act_N;
            _buttonActivate.NormalImageLargeSize = Properties.Resources.L_Sys_Act_N;
            _buttonActivate.StatusOnButtonBorderColor = Color.FromArgb(152, 205, 255);
            _buttonActivate.StatusOnImage = Properties.Resources.Sys_Act_S;
            _buttonActivate.StatusOnImageLargeSize = Properties.Resources.L_Sys_Act_S;
            this._buttonActivate.Click += new System.EventHandler(this._buttonActivate_Click);
            //
            // _btnSysCheck
            // 

            _buttonSystemCheck.BackColor = Color.Transparent;
            _buttonSystemCheck.DisableButtonBorderColor = Color.FromArgb(69, 72, 76);
            _buttonSystemCheck.DisableImage = Properties.Resources.Sys_Check_D;
            _buttonSystemCheck.DisableImageLargeSize = Properties.Resources.L_Sys_Check_D;
            _buttonSystemCheck.IsStatusOn = false;
            resources.ApplyResources(this._buttonSystemCheck, "_buttonSystemCheck");
            _buttonSystemCheck.MaximumSize = new System.Drawing.Size(42, 42);
            _buttonSystemCheck.MinimumSize = new System.Drawing.Size(32, 32);
            _buttonSystemCheck.Name = "_buttonSystemCheck";
            _buttonSystemCheck.NormalButtonBorderColor = Color.FromArgb(33, 36, 38);
            _buttonSystemCheck.NormalImage = Properties.Resources.Sys_Check_N;
            _buttonSystemCheck.NormalImageLargeSize = Properties.Resources.L_Sys_Check_N;
            _buttonSystemCheck.StatusOnButtonBorderColor = Color.FromArgb(152, 205, 255);
            _buttonSystemCheck.StatusOnImage = null;
            _buttonSystemCheck.StatusOnImageLargeSize = null;
            this._buttonSystemCheck.Click += new System.EventHandler(this._buttonSystemCheck_Click);
            //
            // _buttonHelp
            //
            this._buttonHelp.BackColor = Color.Transparent;
            _buttonHelp.DisableButtonBorderColor = Color.FromArgb(69, 72, 76);
            _buttonHelp.DisableImage = Properties.Resources.Sys_Help_D;
            _buttonHelp.DisableImageLargeSize = Properties.Resources.L_Sys_Help_D;
            _buttonHelp.IsStatusOn = false;
            resources.ApplyResources(this._buttonHelp, "_buttonHelp");
            _buttonHelp.MaximumSize = new System.Drawing.Size(42, 42);
            _buttonHelp.MinimumSize = new System.Drawing.Size(32, 32);
            _buttonHelp.Name = "_buttonHelp";
            _buttonHelp.NormalButtonBorderColor = Color.FromArgb(33, 36, 38);
            _buttonHelp.NormalImage = Properties.Resources.Sys_Help_N;
            _buttonHelp.NormalImageLargeSize = Properties.Resources.L_Sys_Help_N;
            _buttonHelp.StatusOnButtonBorderColor = Color.FromArgb(152, 205, 255);
            _buttonHelp.StatusOnImage = Properties.Resources.Sys_Connect_S;
            _buttonHelp.StatusOnImageLargeSize = null;
            this._buttonHelp.Click += new System.EventHandler(this._buttonHelp_Click);

            //
            // _btnConnect
            // 
            this._buttonConnect.BackColor = Color.Transparent;
            _buttonConnect.DisableButtonBorderColor = Color.FromArgb(69, 72, 76);
            _buttonConnect.DisableImage = Properties.Resources.Sys_Connect_D;
            _buttonConnect.DisableImageLargeSize = Properties.Resources.L_Sys_Connect_D;
            _buttonConnect.IsStatusOn = false;
            resources.ApplyResources(this._buttonConnect, "_buttonConnect");
            _buttonConnect.MaximumSize = new System.Drawing.Size(42, 42);
            _buttonConnect.MinimumSize = new System.Drawing.Size(32, 32);
            _buttonConnect.Name = "_buttonConnect";
            _buttonConnect.NormalButtonBorderColor = Color.FromArgb(33, 36, 38);
            _buttonConnect.NormalImage = Properties.Resources.Sys_Connect_N;
            _buttonConnect.NormalImageLargeSize = Properties.Resources.L_Sys_Connect_N;
            _buttonConnect.StatusOnButtonBorderColor = Color.FromArgb(152, 205, 255);
            _buttonConnect.StatusOnImage = Properties.Resources.Sys_Connect_S;
            _buttonConnect.StatusOnImageLargeSize = Properties.Resources.L_Sys_Connect_S;
            this._buttonConnect.Click += new System.EventHandler(this._buttonConnect_Click);
            //
            // _btnLCStop
            // 
            this._buttonLCStop.BackColor = Color.Transparent;
            _buttonLCStop.DisableButtonBorderColor = Color.FromArgb(69, 72, 76);
            _buttonLCStop.DisableImage = Properties.Resources.Sys_LCStop_D;
            _buttonLCStop.DisableImageLargeSize = Properties.Resources.L_Sys_LCStop_D;
            _buttonLCStop.IsStatusOn = false;
            resources.ApplyResources(this._buttonLCStop, "_buttonLCStop");
            _buttonLCStop.MaximumSize = new System.Drawing.Size(42, 42);
            _buttonLCStop.MinimumSize = new System.Drawing.Size(32, 32);
            _buttonLCStop.Name = "_buttonLCStop";
            _buttonLCStop.NormalButtonBorderColor = Color.FromArgb(33, 36, 38);
            _buttonLCStop.NormalImage = Properties.Resources.Sys_LCStop_N;
            _buttonLCStop.NormalImageLargeSize = Properties.Resources.L_Sys_LCStop_N;
            _buttonLCStop.StatusOnButtonBorderColor = Color.FromArgb(152, 205, 255);
            _buttonLCStop.StatusOnImage = null;
            _buttonLCStop.StatusOnImageLargeSize = null;
            this._buttonLCStop.Click += new System.EventHandler(this._buttonLCStop_Click);
            //
            // _btnAutoPurge
            //
            this._buttonAutoPurge.BackColor = Color.Transparent;
            _buttonAutoPurge.DisableButtonBorderColor = Color.FromArgb(69, 72, 76);
            _buttonAutoPurge.DisableImage = Properties.Resources.Sys_Autopurge_D;
            _buttonAutoPurge.DisableImageLargeSize = Properties.Resources.L_Sys_Autopurge_D;
            _buttonAutoPurge.IsStatusOn = false;
            resources.ApplyResources(this._buttonAutoPurge, "_buttonAutoPurge");
            _buttonAutoPurge.MaximumSize = new System.Drawing.Size(42, 42);
            _buttonAutoPurge.MinimumSize = new System.Drawing.Size(32, 32);
            _buttonAutoPurge.Name = "_buttonAutoPurge";
            _buttonAutoPurge.NormalButtonBorderColor = Color.FromArgb(33, 36, 38);
            _buttonAutoPurge.NormalImage = Properties.Resources.Sys_Autopurge_N;
            _buttonAutoPurge.NormalImageLargeSize = Properties.Resources.L_Sys_Autopurge_N;
            _buttonAutoPurge.StatusOnButtonBorderColor = Color.FromArgb(152, 205, 255);
            _buttonAutoPurge.StatusOnImage = null;
            _buttonAutoPurge.StatusOnImageLargeSize = null;
            this._buttonAutoPurge.Click += new System.EventHandler(this._buttonAutoPurge_Click);
            //
            // _buttonShowErrorDitail
            // 

            this._buttonShowErrorDitail.BackColor = Color.Transparent;
            _buttonShowErrorDitail.DisableButtonBorderColor = Color.FromArgb(69, 72, 76);
            _buttonShowErrorDitail.DisableImage = Properties.Resources.Sys_Error_D;
            _buttonShowErrorDitail.DisableImageLargeSize = Properties.Resources.L_Sys_Error_D;
            _buttonShowErrorDitail.IsStatusOn = false;
            resources.ApplyResources(this._buttonShowErrorDitail, "_buttonShowErrorDitail");
            _buttonShowErrorDitail.MaximumSize = new System.Drawing.Size(42, 42);
            _buttonShowErrorDitail.MinimumSize = new System.Drawing.Size(32, 32);
            _buttonShowErrorDitail.Name = "_buttonShowErrorDitail";
            _buttonShowErrorDitail.NormalButtonBorderColor = Color.FromArgb(33, 36, 38);
            _buttonShowErrorDitail.NormalImage = Properties.Resources.Sys_Error_N;
            _buttonShowErrorDitail.NormalImageLargeSize = Properties.Resources.L_Sys_Error_N;
            _buttonShowErrorDitail.StatusOnButtonBorderColor = Color.FromArgb(152, 205, 255);
            _buttonShowErrorDitail.StatusOnImage = null;
            _buttonShowErrorDitail.StatusOnImageLargeSize = null;
            this._buttonShowErrorDitail.Click += new System.EventHandler(this._buttonShowErrorDitail_Click);
            this._buttonShowErrorDitail.EnabledChanged += new System.EventHandler(this._buttonShowErrorDitail_EnabledChanged);
            // 
            // StatusTileUI
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.FromArgb(84, 88, 92);
            this.Controls.Add(this._buttonActivate);
            this.Controls.Add(this._buttonSystemCheck);
            this.Controls.Add(this._buttonHelp);
            this.Controls.Add(this._buttonConnect);
            this.Controls.Add(this._buttonLCStop);
            this.Controls.Add(this._buttonAutoPurge);
            this.Controls.Add(this._buttonShowErrorDitail);
            this.Controls.Add(this._statusIndicatorUI);
            this.MaximumSize = new System.Drawing.Size(905, 54);
            this.MinimumSize = new System.Drawing.Size(665, 40);
            this.Name = "StatusTileUI";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion
    }
}
