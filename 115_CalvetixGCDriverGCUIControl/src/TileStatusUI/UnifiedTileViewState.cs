/*
 * A user control that shows four module frames in a flow panel, with three small labels stacked at
 * the top right. SetStatus binds the control and labels to a UnifiedTileViewState and must run
 * before AddToFrame, which forwards each configured frame's state to it. Frames stay hidden until
 * AddToFrame configures them. Size changes rescale the control from the designer sizes captured at
 * construction and then re-place margins and labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Calvetix.GCUCDriverUI;
namespace Calvetix.GCDriver.GCUIControl.TileStatusUI
{
    public partial class UnifiedTileView : UserControl
    {
        private List<ModulesFrameView> _frameViews = new List<ModulesFrameView>();

        private UnifiedTileViewState _status; 
        private EUISizeMode _sizeMode;

        /// <summary>
        /// Designer sizes captured once after InitializeComponent. Every rescale starts from these,
        /// so repeated mode changes don't compound.
        /// </summary>
        private Size _originalSize;
        private Size _originalFrameSize;
        private Point _originalMin1RightPosition;

        public UnifiedTileView()
        {
            InitializeComponent();

            _originalSize = this.Size;
            _originalFrameSize = _flowLayoutPanel.Size;
            _originalMin1RightPosition = new Point(this.Width - _minStatusUI1.Right, _minStatusUI1.Top);

            _frameViews.Add(_modulesFrameView1);
            _frameViews.Add(_modulesFrameView2);
            _frameViews.Add(_modulesFrameView3);
            _frameViews.Add(_modulesFrameView4);

            _frameViews.ForEach(one => one.Visible = false);

            SetMargin();

        }

        private void SetMargin()
        {
            // Gap is 5 px in Small and 7 otherwise. Only the last tile gets a right margin. With
            // Width 905, label width 124 and a gap of 5, the labels sit at Left 776.
            int middle = (_sizeMode == EUISizeMode.Small) ? 5 : 7;
            _modulesFrameView1.Margin = new Padding(middle, middle, 0, middle);
            _modulesFrameView2.Margin = new Padding(middle, middle, 0, middle);
            _modulesFrameView3.Margin = new Padding(middle, middle, 0, middle);
            _modulesFrameView4.Margin = new Padding(middle, middle, middle, middle);
            _minStatusUI1.Top = middle;
            _minStatusUI2.Top = _minStatusUI1.Bottom;
            _minStatusUI3.Top = _minStatusUI2.Bottom;
            _minStatusUI1.Left = this.Width - (_minStatusUI1.Width + middle);
            _minStatusUI2.Left = _minStatusUI1.Left;
            _minStatusUI3.Left = _minStatusUI1.Left;
        }


        public void SetStatus(UnifiedTileViewState status)
        {
            // Clearing frames and existing bindings lets SetStatus be called again with a new
            // state. Adding a second binding to the same property would throw.
            _frameViews.ForEach(one => one.Clear());

            _status = status;
            this.DataBindings.Clear();
            this.DataBindings.Add("SizeMode", _status, "SizeMode");

            // Frames are numbered from 1, matching the identificationNo that NotifyContentsChanged
            // expects.
            for (int index = 1; index <= _frameViews.Count(); index++)
            {
                _frameViews[index-1].SetNotifyContentsChanged( index , _status);
            }

            _minStatusUI1.SetChanger( EMinStatusNo.No1 , _status );
            _minStatusUI2.SetChanger( EMinStatusNo.No2 , _status );
            _minStatusUI3.SetChanger( EMinStatusNo.No3 , _status );

            _minStatusUI1.DataBindings.Clear();
            _minStatusUI2.DataBindings.Clear();
            _minStatusUI3.DataBindings.Clear();

            _minStatusUI1.DataBindings.Add("Visible", _status, "EnableMinStatus1");
            _minStatusUI2.DataBindings.Add("Visible", _status, "EnableMinStatus2");
            _minStatusUI3.DataBindings.Add("Visible", _status, "EnableMinStatus3");

            _minStatusUI1.DataBindings.Add("CategoryDisplayName", _status, "DisplayNameMinStatus1");
            _minStatusUI2.DataBindings.Add("CategoryDisplayName", _status, "DisplayNameMinStatus2");
            _minStatusUI3.DataBindings.Add("CategoryDisplayName", _status, "DisplayNameMinStatus3");
        }

        public void AddToFrame(int frameNo , ModulesFrameViewState state ,List<IModuleTileView> moduleViewlist )
        {
            // frameNo counts from 1. A frame that is already configured keeps its first state, and
            // the call is ignored.
            if ( _frameViews[frameNo - 1].IsConfigured() ) { return; }

            _frameViews[frameNo - 1].SetViewData(state , moduleViewlist );
            _frameViews[frameNo - 1].Visible = true;

            // For frame 4 this also rebuilds the label state, so the bound labels refresh.
            _status.SetTileViewState( frameNo , state);
        }


        public EUISizeMode SizeMode
        {
            get { return _sizeMode; }
            set
            {
                if (_sizeMode == value)
                {
                    return;
                }

                // The field is set before SetMargin runs below, so the gap uses the new mode.
                _sizeMode = value;

                SizeCalculator calculator = new SizeCalculator();
                this.Size = calculator.Calculate( _sizeMode , _originalSize );
                _flowLayoutPanel.Size = calculator.Calculate( _sizeMode , _originalFrameSize );
                // The frame panel stays aligned to the bottom of the resized control, leaving room
                // above it for the labels.
                _flowLayoutPanel.Top = this.Height - _flowLayoutPanel.Height;

                _minStatusUI1.SizeMode = value;
                _minStatusUI2.SizeMode = value;
                _minStatusUI3.SizeMode = value;
                SetMargin();
            }
        }

        public int GetHeight()
        {

            SizeCalculator calculator = new SizeCalculator();
            Size frameSize = calculator.Calculate( _sizeMode , _originalFrameSize );

            // Only Large reports the scaled frame size. Other modes report the unscaled
            // control size.
            return ( _sizeMode != EUISizeMode.Large ) ? _originalSize.Height : frameSize.Height;
        }

        public int GetWidth()
        {

            SizeCalculator calculator = new SizeCalculator();
            Size frameSize = calculator.Calculate( _sizeMode , _originalFrameSize );

            // Same rule as GetHeight: only Large reports the scaled frame width.
            return ( _sizeMode != EUISizeMode.Large ) ? _originalSize.Width : frameSize.Width;
        }
    }
}
