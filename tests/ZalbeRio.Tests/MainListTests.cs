/*
 * These tests drive the main window's lists by calling its private handlers through reflection
 * instead of clicking. Each test seeds the shared TestDb with rows whose codes share a unique
 * prefix, so other tests' rows fall outside the search. It then builds a form with NewFrm, sets
 * the search box and filter controls, and invokes a list handler. It reads dgvList, TotalCount and
 * lblPage. Requery is called after a list handler to run that list again with changed filters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using ZalbeRio.JaldaLia;

namespace ZalbeRio.Tests
{
    /// <summary>
    /// 主窗口的列表、提醒、状态栏和左边栏
    /// </summary>
    public class MainListTests
    {
        /// <summary>
        /// Looks up a non-public instance method by name. With no extra arguments it passes (null,
        /// EventArgs.Empty), so event handlers can be called. Otherwise the given arguments are
        /// passed as they are, as in GoPage with a page number.
        /// </summary>
        static object Call(MainFrm frm, string name, params object[] args)
        {
            return typeof(MainFrm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        static void Requery(MainFrm frm)
        {
            typeof(MainFrm).GetMethod("Requery", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
        }

        /// <summary>
        /// Runs MainFrm_Load directly without showing the window, so whatever the load handler
        /// prepares is in place before a list is opened.
        /// </summary>
        static MainFrm NewFrm()
        {
            MainFrm frm = new MainFrm();
            Call(frm, "MainFrm_Load");
            return frm;
        }

        /// <summary>
        /// Counts only the rows bound on the current page, which differs from TotalCount once
        /// paging applies.
        /// </summary>
        static int Rows(MainFrm frm)
        {
            return ((IList)frm.dgvList.DataSource).Count;
        }

        static TStockDetails Stock(string serial, int stream)
        {
            TStockDetails sd = TestDb.Stock("产品" + serial, stream);
            // The serial number and product guid get the same value, so both carry the test's
            // prefix.
            sd.SerialNumber = sd.ProductGuid = serial;
            return sd;
        }

        static void AddCustomerOrder(string code, bool? check, TStockDetails sd, string webId = null)
        {
            // A null webId leaves the web type and id empty; any other value marks the order as an
            // online order.
            TestDb.AddCustomerReturn(sd, new TCustomerReturnOrder { OrderCode = code, CheckState = check, CustomerName = "客户" + code, CustomerWebType = webId == null ? null : "淘宝", CustomerWebId = webId });
        }

        [Fact]
        public void ServiceProductListFiltersAndPages()
        {
            AddCustomerOrder("SPL-1", true, Stock("SPL-A", (int)ProductStream.CustomerReturn));
            AddCustomerOrder("SPL-2", null, Stock("SPL-B", (int)ProductStream.CustomerReturn));
            using (MainFrm frm = NewFrm())
            {
                frm.txtSearch.Text = "SPL-";
                frm.cboShop.SelectedIndex = 1;
                frm.txtStartDt.Value = DateTime.Today;
                frm.txtStartDt.Checked = true;
                // With one row per page, the two seeded orders make TotalCount 2 but only one
                // bound row.
                frm.PageSize = 1;
                Call(frm, "tbtnServiceProductList_Click");
                Assert.Equal(2, frm.TotalCount);
                Assert.Equal(1, Rows(frm));
                Call(frm, "GoPage", 2);
                Assert.Equal(2, frm.PageIndex);
                Assert.Contains("第 2/2 页", frm.lblPage.Text);

                frm.cboState.SelectedIndex = 2; // 审核通过
                // Only SPL-1 was stored with CheckState true, so the count falls from 2 to 1.
                Requery(frm);
                Assert.Equal(1, frm.TotalCount);

                // A search that matches nothing gives zero rows, while the page label still names
                // the list.
                frm.txtSearch.Text = "无此单据";
                Requery(frm);
                Assert.Equal(0, frm.TotalCount);
                Assert.Contains("服务单列表", frm.lblPage.Text);
            }
        }

        [Fact]
        public void NoSendCustomerListsOverdueProducts()
        {
            TStockDetails overdue = Stock("NSC-A", (int)ProductStream.CustomerReturn), later = Stock("NSC-B", (int)ProductStream.CustomerReturn), sent = Stock("NSC-C", (int)ProductStream.SendCustomer);
            // All three are flagged for a reminder, but only NSC-A is both past its remind time
            // and not yet sent. NSC-B is due tomorrow, and NSC-C already has a checked
            // send-to-customer state.
            overdue.IsRemind = later.IsRemind = sent.IsRemind = true;
            overdue.RemindDt = sent.RemindDt = DateTime.Now.AddHours(-2);
            later.RemindDt = DateTime.Now.AddDays(1);
            sent.SendCustomerState = (int)RepairState.SendCustomerOrderCheck;
            AddCustomerOrder("NSC-1", true, overdue);
            AddCustomerOrder("NSC-2", true, later);
            AddCustomerOrder("NSC-3", true, sent);
            using (MainFrm frm = NewFrm())
            {
                frm.txtSearch.Text = "NSC-";
                Call(frm, "tbtnNoSendCustomer_Click");
                Assert.Equal("NSC-A", ((VCustomerReturnOrderList)frm.dgvList.Rows[0].DataBoundItem).SerialNumber);
                Assert.Equal(1, frm.TotalCount);

                // An end date of today keeps the row, and moving it to yesterday drops it, so the
                // end date filters this list too.
                frm.txtEndDt.Value = DateTime.Today;
                frm.txtEndDt.Checked = true;
                Requery(frm);
                Assert.Equal(1, Rows(frm));

                frm.txtEndDt.Value = DateTime.Today.AddDays(-1);
                frm.txtEndDt.Checked = true;
                Requery(frm);
                Assert.Equal(0, Rows(frm));
            }
            // 含过期：提醒时间已过即列出，不论已过多少小时
            Assert.Contains(CustomerReturnOrderManager.GetRemindProductList(new List<int> { 1 }, 5, true), k => k.SerialNumber == "NSC-A");
            // The same call with the last flag false leaves the product out.
            Assert.DoesNotContain(CustomerReturnOrderManager.GetRemindProductList(new List<int> { 1 }, 5, false), k => k.SerialNumber == "NSC-A");
        }

        [Fact]
        public void NoSupplierReturnListsProductsAtTheMaker()
        {
            // Seeds two sent products: one with no supplier-return state and one whose return is
            // checked. Only the first is expected in the list.
            foreach (int returnState in new[] { 0, (int)RepairState.SupplierReturnOrderCheck })
            {
                TStockDetails sd = Stock("NSR-" + returnState, (int)ProductStream.SendSupplier);
                sd.SendSupplierState = (int)RepairState.SendSupplierOrderCheck;
                sd.SupplierReturnState = returnState;
                TestDb.AddSendSupplier(sd, "NSR-" + returnState);
            }
            using (MainFrm frm = NewFrm())
            {
                frm.txtSearch.Text = "NSR-";
                Call(frm, "tbtnNoSupplierReturn_Click");
                Assert.Equal(1, Rows(frm));
                Assert.Equal("NSR-0", ((VSendSupplierOrderList)frm.dgvList.Rows[0].DataBoundItem).OrderCode);
            }
        }

        [Fact]
        public void StockSummaryCountsProductsInStock()
        {
            ServiceDBEntities db = TestDb.Context;
            TStockDetails a = Stock("STS-A", (int)ProductStream.SendSupplier), b = Stock("STS-B", (int)ProductStream.SendSupplier), gone = Stock("STS-C", (int)ProductStream.SendCustomer);
            a.ProductName = b.ProductName = gone.ProductName = "统计机";
            // a and b share a name and stream, while gone has zero stock. The summary is expected
            // to hold one row for the stream, with quantity 2.
            gone.StockQuantity = 0;
            db.TStockDetails.AddRange(new[] { a, b, gone });
            db.SaveChanges();
            using (MainFrm frm = NewFrm())
            {
                frm.txtSearch.Text = "统计机";
                frm.cboShop.SelectedIndex = 1;
                Call(frm, "tbtnStockSummary_Click");
                VStockSummary row = (VStockSummary)frm.dgvList.Rows[0].DataBoundItem;
                Assert.Equal(1, Rows(frm));
                Assert.Equal("送厂返修", row.StreamName);
                Assert.Equal(2, row.Quantity);
            }
        }

        [Fact]
        public void WebOrdersAreListedAndCounted()
        {
            AddCustomerOrder("WEB-1", null, Stock("WEB-A", (int)ProductStream.CustomerReturn), "TB-WEB-1");
            AddCustomerOrder("WEB-2", null, Stock("WEB-B", (int)ProductStream.CustomerReturn));
            using (MainFrm frm = NewFrm())
            {
                // The button count must equal every online order in the database, not just this
                // test's, and is already set right after the load handler.
                Assert.Equal("在线单：" + CustomerReturnOrderManager.GetWebOrderList(null, null).Count, frm.btnHelpNumber.Text);
                frm.txtSearch.Text = "WEB-";
                Call(frm, "btnNewsNumber_Click");
                // Of WEB-1 and WEB-2, only the one with a web id is listed.
                Assert.Equal(1, Rows(frm));
                Assert.Contains("在线单", frm.lblPage.Text);
            }
        }
    }
}
