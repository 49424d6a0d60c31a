using System;
using System.Windows.Forms;
using ID_Office_360.src.Cardtypes;
using ID_Office_360.src.CustomerData;
using ID_Office_360.src.Language;
using ID_Office_360.src.Logging;

namespace ID_Office_360.src.CustomElements
{
    /// <summary>
    /// Pager under a list: it steps through the pages of a number of entries and tells its
    /// subscriber which entries the current page shows.
    /// </summary>
    public partial class ucPageInfo : UserControl
    {
        #region class properties
        private SUBSCRIBER subscriber;
        private UserControl master;
        private int stepsPerPage = 1;
        private int total;
        private string stepLabel = "";

        /// <summary>
        /// The page shown, counted from 1.
        /// </summary>
        public int currentPage = 1;
        #endregion

        public ucPageInfo()
        {
            InitializeComponent();
        }

        #region public methods
        public void Subscribe(SUBSCRIBER subscriber, UserControl master)
        {
            this.subscriber = subscriber;
            this.master = master;
        }

        /// <summary>
        /// Sets the page size and the number of entries and sends the page: the first one, or the
        /// current one where keepPage is set.
        /// </summary>
        public void SetConfiguration(bool keepPage, int stepsPerPage, int total, string stepLabel = "")
        {
            this.stepsPerPage = Math.Max(1, stepsPerPage);
            this.stepLabel = stepLabel;
            if (!keepPage)
                currentPage = 1;
            UpdateConfiguration(total);
            SendPageUpdate();
        }

        /// <summary>
        /// Takes a new number of entries; the current page is kept where it still exists.
        /// </summary>
        public void UpdateConfiguration(int total)
        {
            this.total = Math.Max(0, total);
            currentPage = Math.Max(1, Math.Min(currentPage, PageCount()));
            UpdateLabels();
        }

        /// <summary>
        /// Takes a new page size without sending the page.
        /// </summary>
        public void UpdateDisplaystep(int steps)
        {
            stepsPerPage = Math.Max(1, steps);
            currentPage = Math.Max(1, Math.Min(currentPage, PageCount()));
            UpdateLabels();
        }

        /// <summary>
        /// Tells the subscriber the entries of the current page: the card-type tiles take the index of
        /// the last entry, the lists take the index after it.
        /// </summary>
        public void SendPageUpdate()
        {
            int from = (currentPage - 1) * stepsPerPage;
            int to = from + stepsPerPage;
            switch (subscriber)
            {
                case SUBSCRIBER.CARD_CARDS:
                    (master as ucCardtypesCards)?.PAGE_CHANGED(from, Math.Min(to, total) - 1);
                    break;
                case SUBSCRIBER.CUSTOMER_DATA:
                    (master as ucCustomerData)?.PAGE_CHANGED(from, to);
                    break;
                case SUBSCRIBER.PROTOCOL:
                    (master as ucProtocol)?.PAGE_CHANGED(from, Math.Min(to, total));
                    break;
            }
        }
        #endregion

        #region private methods
        private int PageCount()
        {
            return Math.Max(1, (total + stepsPerPage - 1) / stepsPerPage);
        }

        private void UpdateLabels()
        {
            lbPage.Text = $"{currentPage} {LocaleWrapper.GetMsg(localeComponent.outOf)} {PageCount()}";
            lbSteps.Text = string.IsNullOrEmpty(stepLabel) ? "" : $"{stepLabel}: {stepsPerPage}";
            btnFirst.Enabled = btnPrev.Enabled = currentPage > 1;
            btnNext.Enabled = btnLast.Enabled = currentPage < PageCount();
        }

        private void GoToPage(int page)
        {
            currentPage = Math.Max(1, Math.Min(page, PageCount()));
            UpdateLabels();
            SendPageUpdate();
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            GoToPage(1);
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            GoToPage(currentPage - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            GoToPage(currentPage + 1);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            GoToPage(PageCount());
        }
        #endregion
    }
}
