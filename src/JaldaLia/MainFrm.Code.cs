using System;
using System.Windows.Forms;

namespace ZalbeRio.JaldaLia
{
    public partial class MainFrm
    {
        private int leftWidth;

        public MainFrm()
        {
            InitializeComponent();
        }

        private void MainFrm_Load(object sender, EventArgs e)
        {
            tmrDateTime_Tick(sender, e);
        }

        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            tmrDateTime.Stop();
            tmrSynProduct.Stop();
        }

        private void tmrDateTime_Tick(object sender, EventArgs e)
        {
            tsDt.Text = "日期：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void tbtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 隐藏/显示界面左边的功能菜单
        private void SwitchLeftBar()
        {
            if (spcContainer.SplitterDistance > 0)
            {
                leftWidth = spcContainer.SplitterDistance;
                spcContainer.SplitterDistance = 0;
            }
            else
                spcContainer.SplitterDistance = leftWidth;
        }

        private void btnBarVisible_Click(object sender, EventArgs e)
        {
            SwitchLeftBar();
        }

        private void pnlLeft_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SwitchLeftBar();
        }

        private void spcContainer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SwitchLeftBar();
        }

        private void tbtnCustomerReturn_Click(object sender, EventArgs e)
        {
            // 见 issue 5
        }

        private void tbtnSendSupplier_Click(object sender, EventArgs e)
        {
            // 见 issue 6
        }

        private void tbtnSupplierReturn_Click(object sender, EventArgs e)
        {
            using (AddSupplierReturnForm frm = new AddSupplierReturnForm())
            {
                frm.ShowDialog(this);
            }
        }

        private void tbtnSendCustomer_Click(object sender, EventArgs e)
        {
            // 见 issue 8
        }

        private void tbtnServiceProductList_Click(object sender, EventArgs e)
        {
            // 见 issue 9
        }

        private void tbtnNoSendCustomer_Click(object sender, EventArgs e)
        {
            // 见 issue 9
        }

        private void tbtnNoSupplierReturn_Click(object sender, EventArgs e)
        {
            // 见 issue 9
        }

        private void tbtnStockSummary_Click(object sender, EventArgs e)
        {
            // 见 issue 9
        }

        private void tbtnWebOrder_Click(object sender, EventArgs e)
        {
            // 见 issue 9
        }

        private void tsRemindInfo_Click(object sender, EventArgs e)
        {
            // 见 issue 9
        }

        private void tmrSynProduct_Tick(object sender, EventArgs e)
        {
            // 见 issue 9
        }

        private void btnGridSetting_Click(object sender, EventArgs e)
        {
            // 见 issue 9
        }

        private void btnModuleAction_Click(object sender, EventArgs e)
        {
            // 见 issue 9
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // 见 issue 9
        }

        private void btnHelpNumber_Click(object sender, EventArgs e)
        {
            // 见 issue 9
        }

        private void btnRefreshHelp_Click(object sender, EventArgs e)
        {
            // 见 issue 9
        }

        private void btnNewsNumber_Click(object sender, EventArgs e)
        {
            // 见 issue 9
        }

        private void btnRefreshNews_Click(object sender, EventArgs e)
        {
            // 见 issue 9
        }
    }
}
