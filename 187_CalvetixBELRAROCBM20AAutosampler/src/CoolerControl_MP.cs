/*
 * A composite control made of three status buttons (left, middle, right) that share the same
 * colors and normal/status images. Each button's Click is passed on through its own public event,
 * ClickL, ClickM or ClickR. StatusL, StatusM and StatusR read and write a button's Status. Setting
 * one also moves that button in the z-order: to the front when set, to the back when cleared.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [DefaultEvent("Click")]
    public class CoolerControl_MP : UserControl
    {
        private IContainer components = null;
        private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonL;
        private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonM;
        private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonR;

        public event EventHandler ClickL;

        public event EventHandler ClickM;

        public event EventHandler ClickR;

        public CoolerControl_MP()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions and sizes come from the resource file through ApplyResources, so only colors,
        /// images, names and handlers are set in code. All three buttons start with Status false.
        /// The add order (R, M, L) sets the initial stacking, which the Status setters later
        /// change.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CoolerControl_MP));
            this.statusButtonL = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this.statusButtonM = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this.statusButtonR = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            base.SuspendLayout();
            resources.ApplyResources(this.statusButtonL, "statusButtonL");
            this.statusButtonL.BackColor = Color.FromArgb(0xde, 0xe0, 0xe3);
            this.statusButtonL.Color = Color.FromArgb(0xde, 0xe0, 0xe3);
            this.statusButtonL.Image = Properties.Resources.L_S_CoolerMP_N;
            this.statusButtonL.Name = "statusButtonL";
            this.statusButtonL.Status = false;
            this.statusButtonL.StatusColor = Color.FromArgb(0x3f, 0xab, 0xff);
            this.statusButtonL.StatusImage = Properties.Resources.L_S_CoolerMP_S;
            this.statusButtonL.Click += new EventHandler(this.statusButtonL_Click);
            resources.ApplyResources(this.statusButtonM, "statusButtonM");
            this.statusButtonM.BackColor = Color.FromArgb(0xde, 0xe0, 0xe3);
            this.statusButtonM.Color = Color.FromArgb(0xde, 0xe0, 0xe3);
            this.statusButtonM.Image = Properties.Resources.L_S_CoolerMP_N;
            this.statusButtonM.Name = "statusButtonM";
            this.statusButtonM.Status = false;
            this.statusButtonM.StatusColor = Color.FromArgb(0x3f, 0xab, 0xff);
            this.statusButtonM.StatusImage = Properties.Resources.L_S_CoolerMP_S;
            this.statusButtonM.Click += new EventHandler(this.statusButtonM_Click);
            resources.ApplyResources(this.statusButtonR, "statusButtonR");
            this.statusButtonR.BackColor = Color.FromArgb(0xde, 0xe0, 0xe3);
            this.statusButtonR.Color = Color.FromArgb(0xde, 0xe0, 0xe3);
            this.statusButtonR.Image = Properties.Resources.L_S_CoolerMP_N;
            this.statusButtonR.Name = "statusButtonR";
            this.statusButtonR.Status = false;
            this.statusButtonR.StatusColor = Color.FromArgb(0x3f, 0xab, 0xff);
            this.statusButtonR.StatusImage = Properties.Resources.L_S_CoolerMP_S;
            this.statusButtonR.Click += new EventHandler(this.statusButtonR_Click);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(0xde, 0xe0, 0xe3);
            base.Controls.Add(this.statusButtonR);
            base.Controls.Add(this.statusButtonM);
            base.Controls.Add(this.statusButtonL);
            base.Name = "CoolerControl_MP";
            base.ResumeLayout(false);
        }

        public bool StatusL
        {
            get
            {
                return this.statusButtonL.Status;
            }
            set
            {
                // The z-order change runs before Status is assigned. If the resource bounds
                // overlap, an active button draws over its neighbours and an inactive one drops
                // behind them.
                if (value)
                {
                    this.statusButtonL.BringToFront();
                }
                else
                {
                    this.statusButtonL.SendToBack();
                }
                this.statusButtonL.Status = value;
            }
        }

        public bool StatusM
        {
            get
            {
                return this.statusButtonM.Status;
            }
            set
            {
                if (value)
                {
                    this.statusButtonM.BringToFront();
                }
                else
                {
                    this.statusButtonM.SendToBack();
                }
                this.statusButtonM.Status = value;
            }
        }

        public bool StatusR
        {
            get
            {
                return this.statusButtonR.Status;
            }
            set
            {
                if (value)
                {
                    this.statusButtonR.BringToFront();
                }
                else
                {
                    this.statusButtonR.SendToBack();
                }
                this.statusButtonR.Status = value;
            }
        }

        private void statusButtonL_Click(object sender, EventArgs e)
        {
            // With no subscriber the click is dropped. The sender passed on is the inner button,
            // not this control.
            if (this.ClickL != null)
            {
                this.ClickL(sender, e);
            }
        }

        private void statusButtonM_Click(object sender, EventArgs e)
        {
            if (this.ClickM != null)
            {
                this.ClickM(sender, e);
            }
        }

        private void statusButtonR_Click(object sender, EventArgs e)
        {
            if (this.ClickR != null)
            {
                this.ClickR(sender, e);
            }
        }
    }
}
