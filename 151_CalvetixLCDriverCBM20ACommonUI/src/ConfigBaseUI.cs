/*
 * A WinForms base control that switches between its normal child panels and a single panel shown
 * when the configuration is unusable. AdjustSize grows the control to at least that panel's size
 * and records the result as the size to restore. UpdateUI then either hides every child, adds the
 * panel and takes its size, or removes the panel, re-shows the children and restores the recorded
 * size. AdjustSize has to run first: otherwise the recorded size is still Size.Empty, and
 * restoring sets the control to zero size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// コンフィグUIの基底クラス（コンフィグは含まず）
    /// </summary>
    public class ConfigBaseUI : UserControl
    {
        /// <summary>
        /// Null while the normal UI is shown and non-null only while the panel is in Controls; this
        /// lets the show and remove paths return early on repeated calls.
        /// </summary>
        private UnconfiguredPanel _unconfiguredPanel = null;

        // コンフィグなしで表示された当初のサイズ
        private Size _originalSize;

        private IContainer components;

        protected UltraPanel _ultraPanelCommon;

        protected UltraPanel _ultraPanelGeneral;

        protected string _systemType = "CalvetixLC";

        public ConfigBaseUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンテナサイズを、コンフィグ不備表示パネル以上の大きさに設定する。
        /// </summary>
        protected void AdjustSize()
        {
            // A throwaway panel is created only to read its designed size. For example, a 10x10
            // control and a 300x200 panel give a 300x200 control.
            using (UnconfiguredPanel panel = new UnconfiguredPanel())
            {
                Width = Width < panel.Width ? panel.Width : Width;
                Height = Height < panel.Height ? panel.Height : Height;
            }
            // Recorded after the enlargement, so RemoveUnconfiguredPanel restores the enlarged
            // size rather than the designer size.
            _originalSize = Size;
        }

        /// <summary>
        /// コンフィグ状態が変わったとき、それに対応したUIに切り替える
        /// </summary>
        /// <param name="isConfigured"></param>
        protected void UpdateUI(bool isConfigured)
        {
            if (isConfigured)
            {
                RemoveUnconfiguredPanel();
            }
            else
            {
                ShowUnconfiguredPanel();
            }
        }

        /// <summary>
        /// 処置する見込みのないコンフィグ不備を表示するパネルに切り替える
        /// </summary>
        private void ShowUnconfiguredPanel()
        {
            if (_unconfiguredPanel != null)
            {
                return;
            }

            // Hides every existing child, including both docked panels. The loop runs before the
            // new panel is added so that the new panel stays visible.
            foreach (Control control in Controls)
            {
                control.Visible = false;
            }

            _unconfiguredPanel = new UnconfiguredPanel();
            Controls.Add(_unconfiguredPanel);
            _unconfiguredPanel.BringToFront();

            Size = _unconfiguredPanel.Size;
        }

        /// <summary>
        /// 正常コンフィグの表示。処置する見込みのないコンフィグ不備を表示していれば、もとに戻す
        /// </summary>
        private void RemoveUnconfiguredPanel()
        {
            if (_unconfiguredPanel == null)
            {
                return;
            }
            Controls.Remove(_unconfiguredPanel);
            // Disposed and nulled so that the next ShowUnconfiguredPanel builds a fresh panel and
            // its early-return guard resets.
            _unconfiguredPanel.Dispose();
            _unconfiguredPanel = null;

            foreach (Control control in Controls)
            {
                // Sets every child visible, whatever its visibility was before it was hidden.
                control.Visible = true;
            }

            Size = _originalSize;
        }

        /// <summary>
        /// このコンポーネントのヘルプを表示する
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        protected virtual bool ShowHelp(Control parent)
        {
            // Uses a fixed help ID with _systemType; subclasses change the topic by overriding
            // this method or assigning _systemType.
            return UIHelpProcedure.ShowHelp(parent, UIHelpProcedure.EnumHelpID.UC_Config_General_AutoConfiguration, _systemType);
        }

        private void ConfigBaseUI_Load(object sender, EventArgs e)
        {
            // Skips styling inside the Visual Studio designer.
            if (DesignMode)
            {
                return;
            }

            Calvetix.LCDriver.LCBaseUI.AppStyleProcedure.SetStyle(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _ultraPanelCommon = new UltraPanel();
            _ultraPanelGeneral = new UltraPanel();
            _ultraPanelCommon.SuspendLayout();
            _ultraPanelGeneral.SuspendLayout();
            SuspendLayout();
            //
            // _ultraPanelCommon
            //
            _ultraPanelCommon.Dock = DockStyle.Top;
            _ultraPanelCommon.Location = new Point(0, 0);
            _ultraPanelCommon.Name = "_ultraPanelCommon";
            _ultraPanelCommon.Size = new Size(10, 100);
            _ultraPanelCommon.TabIndex = 1;
            //
            // _ultraPanelGeneral
            //
            _ultraPanelGeneral.Dock = DockStyle.Fill;
            _ultraPanelGeneral.Location = new Point(0, 100);
            _ultraPanelGeneral.Name = "_ultraPanelGeneral";
            _ultraPanelGeneral.Size = new Size(10, 0);
            _ultraPanelGeneral.TabIndex = 2;
            //
            // ConfigBaseUI
            //
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_ultraPanelGeneral);
            Controls.Add(_ultraPanelCommon);
            Name = "ConfigBaseUI";
            Size = new Size(10, 10);
            Load += new EventHandler(ConfigBaseUI_Load);
            _ultraPanelCommon.ResumeLayout(false);
            _ultraPanelGeneral.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
