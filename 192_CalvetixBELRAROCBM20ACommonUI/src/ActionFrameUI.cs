using System.Windows.Forms;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using System.Drawing;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// IActionFrameUI를 구현하는 window form입니다.
    /// 생성된 상태에서 폼 내용을 설정할 수 있으며 AddControl함수로 내용을 추가한 후 
    /// ShowModal, ShowModeless등의 메소드를 통해 폼을 화면에 표시할 수 있습니다.
    /// </summary>
    public partial class ActionFrameUI : Form, IActionFrameUI
    {
        /// <summary>
        /// Kept so FormClosing can ask the item's CanClose and FormClosed can detach from its Close
        /// event.
        /// </summary>
        private IUCGenericItemUI _itemUI;
        /// <summary>
        /// Used only to detach the Close handler. An action panel has no say in whether the form
        /// may close.
        /// </summary>
        private ITilePanelActionBase _actionUI;

        private Point _initialMousePoint = new Point();

        /// <summary>
        /// 폼을 표시할 수 있는지 여부를 나타내는 속성입니다.
        /// </summary>
        public bool CanShow
        {
            get;
            set;
        }

        /// <summary>
        /// 폼의 타이틀을 설정할 수 있습니다.
        /// </summary>
        public string FormTitle
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// 폼 상단, 닫기 버튼 바로 아래에 추가되는 명령어입니다.
        /// </summary>
        /// <param name="itemUI"></param>
        /// <param name="controlTitle"></param>
        public void AddControl(IUCGenericItemUI itemUI, string controlTitle = "")
        {
            // If the item gives no UserControl, CanShow becomes false and any content already
            // hosted stays in place.
            UserControl ctl = itemUI.CreateControl() as UserControl;
            if (ctl == null)
            {
                this.CanShow = false;
                return;
            }

            this.CanShow = true;

            this._ultraPanel.ClientArea.Controls.Clear();
            this._ultraPanel.ClientArea.Controls.Add(ctl);

            this.BackColor = ctl.BackColor;

            ((IUCGenericItemObjectClosedEvent)itemUI).Close += new CloseEventHandler(itemUI_Close);

            // The Close subscription above uses a direct cast. The itemUI must implement
            // IRCGenericItemObjectClosedEvent, or this method throws before the item is stored.
            this._itemUI = itemUI;

            this._ultraLabelTitle.Text = itemUI.Caption;
        }

        /// <summary>
        /// 폼 상단, 닫기 버튼 바로 아래에 추가되는 명령어입니다.
        /// </summary>
        /// <param name="tileAction"></param>
        /// <param name="controlTitle"></param>
        public void AddControl(ITilePanelActionBase tileAction, string controlTitle = "")
        {
            Control ctl = tileAction as Control;
            if (ctl == null)
            {
                this.CanShow = false;
                return;
            }

            this.CanShow = true;

            this._ultraPanel.ClientArea.Controls.Clear();
            this._ultraPanel.ClientArea.Controls.Add(ctl);

            this._ultraPanel.BackColor = ctl.BackColor;

            // Action panels without a Close event are still hosted. They then close only when the
            // form itself is closed.
            IUCGenericItemObjectClosedEvent iRCGenericItemObjectClosedEvent = tileAction as IUCGenericItemObjectClosedEvent;
            if (iRCGenericItemObjectClosedEvent != null)
            {
                iRCGenericItemObjectClosedEvent.Close += new CloseEventHandler(itemUI_Close);
            }

            this._actionUI = tileAction;
        }

        /// <summary>
        /// 모달 폼으로 폼을 표시합니다.
        /// </summary>
        /// <returns></returns>
        public DialogResult ShowModal()
        {
            return this.ShowDialog();
        }

        /// <summary>
        /// 모달리스 폼으로 폼을 표시합니다.
        /// </summary>
        public void ShowModeless()
        {
            this.Show();
        }

        /// <summary>
        /// 폼을 닫습니다.
        /// </summary>
        public void CloseForm()
        {
            this.Close();
        }

        /// <summary>
        /// 폼을 단지 리소스만 반환합니다.(Form이 가지고 있는 Dispose를 호출합니다)
        /// </summary>
        public void DisposeForm()
        {
            this.Dispose();
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public ActionFrameUI()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 폼 닫힘 이벤트 핸들러
        /// </summary>
        private void itemUI_Close()
        {
            // Close runs FormClosing, so a close requested by the item can still be vetoed by its
            // own CanClose.
            this.Close();
        }

        /// <summary>
        /// 폼이 닫혔을 때 이벤트 핸들러를 제거하도록 합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParameterSettingUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaching here stops the hosted item's Close event from reaching this form after it
            // has closed.
            if (_itemUI != null)
            {
                ((IUCGenericItemObjectClosedEvent)_itemUI).Close -= new CloseEventHandler(itemUI_Close);
            }

            if (_actionUI != null)
            {
                IUCGenericItemObjectClosedEvent iRCGenericItemObjectClosedEvent = _actionUI as IUCGenericItemObjectClosedEvent;
                if (iRCGenericItemObjectClosedEvent != null)
                {
                    iRCGenericItemObjectClosedEvent.Close -= new CloseEventHandler(itemUI_Close);
                }
            }
        }

        /// <summary>
        /// 폼이 닫기를 할 때 닫기의 취소를 요청할 수 있도록 합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParameterSettingUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_itemUI != null)
            {
                if (!_itemUI.CanClose())
                {
                    e.Cancel = true;
                }
            }
        }
        private void _ultraLabelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this.IsMouseLeftButton(e.Button))
            {
                return;
            }

            // Records the press point relative to the title label. MouseMove measures the drag
            // from this point.
            _initialMousePoint.X = e.X;
            _initialMousePoint.Y = e.Y;
        }

        private void _ultraLabelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.IsMouseLeftButton(e.Button))
            {
                return;
            }

            // The form has no border, so its client origin is its top-left corner and this shifts
            // the form by the mouse displacement. Example: pressed at (10,5) and now at (14,8),
            // the form moves 4 right and 3 down. The label moves with the form, so the next event
            // measures from near (10,5) again.
            Point mousePoint = this.PointToScreen(new Point(e.X - _initialMousePoint.X, e.Y - _initialMousePoint.Y));

            this.Left = (int)(mousePoint.X);
            this.Top = (int)(mousePoint.Y);
        }

        private void _ultraLabelTitle_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private bool IsMouseLeftButton(MouseButtons mouseButton)
        {
            // This is a flag test, so dragging still works while another button is held along with
            // the left one.
            return (mouseButton & MouseButtons.Left) == MouseButtons.Left;
        }
    }
}
