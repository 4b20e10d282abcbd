/*
 * Shared base for order-editing forms. It keeps fee and shipping rows in two BindingLists, binds
 * them to two grids, and adds, edits or removes rows when the designer-wired buttons are clicked.
 * BindRows must run first: it stores the grids the button handlers use, and it keeps an optional
 * fee-total textbox in step with the rows. ShowResult turns a ReturnInfo into a message box.
 * PrintPreview renders a text body through the print preview dialog, or as a bitmap page when
 * there is no printer. PickRow shows a modal list and returns the chosen item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.JaldaLia
{
    /// <summary>
    /// 订单编辑窗体基类：费用、运费明细行和打印预览
    /// </summary>
    public partial class BaseAddOrderFrm : Form
    {
        /// <summary>
        /// 费用明细（科目 101 收费，201 报价）
        /// </summary>
        protected BindingList<TFeeOrder> FeeRows = new BindingList<TFeeOrder>();

        /// <summary>
        /// 运费明细
        /// </summary>
        protected BindingList<VShippingOrder> ShipRows = new BindingList<VShippingOrder>();

        /// <summary>
        /// These hold the grids passed to BindRows and stay null until it runs, so every button
        /// handler below depends on BindRows having been called.
        /// </summary>
        private DataGridView feeGrid, shipGrid;

        /// <summary>
        /// 费用合计
        /// </summary>
        protected decimal FeeMoney
        {
            // The total is recomputed on each read by summing Total over all fee rows, both
            // subjects included; an empty list gives 0.
            get { return FeeRows.Sum(f => f.Total); }
        }

        /// <summary>
        /// 绑定费用、运费明细；有费用合计框的窗体在增删行或修改金额时更新合计
        /// </summary>
        protected void BindRows(DataGridView dgvFee, DataGridView dgvShip, TextBox txtFeeMoney = null)
        {
            // Only forms that pass a total textbox get these two handlers. ListChanged fires when
            // rows are added, removed or reset, and CellValueChanged catches an amount typed into
            // the grid. Both write the sum with two decimals, e.g. rows of 30 and 12.5 show 42.50.
            if (txtFeeMoney != null)
            {
                FeeRows.ListChanged += (s, e) => txtFeeMoney.Text = FeeMoney.ToString("0.00");
                dgvFee.CellValueChanged += (s, e) => txtFeeMoney.Text = FeeMoney.ToString("0.00");
            }
            feeGrid = dgvFee;
            shipGrid = dgvShip;
            foreach (DataGridView grid in new[] { dgvFee, dgvShip })
            {
                //行由“增加”按钮新增（Mono 下表格自带的新行在绑定列表为空时会出错）
                grid.AllowUserToAddRows = false;
                // This is hooked before DataSource is set below, so SetColumns also runs for the
                // first binding.
                grid.DataBindingComplete += (s, e) => SetColumns((DataGridView)s);
            }
            dgvFee.DataSource = FeeRows;
            dgvShip.DataSource = ShipRows;
        }

        /// <summary>
        /// 新增一行并开始编辑
        /// </summary>
        protected void AddRow<T>(DataGridView grid, BindingList<T> rows, T row)
        {
            // The new item is the last list entry, so its grid row is at rows.Count - 1. The cell
            // chosen is the first visible one, and First throws if that row has no visible cell.
            rows.Add(row);
            grid.CurrentCell = grid.Rows[rows.Count - 1].Cells.Cast<DataGridViewCell>().First(c => c.Visible); // Mono 的 GetFirstColumn(Visible) 返回 null
            grid.BeginEdit(true);
        }

        protected void ModifyRow(DataGridView grid)
        {
            if (grid.CurrentCell != null)
            {
                grid.BeginEdit(true);
            }
        }

        protected void DeleteRow<T>(DataGridView grid, BindingList<T> rows)
        {
            // This removes the list item at the current row's index, and the bound grid drops the
            // row itself. The count check skips a grid row that has no list item behind it.
            if (grid.CurrentRow != null && grid.CurrentRow.Index < rows.Count)
            {
                rows.RemoveAt(grid.CurrentRow.Index);
            }
        }

        #region 费用、运费明细的增加、修改、删除（设计器连接的事件）
        /// <summary>
        /// The double-click handlers ignore which cell was clicked and simply edit the current
        /// cell.
        /// </summary>
        protected void btnFeeAdd_Click(object sender, EventArgs e)
        {
            AddRow(feeGrid, FeeRows, NewFee());
        }

        protected void btnFeeModify_Click(object sender, EventArgs e)
        {
            ModifyRow(feeGrid);
        }

        protected void btnFeeDelete_Click(object sender, EventArgs e)
        {
            DeleteRow(feeGrid, FeeRows);
        }

        protected void dgvFee_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ModifyRow(feeGrid);
        }

        protected void btnShipAdd_Click(object sender, EventArgs e)
        {
            AddRow(shipGrid, ShipRows, NewShip());
        }

        protected void btnShipModify_Click(object sender, EventArgs e)
        {
            ModifyRow(shipGrid);
        }

        protected void btnShipDelete_Click(object sender, EventArgs e)
        {
            DeleteRow(shipGrid, ShipRows);
        }

        protected void dgvShip_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ModifyRow(shipGrid);
        }

        protected void dgvFee_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }

        protected void dgvShip_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }
        #endregion

        protected static TFeeOrder NewFee()
        {
            // New fee rows default to subject 101 and are stamped with the time and the current
            // user's name, so UserManager.CurrentUser must be set before a row is added.
            return new TFeeOrder { SubjectId = 101, SubjectName = "维修费", CreatedDt = DateTime.Now, CreatedUser = UserManager.CurrentUser.UserName };
        }

        protected static VShippingOrder NewShip()
        {
            return new VShippingOrder { ShipDt = DateTime.Now };
        }

        /// <summary>
        /// 显示操作结果（成功提示为 null 时成功不提示），成功返回 true
        /// </summary>
        protected bool ShowResult(ReturnInfo ri, string successText)
        {
            // Code 1 is the only success value. Any other code shows ri.Message as a warning and
            // returns false, so callers can stop on false.
            if (ri.Code == 1)
            {
                if (successText != null)
                    MessageBox.Show(this, successText, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            MessageBox.Show(this, ri.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// 打印预览（逐行打印单据内容）
        /// </summary>
        protected void PrintPreview(string content)
        {
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                //没有打印机时（Mono 的打印预览要求有打印机）在窗口中显示 A4 页面
                Bitmap page = new Bitmap(827, 1169);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    // The drawing area leaves 100 pixels on each side: 100 + 627 + 100 = 827 wide
                    // and 100 + 969 + 100 = 1169 high.
                    DrawPage(g, new Rectangle(100, 100, 627, 969), content);
                }
                using (Form dlg = new Form { Text = "打印预览 - " + Text, AutoScroll = true, ClientSize = new Size(860, 700), StartPosition = FormStartPosition.CenterParent })
                {
                    dlg.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.AutoSize });
                    dlg.ShowDialog(this);
                }
                // The bitmap is disposed only after the dialog closes, because the picture box
                // displays it until then.
                page.Dispose();
                return;
            }
            using (PrintDocument doc = new PrintDocument())
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                doc.DocumentName = Text;
                // Every page event draws the whole text into the margin bounds and never sets
                // HasMorePages, so the preview has a single page.
                doc.PrintPage += (s, e) => DrawPage(e.Graphics, e.MarginBounds, content);
                dlg.Document = doc;
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// 弹出列表选一行（双击或回车确定），取消返回 null；列写作“属性名:标题”
        /// </summary>
        protected T PickRow<T>(string title, IList<T> rows, params string[] columns) where T : class
        {
            using (Form dlg = new Form { Text = title, Size = new Size(640, 360), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            using (DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect })
            {
                foreach (string column in columns)
                {
                    // Splitting on ':' gives the property name first and the header last.
                    // "ShipNo:单号" binds ShipNo under the header 单号, while a spec with no colon,
                    // such as "ShipNo", uses the same word for both.
                    string[] parts = column.Split(':');
                    grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = parts[0], HeaderText = parts[parts.Length - 1] });
                }
                grid.DataSource = rows;
                // RowIndex is -1 on the header row, so a double-click there does not confirm.
                grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) dlg.DialogResult = DialogResult.OK; };
                // Setting Handled stops the grid's own Enter handling, which would move the
                // current row down before the dialog reads it.
                grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; dlg.DialogResult = DialogResult.OK; } };
                dlg.Controls.Add(grid);
                // Setting DialogResult closes the modal dialog. The item is read at the current
                // row's index, which matches its list position because the grid is bound directly
                // to rows. Cancel, or no current row, gives null.
                return dlg.ShowDialog(this) == DialogResult.OK && grid.CurrentRow != null ? rows[grid.CurrentRow.Index] : null;
            }
        }

        private void DrawPage(Graphics g, Rectangle bounds, string content)
        {
            // The title heads the page, followed by a blank line and then the content, drawn in
            // the form's font family at 11 points; the font is disposed after drawing.
            using (Font font = new Font(Font.FontFamily, 11))
            {
                g.DrawString(Text + Environment.NewLine + Environment.NewLine + content, font, Brushes.Black, bounds);
            }
        }
    }
}
