/*
 * Hosts a panel made by a factory inside a borderless form whose header label shows its title and
 * can be dragged to move the form. SetUIFactory stores the factory and drops any reference to a
 * disposed panel, then SetupDirectControlUI either re-parents the live panel or creates a new one,
 * puts it in the view area and sets the title. GetID, GetTitleName and CanClose forward to the
 * hosted panel, so they need a panel to be set first.
 */
using System;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030UI.Status.DirectControl;

namespace Calvetix.GCDriver.GC2030UI.Status.UIControl
{
    public partial class ActionFrameUI : Form, IDirectControlUIParent
    {
        public ActionFrameUI()
        {
            InitializeComponent();
        }

        public bool SetUIFactory(IDirectControlUIFactory directControlUIfactory)
        {
            _directControlUIfactory = directControlUIfactory;
            // A panel that is still alive is kept; otherwise the factory is asked for a new one.
            var existingControl = _directControlUI as System.Windows.Forms.Control;
            if (existingControl == null || existingControl.IsDisposed)
            {
                _directControlUI = null;
            }

            bool result = SetupDirectControlUI();

            return result;
        }

        public void SetReadonly(bool isReadonly)
        {
        }

        private void _ultraLabelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (!IsMouseLeftButton(e.Button)) return;
            _startMouseLocation.X = e.X;
            _startMouseLocation.Y = e.Y;
        }

        bool IsMouseLeftButton(MouseButtons mouseButton)
        {
            return (mouseButton & MouseButtons.Left) == MouseButtons.Left;
        }

        private void _ultraLabelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsMouseLeftButton(e.Button)) return;
            // Example: pressing at (10,5) in the label and moving to (30,8) gives the offset
            // (20,3). PointToScreen turns that offset into screen coordinates, so the form moves
            // by 20 right and 3 down and stays under the cursor.
            System.Drawing.Point delta = new System.Drawing.Point(e.X -_startMouseLocation.X, e.Y - _startMouseLocation.Y);
            System.Drawing.Point startPoint = this.PointToScreen(delta);
            this.Location = startPoint;

        }

        public void SetInvisible()
        {
            try
            {
                var formAsControl = _directControlUI as System.Windows.Forms.Control;
                if (formAsControl != null)
                {
                    formAsControl.Dispose();
                }
            }
            finally
            {
                // Because this runs in finally, the form is still disposed and closed even if
                // disposing the hosted panel throws.
                base.Dispose();
                this.Close();
            }
        
        }

        public string GetID()
        {
            return _directControlUI.GetID();
        }

        public string GetTitleName()
        {
            System.Resources.ResourceManager resourceManager = StatusUIResources.ResourceManager;
            string id = GetID();
            // GetString returns null when no resource has this key, so the raw ID is used as the
            // title instead.
            string result = resourceManager.GetString(id);
            return result ?? id;
        }

        bool SetupDirectControlUI()
        {
            var formAsControl = _directControlUI as System.Windows.Forms.Control;
            if (formAsControl != null && !formAsControl.IsDisposed)
            {
                //既存のUIのインスタンスが存在していたら、Parentを更新するだけ
                //（クルクル回っている状態で一度表示したUIが、ステータスになって遷移すると、インスタンスは作成できず、復帰時Nullになっていた）
                _directControlUI.SetParent(this);
                return true;
            }
            //以下処理はUIが作成されていない場合のみ実行（状態の変化後、もう一度表示される場合はここは通らない）
            _directControlUI = _directControlUIfactory.Create();
            if (_directControlUI == null) { return false; };
            // The parent is set before the UserControl check, so a factory result that is not a
            // UserControl still gets this form as its parent. It is not added to the view, and the
            // method returns false.
            _directControlUI.SetParent(this);

            var uc = _directControlUI as System.Windows.Forms.UserControl;
            if (uc == null) { return false; };

            // Anything left in the view area is cleared first, so only the new panel is shown.
            _pnlViewArea.ClientArea.Controls.Clear();
            _pnlViewArea.ClientArea.Controls.Add(uc);

            _ultraLabelTitle.Text = GetTitleName();
            this.Text = _ultraLabelTitle.Text;

            return true;
        }

        public bool CanClose()
        {
            return _directControlUI.CanClose();
        }

        private void ActionFrameUI_Load(object sender, EventArgs e)
        {

        }
    }
}
