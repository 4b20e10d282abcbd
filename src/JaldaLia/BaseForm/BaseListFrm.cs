/*
 * Shows paged, read-only data grids inside a container set by a derived form, with previous/next
 * buttons, a page label and a column picker. A derived form calls ShowList with a title and a
 * query delegate. GoPage stores the new PageIndex before running that delegate, so the delegate
 * can read it and pass its rows to BindPage or BindList. BindPage records TotalCount, which GoPage
 * then uses to stop at the last page, and reorders, renames and hides columns. Column choices are
 * kept by property name in VisibleColumns, so they carry over to later lists on the same form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalbeRio.BaseForm
{
    /// <summary>
    /// 列表窗体基类：在容器中显示列表、分页和列显示设置
    /// </summary>
    public class BaseListFrm : Form
    {
        public DataGridView dgvList;
        public Panel pnlList;
        public Label lblPage;
        public int PageIndex = 1;
        public int PageSize = 20;
        public int TotalCount;

        /// <summary>
        /// 显示列表的容器
        /// </summary>
        protected Control ListContainer;

        /// <summary>
        /// 当前列表的查询：按 PageIndex 取数据并绑定（翻页、查询时再调用）
        /// </summary>
        protected Action CurrentQuery;
        private string listTitle;

        /// <summary>
        /// 列标题，有标题的列默认显示
        /// </summary>
        protected static readonly Dictionary<string, string> Headers = new Dictionary<string, string>
        {
            { "OrderCode", "单号" }, { "OrderDt", "日期" }, { "CustomerName", "客户" }, { "SupplierName", "供应商" },
            { "CustomerWebType", "网店" }, { "CustomerWebId", "网单号" }, { "ProductGuid", "产品编号" }, { "ProductName", "产品名称" },
            { "SerialNumber", "序列号" }, { "BrandName", "品牌" }, { "ModelName", "型号" }, { "StreamName", "环节" }, { "StateName", "状态" },
            { "Quantity", "数量" }, { "TotalMoney", "金额" }, { "CheckState", "审核" }, { "RemindDt", "提醒时间" }, { "OrderUser", "经办人" },
        };

        /// <summary>
        /// 列表显示的列（列表显示设置）
        /// </summary>
        protected HashSet<string> VisibleColumns = new HashSet<string>(Headers.Keys);

        /// <summary>
        /// 显示列表并查询第一页
        /// </summary>
        protected void ShowList(string title, Action query)
        {
            // The grid, pager and panel are built on the first call only and reused afterwards;
            // ListContainer must already be assigned by then, or adding the panel fails.
            if (pnlList == null)
            {
                dgvList = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, BackgroundColor = Color.White, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
                dgvList.CellFormatting += dgvList_CellFormatting;
                lblPage = new Label { AutoSize = true, Margin = new Padding(10, 8, 10, 0) };
                Button prev = new Button { Text = "上一页" }, next = new Button { Text = "下一页" }, close = new Button { Text = "关闭" };
                prev.Click += (s, e) => GoPage(PageIndex - 1);
                next.Click += (s, e) => GoPage(PageIndex + 1);
                // Closing only hides the panel and keeps CurrentQuery, so Requery can show the
                // same list again.
                close.Click += (s, e) => pnlList.Visible = false;
                FlowLayoutPanel pager = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
                pager.Controls.AddRange(new Control[] { prev, next, lblPage, close });
                pnlList = new Panel { Dock = DockStyle.Fill };
                pnlList.Controls.Add(dgvList);
                pnlList.Controls.Add(pager);
                ListContainer.Controls.Add(pnlList);
            }
            pnlList.Visible = true;
            pnlList.BringToFront();
            listTitle = title;
            CurrentQuery = query;
            // Every show, including one from Requery, starts again at page 1 and reruns the query.
            GoPage(1);
        }

        /// <summary>
        /// 按当前条件重新查询当前列表，没有列表时返回 false
        /// </summary>
        protected bool Requery()
        {
            if (CurrentQuery != null)
                ShowList(listTitle, CurrentQuery);
            return CurrentQuery != null;
        }

        /// <summary>
        /// 翻页（超出范围不动）
        /// </summary>
        protected void GoPage(int index)
        {
            // A forward move is refused once the current page already reaches TotalCount: with
            // PageSize 20 and TotalCount 45, page 3 reaches 60, so going to page 4 is ignored.
            // Backward moves to page 1 or higher always go through.
            if (index < 1 || (index > PageIndex && PageIndex * PageSize >= TotalCount))
                return;
            PageIndex = index;
            // PageIndex is set before the query runs, so the query sees the new page.
            CurrentQuery();
        }

        /// <summary>
        /// 绑定一页数据，totalCount 为总条数
        /// </summary>
        protected void BindPage<T>(List<T> page, int totalCount)
        {
            TotalCount = totalCount;
            dgvList.DataSource = page;
            ApplyColumns();
            // The page count rounds up: 45 rows at 20 per page gives (45 + 19) / 20 = 3, and zero
            // rows still shows 1 page.
            lblPage.Text = string.Format("{0}：第 {1}/{2} 页，共 {3} 条", listTitle, PageIndex, Math.Max(1, (totalCount + PageSize - 1) / PageSize), totalCount);
        }

        /// <summary>
        /// 绑定全部数据，按页显示
        /// </summary>
        protected void BindList<T>(List<T> list)
        {
            // The full list is cut down to the current page: page 3 of 45 rows skips 40 and takes
            // the last 5. The full Count becomes the total.
            BindPage(list.Skip((PageIndex - 1) * PageSize).Take(PageSize).ToList(), list.Count);
        }

        /// <summary>
        /// 审核状态显示为文字
        /// </summary>
        private void dgvList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewColumn col = dgvList.Columns[e.ColumnIndex];
            // Only text-box columns bound to CheckState are reworded: null shows as not reviewed,
            // true as passed and false as not passed.
            if (col.DataPropertyName == "CheckState" && col is DataGridViewTextBoxColumn)
            {
                e.Value = e.Value == null ? "未审核" : (bool)e.Value ? "审核通过" : "审核不通过";
                e.FormattingApplied = true;
            }
        }

        private void ApplyColumns()
        {
            // Setting DisplayIndex to 0 in reverse key order leaves the first Headers key
            // leftmost. Columns with headers therefore come first in Headers order, and all others
            // follow.
            foreach (string name in Headers.Keys.Reverse().Where(dgvList.Columns.Contains))
                dgvList.Columns[name].DisplayIndex = 0;
            foreach (DataGridViewColumn col in dgvList.Columns)
            {
                string header;
                // A column with no Headers entry uses its property name as the header. It starts
                // hidden, because VisibleColumns holds only Headers keys until the user checks
                // more.
                col.HeaderText = Headers.TryGetValue(col.DataPropertyName, out header) ? header : col.DataPropertyName;
                col.Visible = VisibleColumns.Contains(col.DataPropertyName);
            }
        }

        /// <summary>
        /// 列表显示设置：勾选列表显示的列
        /// </summary>
        protected void SetGridColumns()
        {
            if (dgvList == null)
                return;
            List<DataGridViewColumn> cols = dgvList.Columns.Cast<DataGridViewColumn>().ToList();
            // The dialog lists the current headers and visibility. The returned array is matched
            // back to cols by index.
            bool[] chosen = ChooseItems("列表显示设置", cols.Select(c => c.HeaderText).ToArray(), cols.Select(c => c.Visible).ToArray());
            if (chosen == null)
                return;
            for (int i = 0; i < cols.Count; i++)
            {
                // Choices are stored by property name, so a name not in the current grid keeps its
                // earlier setting.
                if (chosen[i])
                    VisibleColumns.Add(cols[i].DataPropertyName);
                else
                    VisibleColumns.Remove(cols[i].DataPropertyName);
            }
            ApplyColumns();
        }

        /// <summary>
        /// 勾选窗口：返回各项是否勾选，取消时返回 null
        /// </summary>
        protected bool[] ChooseItems(string title, string[] items, bool[] isChecked)
        {
            using (Form frm = new Form { Text = title, Size = new Size(300, 420), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                CheckedListBox clb = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                // isChecked must have at least as many entries as items.
                for (int i = 0; i < items.Length; i++)
                    clb.Items.Add(items[i], isChecked[i]);
                Button ok = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                frm.Controls.Add(clb);
                frm.Controls.Add(ok);
                frm.AcceptButton = ok;
                // Only the OK button returns OK. Closing the window any other way returns null,
                // and the caller leaves its settings unchanged.
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return null;
                return Enumerable.Range(0, items.Length).Select(i => clb.GetItemChecked(i)).ToArray();
            }
        }
    }
}
