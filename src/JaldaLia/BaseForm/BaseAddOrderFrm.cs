using System;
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

        protected void BindRows(DataGridView dgvFee, DataGridView dgvShip)
        {
            foreach (DataGridView grid in new[] { dgvFee, dgvShip })
            {
                //行由“增加”按钮新增（Mono 下表格自带的新行在绑定列表为空时会出错）
                grid.AllowUserToAddRows = false;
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
            rows.Add(row);
            grid.CurrentCell = grid.Rows[rows.Count - 1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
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
            if (grid.CurrentRow != null && grid.CurrentRow.Index < rows.Count)
            {
                rows.RemoveAt(grid.CurrentRow.Index);
            }
        }

        protected static TFeeOrder NewFee()
        {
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
                    DrawPage(g, new Rectangle(100, 100, 627, 969), content);
                }
                using (Form dlg = new Form { Text = "打印预览 - " + Text, AutoScroll = true, ClientSize = new Size(860, 700), StartPosition = FormStartPosition.CenterParent })
                {
                    dlg.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.AutoSize });
                    dlg.ShowDialog(this);
                }
                return;
            }
            using (PrintDocument doc = new PrintDocument())
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                doc.DocumentName = Text;
                doc.PrintPage += (s, e) => DrawPage(e.Graphics, e.MarginBounds, content);
                dlg.Document = doc;
                dlg.ShowDialog(this);
            }
        }

        private void DrawPage(Graphics g, Rectangle bounds, string content)
        {
            using (Font font = new Font(Font.FontFamily, 11))
            {
                g.DrawString(Text + Environment.NewLine + Environment.NewLine + content, font, Brushes.Black, bounds);
            }
        }
    }
}
