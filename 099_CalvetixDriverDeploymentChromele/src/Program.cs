/*
 * Starts the deployment launcher. Main initializes the default model, wraps it in a view model and
 * runs the launcher window; if the model fails to initialize, Main writes the error and returns 1.
 * The window hosts every page control of the view model, forwards Back, Next and Cancel to it, and
 * refreshes the title and buttons on each of its property changes. A 200 ms timer drives the view
 * model, and every way of closing the window asks the view model first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.DriverDeployment.Interfaces;

namespace Calvetix.DriverDeployment.ChromeleonDrivers
{
    /// <summary>
    /// Launcher: shows the pages of the view model (welcome, mode, packages, product ID, install,
    /// finish) over the default model with Back, Next and Cancel, and ticks while the installer runs.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static int Main()
        {
            DefaultModel model = new DefaultModel();
            string errorMessage;
            if (!model.Initialize(out errorMessage))
            {
                Console.Error.WriteLine(errorMessage);
                return 1;
            }
            ViewModel viewModel = new ViewModel();
            viewModel.Initialize(model);
            Application.Run(new LauncherForm(viewModel));
            // Returns 0 once the window closes, whatever happened on the pages.
            return 0;
        }
    }

    /// <summary>
    /// Window of the launcher.
    /// </summary>
    public class LauncherForm : Form
    {
        private ILauncherViewModel _viewModel;
        private Button _buttonPrevious = new Button();
        private Button _buttonNext = new Button();
        private Button _buttonCancel = new Button();
        private Timer _timer = new Timer();
        private bool _isTicking;

        public LauncherForm(ILauncherViewModel viewModel)
        {
            _viewModel = viewModel;
            this.ClientSize = new Size(493, 352);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // All pages are added to the window at once, so which one shows rests with the view
            // model.
            foreach (Control page in viewModel.Controls)
            {
                this.Controls.Add(page);
            }
            _buttonPrevious.Location = new Point(230, 320);
            _buttonNext.Location = new Point(315, 320);
            _buttonCancel.Location = new Point(405, 320);
            _buttonPrevious.Click += (s, e) => _viewModel.OnPrevious();
            // On the last page Next closes the window, which still goes through OnFormClosing.
            _buttonNext.Click += (s, e) => { if (_viewModel.IsFinish) { Close(); } else { _viewModel.OnNext(); } };
            _buttonCancel.Click += (s, e) => Close();
            this.Controls.AddRange(new Control[] { _buttonPrevious, _buttonNext, _buttonCancel });
            // Buttons are refreshed only from property changes, so they stay blank until the view
            // model raises its first change.
            _viewModel.PropertyChanged += (s, e) => UpdateButtons();
            // The view model is ticked while it runs the installer, and once more when it has ended.
            _timer.Interval = 200;
            // _isTicking keeps the last TimerEnabled value, which gives one extra tick after it
            // turns false. With TimerEnabled true, true, false, the view model is ticked three
            // times and then no more.
            _timer.Tick += (s, e) => { if (_viewModel.TimerEnabled || _isTicking) { _isTicking = _viewModel.TimerEnabled; _viewModel.OnTickTimer(); } };
            _timer.Start();
            // Called last, after the handlers are attached, so changes it raises already reach the
            // buttons and the timer.
            _viewModel.Initialize();
        }

        private void UpdateButtons()
        {
            this.Text = _viewModel.Title;
            _buttonPrevious.Text = _viewModel.PreviousText;
            _buttonPrevious.Enabled = _viewModel.PreviousEnabled;
            _buttonNext.Text = _viewModel.NextText;
            _buttonNext.Enabled = _viewModel.NextEnabled;
            _buttonCancel.Text = _viewModel.CancelText;
            _buttonCancel.Enabled = _viewModel.CancelEnabled;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // When OnCancel returns false the window stays open; this holds for Cancel, Next on
            // the last page and the title bar close alike.
            e.Cancel = !_viewModel.OnCancel();
            base.OnFormClosing(e);
        }
    }
}
