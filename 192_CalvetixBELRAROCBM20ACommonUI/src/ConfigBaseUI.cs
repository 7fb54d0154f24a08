using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.Drawing;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// 설정 화면의 기반
    /// </summary>
    public class ConfigBaseUI : UserControl
    {
        /// <summary>
        /// 자동 설정되지 않은 상황을 표시하기 위한 패널
        /// </summary>
        private UnconfiguredPanel _unconfiguredPanel;

        /// <summary>
        /// 사이즈 조정 시 미리 지정된 사이즈
        /// </summary>
        private Size _originalSize;

        private System.ComponentModel.IContainer components = null;

        protected UltraPanel _ultraPanelCommon;

        protected UltraPanel _ultraPanelGeneral;

        /// <summary>
        /// ConfigBaseUI 생성자
        /// </summary>
        public ConfigBaseUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 사용자 인터페이스의 사이즈를 조정한다
        /// </summary>
        protected void AdjustSize()
        {
            // A temporary panel is created only to read its size. The using block disposes it
            // right away.
            using (UnconfiguredPanel unconfiguredPanel = new UnconfiguredPanel())
            {
                //컨트롤의 최소 사이즈가 지정된 사이즈 보다 더 큰 경우 조정
                this.Width = (this.Width < unconfiguredPanel.Width) ? unconfiguredPanel.Width : this.Width;
                this.Height = (this.Height < unconfiguredPanel.Height) ? unconfiguredPanel.Height : this.Height;
            }
            //위 체크 후 가장 큰 size 저장
            _originalSize = this.Size;
        }

        /// <summary>
        /// UI의 상태를 변경합니다<br />
        /// 자동 설정되지 않은 상황을 표시하기 위한 패널 표시 여부로 처리됩니다.
        /// </summary>
        /// <param name="isConfigured">자동 설정된 상태인지 여부</param>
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
        /// 자동 설정되지 않은 상황을 표시하기 위한 패널 표시
        /// </summary>
        private void ShowUnconfiguredPanel()
        {
            // Returning early keeps repeated calls from stacking panels.
            if (_unconfiguredPanel != null)
            {
                return;
            }

            // Children are hidden before the panel is added, so the new panel itself stays
            // visible.
            foreach (Control control in this.Controls)
            {
                control.Visible = false;
            }
            _unconfiguredPanel = new UnconfiguredPanel();
            this.Controls.Add(_unconfiguredPanel);
            _unconfiguredPanel.BringToFront();
            // The control takes the panel's size while unconfigured. RemoveUnconfiguredPanel later
            // restores _originalSize.
            this.Size = _unconfiguredPanel.Size;
        }
        /// <summary>
        /// 자동 설정되지 않은 상황을 표시하기 위한 패널 제거
        /// </summary>
        private void RemoveUnconfiguredPanel()
        {
            if (_unconfiguredPanel == null)
            {
                return;
            }

            // The panel is removed before the loop below, so only the regular children are shown
            // again.
            this.Controls.Remove(_unconfiguredPanel);
            _unconfiguredPanel.Dispose();
            _unconfiguredPanel = null;
            foreach (Control control in this.Controls)
            {
                control.Visible = true;
            }
            // _originalSize is set by AdjustSize. If AdjustSize was never called, it is still 0x0
            // and the control collapses to that size.
            this.Size = _originalSize;
        }

        /// <summary>
        /// 도움말을 표시합니다
        /// </summary>
        /// <param name="parent">도움말을 표시할 부모 컨트롤</param>
        /// <returns>false : 해당 컨트롤에 help가 없음</returns>
        protected virtual bool ShowHelp(Control parent)
        {
            // Subclasses override this to show their own help. The default opens the automatic
            // configuration topic.
            return UIHelpProcedure.ShowHelp(parent, UIHelpProcedure.EnumHelpID.RC_Config_General_AutoConfiguration);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The general panel is added before the common one. The common panel therefore docks to
        /// the top first, and the general panel fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this._ultraPanelCommon = new UltraPanel();
            this._ultraPanelGeneral = new UltraPanel();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelCommon
            // 
            this._ultraPanelCommon.Dock = DockStyle.Top;
            this._ultraPanelCommon.Location = new Point(0, 0);
            this._ultraPanelCommon.Name = "_ultraPanelCommon";
            this._ultraPanelCommon.Size = new Size(10, 108);
            this._ultraPanelCommon.TabIndex = 1;
            // 
            // _ultraPanelGeneral
            // 
            this._ultraPanelGeneral.Dock = DockStyle.Fill;
            this._ultraPanelGeneral.Location = new Point(0, 108);
            this._ultraPanelGeneral.Name = "_ultraPanelGeneral";
            this._ultraPanelGeneral.Size = new Size(10, 0);
            this._ultraPanelGeneral.TabIndex = 2;
            // 
            // ConfigBaseUI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._ultraPanelGeneral);
            this.Controls.Add(this._ultraPanelCommon);
            this.Name = "ConfigBaseUI";
            this.Size = new Size(10, 11);
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
