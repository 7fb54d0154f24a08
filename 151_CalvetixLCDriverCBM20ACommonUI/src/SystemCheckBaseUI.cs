/*
 * Base panel for system check pages. Subclasses override the empty validate, update, initialize
 * and read-only hooks, and set the help ID and system type that F1 help uses.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
  public class SystemCheckBaseUI : UserControl
  {
    protected string _systemType = "CalvetixLC";
    protected UIHelpProcedure.EnumHelpID _helpID;
    private IContainer components;
    protected UltraPanel _ultraPanel;

    public SystemCheckBaseUI()
    {
      this.InitializeComponent();
    }

    private void SystemCheckBaseUI_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Marks the request handled only when UIHelpProcedure.ShowHelp reports true; otherwise the
      // event stays unhandled.
      hlpevent.Handled = this.ShowHelp(sender as Control);
    }

    /// <summary>
    /// The base version accepts any data.
    /// </summary>
    public virtual bool ValidateData()
    {
      return true;
    }

    public virtual void UpdateValue()
    {
    }

    public virtual void InitializeData()
    {
    }

    public virtual void SetReadOnlyMode(bool isReadOnly)
    {
    }

    public bool ShowHelp(Control parent)
    {
      return UIHelpProcedure.ShowHelp(parent, this._helpID, this._systemType);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (SystemCheckBaseUI));
      this._ultraPanel = new UltraPanel();
      this._ultraPanel.SuspendLayout();
      this.SuspendLayout();
      appearance.BackColor = Color.FromArgb(235, 235, 235);
      this._ultraPanel.Appearance = appearance;
      this._ultraPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this._ultraPanel.ForeColor = Color.WhiteSmoke;
      componentResourceManager.ApplyResources(this._ultraPanel, "_ultraPanel");
      this._ultraPanel.Name = "_ultraPanel";
      componentResourceManager.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this._ultraPanel);
      this.Name = "SystemCheckBaseUI";
      this.HelpRequested += new HelpEventHandler(this.SystemCheckBaseUI_HelpRequested);
      this._ultraPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
