/*
 * Steps through a list of customer IDs handed over by the caller and has the registered
 * ucAddNewCustomer show the current one. InitPages numbers the IDs from 1 and starts at the given
 * ID. ShowPage refreshes the label and the arrow buttons, then passes that ID to the master. Both
 * arrows go through StepTo, which offers to save a record still in edit before moving. Without
 * RegisterControl, only the label and buttons change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ID_Office_360.src.CustomerData;
using ID_Office_360.src.Language;

namespace ID_Office_360.src.CustomElements
{
    /// <summary>
    /// Record navigator of the edit view: steps through the records the list handed over and shows
    /// each in the edit view; its "new" button starts a new record.
    /// </summary>
    public partial class ucPageInfoDockLeft : UserControl
    {
        #region class properties
        private ucAddNewCustomer master;
        private List<Page> pages = new List<Page>();
        private int currentPage;
        #endregion

        public ucPageInfoDockLeft()
        {
            InitializeComponent();
        }

        #region public methods
        public void RegisterControl(ucAddNewCustomer master)
        {
            this.master = master;
        }

        public void SetAddNewVisible(bool visible)
        {
            btnAddNew.Visible = visible;
        }

        public void SetPageNavVisibility(bool visible)
        {
            btnPrev.Visible = btnNext.Visible = lbPage.Visible = visible;
        }

        /// <summary>
        /// Takes the records to step through and shows the current one.
        /// </summary>
        public void InitPages(List<int> ids, int currentId)
        {
            pages = new List<Page>();
            for (int i = 0; i < ids.Count; i++)
                pages.Add(new Page { pageNum = i + 1, customerID = ids[i] });
            // IndexOf gives -1 for an ID that is not in the list, so the first record is shown.
            // For example, ids {7, 9} with currentId 4 shows page 1 of 2.
            currentPage = Math.Max(0, ids.IndexOf(currentId));
            ShowPage();
        }
        #endregion

        #region private methods
        private void ShowPage()
        {
            lbPage.Text = pages.Count == 0 ? "" : $"{pages[currentPage].pageNum} {LocaleWrapper.GetMsg(localeComponent.outOf)} {pages.Count}";
            // These bounds are what keep StepTo inside the list, since the two arrow handlers are
            // its only callers.
            btnPrev.Enabled = currentPage > 0;
            btnNext.Enabled = currentPage < pages.Count - 1;
            if (pages.Count == 0 || master == null)
                return;
            master.ShowCustomerData(pages[currentPage].customerID);
        }

        private void StepTo(int page)
        {
            // Only a Yes answer saves. Either way, the master is taken out of edit before the
            // step.
            if (master != null && master.InEdit() && MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                master.SaveCustomer(false);
            master?.SetInEdit(false);
            currentPage = page;
            ShowPage();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            StepTo(currentPage - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            StepTo(currentPage + 1);
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            master?.InitUserControl(true);
        }
        #endregion
    }
}
