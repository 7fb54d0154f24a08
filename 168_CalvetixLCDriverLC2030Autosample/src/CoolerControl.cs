/*
 * A panel with two overlapping-capable status buttons, left and right, that share the same colors
 * and cooler images. InitializeComponent builds both buttons and wires their Click events to
 * private handlers, which re-raise them as ClickL and ClickR. StatusL and StatusR change each
 * button's Status and also its place in the child z-order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LC2030.Autosampler.Properties;
namespace Calvetix.LCDriver.LC2030.Autosampler
{
    [DefaultEvent("Click")]
    public class CoolerControl : UserControl
    {
        #region Constructor

        public CoolerControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Event

        public event EventHandler ClickL;
        public event EventHandler ClickR;

        #endregion

        #region Properties

        /// <summary>
        /// True brings the left button in front of its sibling and false sends it behind, so
        /// wherever the buttons overlap, an active one is drawn on top. The z-order changes before
        /// Status is assigned.
        /// </summary>
        public bool StatusL
        {
            get { return _statusButtonL.Status; }
            set {
                if (value)
                {
                    _statusButtonL.BringToFront();
                }
                else
                {
                    _statusButtonL.SendToBack();
                }
                _statusButtonL.Status = value; }
        }

        public bool StatusR
        {
            get { return _statusButtonR.Status; }
            set
            {
                if (value)
                {
                    _statusButtonR.BringToFront();
                }
                else
                {
                    _statusButtonR.SendToBack();
                }
                _statusButtonR.Status = value;
            }
        }
        #endregion

        #region Event Handler

        /// <summary>
        /// Subscribers receive the inner StatusButtonControl as sender, not this control. When
        /// ClickL has no handlers, nothing happens.
        /// </summary>
        private void statusButtonL_Click(object sender, EventArgs e)
        {
            if (ClickL != null)
            {
                ClickL(sender, e);
            }
        }

        private void statusButtonR_Click(object sender, EventArgs e)
        {
            if (ClickR != null)
            {
                ClickR(sender, e);
            }
        }

        #endregion

        #region Methodss

        /// <summary>
        /// Both buttons start with Status false and with the same Image and StatusImage. Sizes and
        /// positions come from the resource file. The right button is added to Controls before the
        /// left one.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoolerControl));
            this._statusButtonL = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this._statusButtonR = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this.SuspendLayout();
            // 
            // _statusButtonL
            // 
            this._statusButtonL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._statusButtonL.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            resources.ApplyResources(this._statusButtonL, "_statusButtonL");
            this._statusButtonL.Image = global::Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Cooler_N;
            this._statusButtonL.Name = "_statusButtonL";
            this._statusButtonL.Status = false;
            this._statusButtonL.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
            this._statusButtonL.StatusImage = global::Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Cooler_S;
            this._statusButtonL.Click += new System.EventHandler(this.statusButtonL_Click);
            // 
            // _statusButtonR
            // 
            this._statusButtonR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._statusButtonR.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            resources.ApplyResources(this._statusButtonR, "_statusButtonR");
            this._statusButtonR.Image = global::Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Cooler_N;
            this._statusButtonR.Name = "_statusButtonR";
            this._statusButtonR.Status = false;
            this._statusButtonR.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
            this._statusButtonR.StatusImage = global::Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Cooler_S;
            this._statusButtonR.Click += new System.EventHandler(this.statusButtonR_Click);
            // 
            // CoolerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._statusButtonR);
            this.Controls.Add(this._statusButtonL);
            resources.ApplyResources(this, "$this");
            this.Name = "CoolerControl";
            this.ResumeLayout(false);

        }

        #endregion

        #region Visual Component Designer Fields

        private System.ComponentModel.IContainer components = null;

        private CBM20A.CommonUI.StatusButtonControl _statusButtonL;
        private CBM20A.CommonUI.StatusButtonControl _statusButtonR;
        #endregion

        #region Public Mothods

        /// <summary>
        /// InitializeComponent never assigns components, so here only the base disposal does any
        /// work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
