/*
 * This builds the main window's query bar (date range, shop, review state, search text, reminder
 * interval) above the list area. Each toolbar list handler passes ShowList a loader that builds
 * its filter from those controls. StartDt, EndDt, ShopId, SearchText and CustomerFilter read the
 * controls each time a loader runs, not when it was created. Two timers refresh the clock and the
 * count of overdue products. Other buttons open the order forms, collapse or restore the left
 * menu, and choose which toolbar modules are available.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace ZalbeRio.JaldaLia
{
    public partial class MainFrm
    {
        /// <summary>
        /// This is the splitter distance saved when the left menu is collapsed, so it can be
        /// restored later; it is zero until the first collapse.
        /// </summary>
        private int leftWidth;

        public MainFrm()
        {
            InitializeComponent();
            InitQueryBar();
            // InitQueryBar has already added the query bar to Panel2 before Panel2 is set as the
            // list container.
            ListContainer = spcContainer.Panel2;
        }

        /// <summary>
        /// 查询条件（日期、门店、审核状态、搜索、提醒刷新分钟）放在右边容器的上方
        /// </summary>
        private void InitQueryBar()
        {
            lblOrderDt.Text = "日期";
            label1.Text = "至";
            lblShop.Text = "门店";
            label2.Text = "状态";
            label3.Text = "搜索";
            label4.Text = "提醒刷新(分钟)";
            btnToday.Text = "今天";
            btnWeek.Text = "本周";
            btnMonth.Text = "本月";
            btnQuery.Text = "查询";
            foreach (Label lbl in new[] { lblOrderDt, label1, lblShop, label2, label3, label4 })
            {
                lbl.AutoSize = true;
                lbl.Margin = new Padding(6, 8, 0, 0);
            }
            // Both pickers start unchecked, which StartDt and EndDt read as no date limit.
            foreach (DateTimePicker dt in new[] { txtStartDt, txtEndDt })
            {
                dt.Format = DateTimePickerFormat.Short;
                dt.ShowCheckBox = true;
                dt.Checked = false;
                dt.Width = 120;
            }
            cboShop.DropDownStyle = cboState.DropDownStyle = ComboBoxStyle.DropDownList;
            // The item order matters because the filters send SelectedIndex - 1 as the review
            // state: 全部 gives -1 (all), 未审核 0, 审核通过 1 and 审核不通过 2.
            cboState.Items.AddRange(new object[] { "全部", "未审核", "审核通过", "审核不通过" });
            cboState.SelectedIndex = 0;
            txtStartDt.Width = txtEndDt.Width = 110;
            cboShop.Width = cboState.Width = 90;
            btnToday.Width = btnWeek.Width = btnMonth.Width = btnQuery.Width = 50;
            txtRefreshMinutes.Width = 45;
            // Each pair is a count button and its refresh button; both pairs get identical bounds
            // and the refresh caption.
            foreach (Button[] pair in new[] { new[] { btnHelpNumber, btnRefreshHelp }, new[] { btnNewsNumber, btnRefreshNews } })
            {
                pair[0].SetBounds(220, 10, 100, 23);
                pair[1].SetBounds(325, 10, 50, 23);
                pair[1].Text = "刷新";
            }
            btnToday.Click += (s, e) => SetDates(DateTime.Today);
            // (DayOfWeek + 6) % 7 counts the days since Monday: Sunday (0) gives 6, Monday (1)
            // gives 0 and Wednesday (3) gives 2, so the week starts on Monday.
            btnWeek.Click += (s, e) => SetDates(DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7)));
            // Adding 1 - Day steps back to the first of the month; on the 15th it adds -14.
            btnMonth.Click += (s, e) => SetDates(DateTime.Today.AddDays(1 - DateTime.Today.Day));
            btnQuery.Click += (s, e) =>
            {
                // When Requery returns false, the service order list is opened instead.
                if (!Requery())
                    tbtnServiceProductList_Click(s, e);
            };
            FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill };
            flow.Controls.AddRange(new Control[] { lblOrderDt, txtStartDt, label1, txtEndDt, btnToday, btnWeek, btnMonth, lblShop, cboShop, label2, cboState, label3, txtSearch, btnQuery, label4, txtRefreshMinutes });
            cq = new ucCommonQuery { Dock = DockStyle.Top, Height = 32 };
            cq.Controls.Add(flow);
            spcContainer.Panel2.Controls.Add(cq);
        }

        private void MainFrm_Load(object sender, EventArgs e)
        {
            VUser user = UserManager.CurrentUser;
            tsLoginInfo.Text = "用户：" + user.UserName;
            tsShopInfo.Text = "门店：" + user.ShopName;
            tsDatabase.Text = "数据库：" + ServiceDBEntities.DatabaseFile;
            // There are only two shop choices, all shops and the user's own shop, which is why
            // ShopId maps index 1 to the current user's ShopId.
            cboShop.Items.AddRange(new object[] { "全部", user.ShopName });
            cboShop.SelectedIndex = 0;
            btnGridSetting.Visible = btnModuleAction.Visible = true;
            // The tick handlers are called directly so the clock, the reminder and the online
            // order count appear at once instead of after the first interval.
            tmrDateTime_Tick(sender, e);
            tmrSynProduct_Tick(sender, e);
            ShowWebOrderCount();
        }

        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping both timers keeps their ticks from running while the form closes.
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
            // A distance above zero means the menu is open, so its width is saved and the splitter
            // moves to 0; otherwise the saved width is restored.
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
            new AddCustomerReturnFrm().Show(this);
        }

        private void tbtnSendSupplier_Click(object sender, EventArgs e)
        {
            using (AddSendSupplierForm frm = new AddSendSupplierForm())
            {
                frm.ShowDialog(this);
            }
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
            using (AddSendCustomerFrm frm = new AddSendCustomerFrm())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 日期条件从 start 到今天，并重新查询
        /// </summary>
        private void SetDates(DateTime start)
        {
            // This sets and checks both pickers, then PerformClick runs the query button's handler
            // so the list refreshes with the new range.
            txtStartDt.Value = start;
            txtEndDt.Value = DateTime.Today;
            txtStartDt.Checked = txtEndDt.Checked = true;
            btnQuery.PerformClick();
        }

        private DateTime? StartDt
        {
            // .Date drops the time of day, and an unchecked picker gives null, meaning no bound.
            get { return txtStartDt.Checked ? txtStartDt.Value.Date : (DateTime?)null; }
        }

        private DateTime? EndDt
        {
            get { return txtEndDt.Checked ? txtEndDt.Value.Date : (DateTime?)null; }
        }

        private string SearchText
        {
            get { return txtSearch.Text.Trim(); }
        }

        /// <summary>
        /// 选中的门店（第 0 项为全部，第 1 项为当前用户的门店）
        /// </summary>
        private int? ShopId
        {
            // Index 0 (all shops) gives null, and any later index gives the current user's shop
            // id.
            get { return cboShop.SelectedIndex > 0 ? UserManager.CurrentUser.ShopId : (int?)null; }
        }

        /// <summary>
        /// 客户返件单的查询条件；审核状态 -1 为全部，搜索文字也作单号条件
        /// </summary>
        private WCustomerReturnOrder CustomerFilter()
        {
            // The trimmed search text is used both as the general search and as the order code.
            return new WCustomerReturnOrder { OrderDtStart = StartDt, OrderDtEnd = EndDt, ShopId = ShopId, CheckState = cboState.SelectedIndex - 1, Search = SearchText, OrderCode = SearchText };
        }

        /// <summary>
        /// 服务单列表：客户返件单明细，按条件分页查询
        /// </summary>
        private void tbtnServiceProductList_Click(object sender, EventArgs e)
        {
            ShowList("服务单列表", () =>
            {
                // The totals come back through out parameters, but only totalCount is used, for
                // paging.
                int totalCount, totalQuantity;
                decimal totalMoney;
                BindPage(CustomerReturnOrderManager.GetQueryList(CustomerFilter(), SearchText, PageIndex, PageSize, out totalCount, out totalQuantity, out totalMoney), totalCount);
            });
        }

        /// <summary>
        /// 过期未转：提醒时间已过、还未收件给客户的产品
        /// </summary>
        private void tbtnNoSendCustomer_Click(object sender, EventArgs e)
        {
            ShowList("过期未转", () =>
            {
                WCustomerReturnOrder item = CustomerFilter();
                // When all shops are chosen, the filter uses the list of shops the current user
                // may view.
                List<int> shopIds = ShopId != null ? new List<int> { ShopId.Value } : UserManager.GetCurrentUserViewShopIdList();
                // A product is kept only if its stock detail id is among the GetRemindProduct(0)
                // results and its shop is in shopIds; the HashSet makes each lookup in the filter
                // constant-time.
                HashSet<int> remind = new HashSet<int>(CustomerReturnOrderManager.GetRemindProduct(0));
                BindList(CustomerReturnOrderManager.GetNotSendCustomerProductList(item).Where(k => remind.Contains(k.StockDetailsId) && shopIds.Contains(k.ShopId)).ToList());
            });
        }

        /// <summary>
        /// 未返到厂：送厂返修已审核、工厂返件未审核的产品
        /// </summary>
        private void tbtnNoSupplierReturn_Click(object sender, EventArgs e)
        {
            // This list filters on dates, review state and the search text as order code, but
            // ignores the shop choice.
            ShowList("未返到厂", () => BindList(SendSupplierOrderManager.GetNotReturnList(
                new WSendSupplierOrder { OrderDtStart = StartDt, OrderDtEnd = EndDt, CheckState = cboState.SelectedIndex - 1, OrderCode = SearchText })));
        }

        /// <summary>
        /// 在库统计：在库产品按环节、产品汇总
        /// </summary>
        private void tbtnStockSummary_Click(object sender, EventArgs e)
        {
            // Only the shop and the search text apply here; dates and review state are not passed.
            ShowList("在库统计", () => BindList(StockManager.GetStockSummary(ShopId, SearchText)));
        }

        /// <summary>
        /// 在线单：填了网店或网单号的客户返件单
        /// </summary>
        private void tbtnWebOrder_Click(object sender, EventArgs e)
        {
            ShowList("在线单", () => BindList(CustomerReturnOrderManager.GetWebOrderList(CustomerFilter(), SearchText)));
        }

        /// <summary>
        /// 点击提醒：显示全部过期未转的产品（不限日期和搜索）
        /// </summary>
        private void tsRemindInfo_Click(object sender, EventArgs e)
        {
            // Both dates are unchecked and the search is cleared before the overdue list loads, so
            // neither limits it.
            txtStartDt.Checked = txtEndDt.Checked = false;
            txtSearch.Text = "";
            tbtnNoSendCustomer_Click(sender, e);
        }

        /// <summary>
        /// 刷新提醒数量；刷新间隔取“提醒刷新(分钟)”，为 0 时按定时器原间隔
        /// </summary>
        private void tmrSynProduct_Tick(object sender, EventArgs e)
        {
            // A positive minutes value resets the interval, e.g. 5 minutes gives 5 * 60000 =
            // 300000 ms. At 0 the timer keeps its current interval.
            if (txtRefreshMinutes.Value > 0)
                tmrSynProduct.Interval = (int)txtRefreshMinutes.Value * 60000;
            // The shown count is the number of GetRemindProduct(0) results, with no shop filter,
            // unlike the overdue list.
            tsRemindInfo.Text = string.Format("提醒：{0} 件过期未转", CustomerReturnOrderManager.GetRemindProduct(0).Count);
            tsRemindInfo.Visible = true;
        }

        private void btnGridSetting_Click(object sender, EventArgs e)
        {
            SetGridColumns();
        }

        /// <summary>
        /// 模块权限：勾选工具栏上可用的模块
        /// </summary>
        private void btnModuleAction_Click(object sender, EventArgs e)
        {
            // The close button is left out so it cannot be hidden. The names and Available flags
            // are built in the same order as items, so chosen[i] belongs to items[i].
            List<ToolStripItem> items = toolBar.Items.OfType<ToolStripButton>().Where(b => b != tbtnClose).Cast<ToolStripItem>().ToList();
            bool[] chosen = ChooseItems("模块权限", items.Select(b => b.Text).ToArray(), items.Select(b => b.Available).ToArray());
            // A null result, the cancelled case, leaves every item unchanged.
            for (int i = 0; chosen != null && i < items.Count; i++)
                items[i].Available = chosen[i];
        }

        /// <summary>
        /// 立即刷新提醒和在线单数量
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            tmrSynProduct_Tick(sender, e);
            ShowWebOrderCount();
        }

        /// <summary>
        /// 帮助、新闻栏的数量按钮显示在线单数量（点击显示在线单）
        /// </summary>
        private void ShowWebOrderCount()
        {
            // No filter or search text is passed, and both buttons show the same count.
            btnHelpNumber.Text = btnNewsNumber.Text = "在线单：" + CustomerReturnOrderManager.GetWebOrderList(null, null).Count;
        }

        private void btnHelpNumber_Click(object sender, EventArgs e)
        {
            tbtnWebOrder_Click(sender, e);
        }

        private void btnRefreshHelp_Click(object sender, EventArgs e)
        {
            ShowWebOrderCount();
        }

        private void btnNewsNumber_Click(object sender, EventArgs e)
        {
            tbtnWebOrder_Click(sender, e);
        }

        private void btnRefreshNews_Click(object sender, EventArgs e)
        {
            ShowWebOrderCount();
        }
    }
}
