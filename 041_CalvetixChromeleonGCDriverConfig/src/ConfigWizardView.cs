/*
 * Wizard form that shows configuration pages as tabs of a wizard-style tab control. AddPage
 * registers each page under an ID used both as the tab key and the dictionary key. Next and Back
 * move by tab index: they run the current page's leave action, then the enter action of each page
 * landed on, passing over pages marked Skip. After every move and at Load, OnSelectedPageChanged
 * relabels Next and enables or disables Back. Pages must be added before the form loads, because
 * Load reads the selected tab's entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Abstruct = Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
	public partial class ConfigWizardView : Form, IConfigViewPageEditable
	{
		/// <summary>
		/// SetPageSize adds these offsets to the page size to get the form size.
		/// </summary>
		private static readonly int _xOffset = 17;
		private static readonly int _yOffset = 79;

		private Dictionary<string, PageSet> _pageList = new Dictionary<string, PageSet>();
		private Abstruct.IConfiguration _config;
		private IPageHelpService _helpService;

		public ConfigWizardView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// An unknown ID is ignored, leaving the current selection and caption as they are.
		/// </summary>
		public void SetStartPage(string pageID)
		{
			if (_pageList.All(page => page.Key != pageID))
			{
				return;
			}

			ultraTabControl_Pages.Tabs[pageID].Selected = true;
			this.Text = _pageList.First(page => page.Key == pageID).Value.Page.Caption;
		}

		public void SetPageSize(int x, int y)
		{
			this.Width = x + _xOffset;
			this.Height = y + _yOffset;

			// Each minimum dimension becomes the larger of the old minimum and the new size.
			// Example: SetPageSize(600, 400) gives 617x479, so a minimum of 358x300 becomes
			// 617x479.
			this.MinimumSize = new System.Drawing.Size(this.MinimumSize.Width >= this.Width ? this.MinimumSize.Width : this.Width, this.MinimumSize.Height < this.Height ? this.Height : this.MinimumSize.Height);
		}

		public void SetCaption(string caption)
		{
            this.Text = caption;
		}

		public void SetConfiguration(Abstruct.IConfiguration configuration)
		{
			_config = configuration;
		}

		public void SetHelpService(IPageHelpService helpService)
		{
			_helpService = helpService;
		}

		public void AddPage(IConfigPage page, string pageID, IPageTransitionAction enterAction, IPageTransitionAction leaveAction)
		{
			// A repeated pageID makes Dictionary.Add throw.
			Infragistics.Win.UltraWinTabControl.UltraTab tab =  ultraTabControl_Pages.Tabs.Add(pageID, page.Caption);
			tab.TabPage.Controls.Add(page as Control);
			(page as Control).Dock = DockStyle.Fill;
			// Skipped pages are hidden but still occupy a tab index, so the index walks below step
			// over them explicitly.
			tab.Visible = !page.Skip;
			_pageList.Add(pageID, new PageSet(page, pageID, enterAction, leaveAction));
		}

		private void ultraButton_Back_Click(object sender, EventArgs e)
		{
			OnBackPage();
		}

		/// <summary>
		/// The leave action runs here, but its return value does not stop the move. The loop walks
		/// backward, running the enter action of each page passed, until it reaches a non-skipped
		/// page or index 0.
		/// </summary>
		private void OnBackPage()
		{
			int index = ultraTabControl_Pages.SelectedTab.Index;
			if (index == 0)
			{
				return;
			}

			PageSet page = _pageList[ultraTabControl_Pages.SelectedTab.Key];
			if (!page.Page.ValidatePage())
			{
				return;
			}

			page.LeaveAction.Execute();

			do
			{
				index--;
				ultraTabControl_Pages.Tabs[index].Selected = true;

				if (null != ultraTabControl_Pages.SelectedTab)
				{
					PageSet pageSet = _pageList[ultraTabControl_Pages.SelectedTab.Key];
					pageSet.EnterAction.Execute();
					this.Text = pageSet.Page.Caption;
					if (!pageSet.Page.Skip)
					{
						break;
					}
				}

			} while (0 < index);
			OnSelectedPageChanged();
		}

		private void ultraButton_Next_Click(object sender, EventArgs e)
		{

			int index = ultraTabControl_Pages.SelectedTab.Index;
			// With three pages, index 2 finishes the wizard. Tabs.Count matches _pageList.Count as
			// long as every tab comes from AddPage.
			if (index == ultraTabControl_Pages.Tabs.Count - 1)
			{
				OnFinishWizard();
				return;
			}
			else
			{
				OnNextPage();
			}
		}

		private void OnNextPage()
		{
			int index = ultraTabControl_Pages.SelectedTab.Index;
			PageSet page = _pageList[ultraTabControl_Pages.SelectedTab.Key];
			// A page that fails validation, or a leave action that returns false, keeps the wizard
			// on the current page.
			if (!page.Page.ValidatePage())
			{
				return;
			}

			//Do transition
			if (!page.LeaveAction.Execute())
			{
				return;
			}

			// Same walk forward: enter actions run for every page passed, until a page not marked
			// Skip or the last page.
			do
			{
				index++;
				ultraTabControl_Pages.Tabs[index].Selected = true;

				if (null != ultraTabControl_Pages.SelectedTab)
				{
					PageSet pageSet = _pageList[ultraTabControl_Pages.SelectedTab.Key];
					pageSet.EnterAction.Execute();	
					this.Text = pageSet.Page.Caption;
					if (!pageSet.Page.Skip)
					{
						break;
					}
				}
				
			} while (index < _pageList.Count - 1);
			OnSelectedPageChanged();
		}

		private void OnFinishWizard()
		{
			// Every page is validated, including skipped ones, and the first failure stops the
			// finish.
			if (_pageList.Any(page => !page.Value.Page.ValidatePage()))
			{
				return;
			}

            // Setting DialogResult on a modally shown form closes it.
            DialogResult = DialogResult.OK;
		}

		private void ultraButton_Help_Click(object sender, EventArgs e)
		{
			_helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
		}

		private void ConfigWizardView_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Handled takes the service's return value, so when the service reports false, the
			// help request continues to default handling.
			hlpevent.Handled = _helpService.ShowHelp(this, ultraTabControl_Pages.SelectedTab.Key);
		}

		private void ConfigWizardView_Load(object sender, EventArgs e)
		{
			PageSet pageSet = _pageList[ultraTabControl_Pages.SelectedTab.Key];
			pageSet.EnterAction.Execute();	
			OnSelectedPageChanged();
		}

		private void OnSelectedPageChanged()
		{
			int index = ultraTabControl_Pages.SelectedTab.Index;
			// Finish shows only on the last index, and Back is enabled from index 1 onward.
			ultraButton_Next.Text = (index == _pageList.Count - 1) ? Properties.Resources.NextButtonLabel_Finish : Properties.Resources.NextButtonLabel_Next;
			ultraButton_Back.Enabled = (1 <= index);
		}
	}
}
