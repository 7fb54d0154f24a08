using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.ConfigurationUI.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
     /// Config wizard view class.
     /// </summary>
    public partial class ConfigWizardView : Form, IConfigView, IConfigViewBuilding
    {
        /// <summary>
         /// The width offset of form.
         /// </summary>
        private static readonly int _xOffset = 17;

        /// <summary>
         /// The height offset of form.
         /// </summary>
        private static readonly int _yOffset = 79;

        /// <summary>
         /// The config.
         /// </summary>
        private IConfiguration _config;

        /// <summary>
         /// The help service.
         /// </summary>
        private IPageHelpService _helpService;

        /// <summary>
         /// Set of pages on form.
         /// </summary>
        private Dictionary<string, PageSet> _pageList = new Dictionary<string, PageSet>();

        /// <summary>
         /// Initializes a new instance of the <see cref="ConfigWizardView"/> class.
         /// </summary>
        public ConfigWizardView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Serializes whatever configuration SetConfiguration last supplied, so it reflects changes
        /// the pages made to that object.
        /// </summary>
        public string Configuration
        {
            get
            {
                return _config.ToXMLString();
            }
        }

        /// <summary>
         /// Set the start page by the page ID.
         /// </summary>
         /// <param name="pageID">The page ID was set start page.</param>
        public void SetStartPage( string pageID )
        {
            // An unknown page ID is ignored and the current page stays selected.
            if ( _pageList.All( page => page.Key != pageID ) ) 
            {
                return;
            }

            // Only selects the tab and sets the caption: the page's EnterAction is not run here.
            // The Next/Back buttons are brought in line by the Load handler.
            this.ultraTabControl_Pages.Tabs[ pageID ].Selected = true;
            this.Text = _pageList.First( page => page.Key == pageID ).Value.Page.Caption;
        }

        /// <summary>
         /// Set the page size by the specified <paramref name="x"/> and <paramref name="y"/>.
         /// </summary>
         /// <param name="x">The width of the page.</param>
         /// <param name="y">The height of the page.</param>
        public void SetPageSize( int x, int y )
        {
            // For example, SetPageSize(500, 300) makes the form 517 x 379.
            this.Width = x + _xOffset;
            this.Height = y + _yOffset;

            // MinimumSize only ever grows: a page larger than the current minimum raises it, while
            // a smaller one keeps the designer's 420 x 331.
            var minimumWidth = this.MinimumSize.Width < this.Width ? this.Width : this.MinimumSize.Width;
            var minimumHeight = this.MinimumSize.Height < this.Height ? this.Height : this.MinimumSize.Height;

            this.MinimumSize = new Size( minimumWidth, minimumHeight );
        }

        /// <summary>
         /// Set the caption of form.
         /// </summary>
         /// <param name="caption">The caption.</param>
        public void SetCaption( string caption )
        {
            this.Text = caption;
        }

        /// <summary>
         /// Set the configuration.
         /// </summary>
         /// <param name="configuration">The configuration.</param>
        public void SetConfiguration( IConfiguration configuration )
        {
            _config = configuration;
        }

        /// <summary>
         /// Set the help service.
         /// </summary>
         /// <param name="helpService">The help service.</param>
        public void SetHelpService( IPageHelpService helpService )
        {
            _helpService = helpService;
        }

        /// <summary>
         /// Add the config page.
         /// </summary>
         /// <param name="page">Adding page.</param>
         /// <param name="pageID">The page ID</param>
         /// <param name="enterAction">The enter action.</param>
         /// <param name="leaveAction">The leave action.</param>
        public void AddPage( IConfigPage page, string pageID, IPageTransitionAction enterAction, IPageTransitionAction leaveAction )
        {
            // Page IDs must be unique, because the ID is the key of both the tab and _pageList,
            // and navigation looks pages up by tab key. Tab order is add order, which is the order
            // Back and Next walk.
            this.ultraTabControl_Pages.Tabs.Add( pageID, page.Caption ).TabPage.Controls.Add( page as Control );
            ( page as Control ).Dock = DockStyle.Fill;

            _pageList.Add( pageID, new PageSet( page, pageID, enterAction, leaveAction ) );
        }

        #region UI Event

        /// <summary>
         /// Raised when [ultra button back click].
         /// </summary>
         /// <param name="sender">The sender.</param>
         /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ultraButton_Back_Click( object sender, EventArgs e )
        {
            this.OnBackPage();
        }

        /// <summary>
         /// Raises the back page event.
         /// </summary>
        private void OnBackPage()
        {
            // On the first page there is nothing to go back to.
            var tabPageIndex = this.ultraTabControl_Pages.SelectedTab.Index;

            if ( tabPageIndex == 0 )
            {
                return;
            }

            PageSet lastPageSet = _pageList[ this.ultraTabControl_Pages.SelectedTab.Key ];
            // The current page must be valid even to go back.
            if ( false == lastPageSet.Page.ValidatePage() )
            {
                return;
            }

            // leave the last page.
            lastPageSet.LeaveAction.Execute();

            // Going back leaves the page whatever LeaveAction returns, unlike Next, which stops on
            // false.
            PageSet pageSet;
            // Each page passed over still gets its EnterAction and caption. The walk stops on the
            // first page even if that page asks to be skipped.
            do
            {
                tabPageIndex--;
                this.ultraTabControl_Pages.Tabs[ tabPageIndex ].Selected = true;
                pageSet = _pageList[ this.ultraTabControl_Pages.SelectedTab.Key ];

                pageSet.EnterAction.Execute();

                this.Text = pageSet.Page.Caption;
            } while ( pageSet.Page.Skip && tabPageIndex > 0 );

            this.OnSelectedPageChanged();
        }

        /// <summary>
         /// Raised when [ultra button next click].
         /// </summary>
         /// <param name="sender">The sender.</param>
         /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ultraButton_Next_Click( object sender, EventArgs e )
        {
            // On the last tab this button acts as Finish, matching the label set in
            // OnSelectedPageChanged.
            if ( this.ultraTabControl_Pages.SelectedTab.Index == this.ultraTabControl_Pages.Tabs.Count - 1 )
            {
                this.OnFinishWizard();
            }
            else
            {
                this.OnNextPage();
            }
        }

        /// <summary>
         /// Raises the next page event.
         /// </summary>
        private void OnNextPage()
        {
            var tabPageIndex = this.ultraTabControl_Pages.SelectedTab.Index;

            PageSet lastPageSet = _pageList[ this.ultraTabControl_Pages.SelectedTab.Key ];
            if ( false == lastPageSet.Page.ValidatePage() )
            {
                return;
            }

            // leave the last page.
            if ( !lastPageSet.LeaveAction.Execute() )
            {
                return;
            }

            // For example, with pages 0 to 3 where page 2 asks to be skipped, Next on page 1
            // enters page 2 and then stops on page 3. The last page is shown even when it asks to
            // be skipped.
            PageSet pageSet;
            do
            {
                tabPageIndex++;
                this.ultraTabControl_Pages.Tabs[ tabPageIndex ].Selected = true;
                pageSet = _pageList[ this.ultraTabControl_Pages.SelectedTab.Key ];

                pageSet.EnterAction.Execute();

                this.Text = pageSet.Page.Caption;
            } while ( pageSet.Page.Skip && tabPageIndex < _pageList.Count - 1 );

            this.OnSelectedPageChanged();
        }

        /// <summary>
         /// Raises the finish wizard event.
         /// </summary>
        private void OnFinishWizard()
        {
            // Every page is validated, including skipped ones, and the check stops at the first
            // failure. The last page's LeaveAction is not run on finish.
            if ( _pageList.Any( page => false == page.Value.Page.ValidatePage() ) )
            {
                return;
            }

            // Setting DialogResult closes the form when it is shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
         /// Raised when [ultra button help click].
         /// </summary>
         /// <param name="sender">The sender.</param>
         /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ultraButton_Help_Click( object sender, EventArgs e )
        {
            _helpService.ShowHelp( this, this.ultraTabControl_Pages.SelectedTab.Key );
        }

        /// <summary>
         /// Raised when [config wizard view help requested].
         /// </summary>
         /// <param name="sender">The sender.</param>
         /// <param name="hlpevent">The <see cref="System.Windows.Forms.HelpEventArgs"/> instance containing the event data.</param>
        private void ConfigWizardView_HelpRequested( object sender, HelpEventArgs hlpevent )
        {
            // Handled follows the help service's result, so an F1 press it does not handle passes
            // on.
            hlpevent.Handled = _helpService.ShowHelp( this, this.ultraTabControl_Pages.SelectedTab.Key );
        }

        /// <summary>
         /// Raised when [config wizard view load].
         /// </summary>
         /// <param name="sender">The sender.</param>
         /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ConfigWizardView_Load( object sender, EventArgs e )
        {
            // Brings the buttons in line with whichever page SetStartPage selected before the form
            // was shown.
            this.OnSelectedPageChanged();
        }

        /// <summary>
         /// Raises the selected page changed event.
         /// </summary>
        private void OnSelectedPageChanged()
        {
            var curIndex = this.ultraTabControl_Pages.SelectedTab.Index;

            this.ultraButton_Next.Text = curIndex == _pageList.Count - 1 ?
                Resources.NextButtonLabel_Finish :
                Resources.NextButtonLabel_Next;

            // Back is disabled only on the first page.
            this.ultraButton_Back.Enabled = 1 <= curIndex;
        }
        #endregion

        #region DISPOSE
        /// <summary>
         /// Clean up any resources being used.
         /// </summary>
         /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }
        #endregion
    }
}
