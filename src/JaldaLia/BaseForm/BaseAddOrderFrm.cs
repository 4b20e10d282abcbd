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
    public class BaseAddOrderFrm : Form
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
            dgvFee.DataSource = FeeRows;
            dgvShip.DataSource = ShipRows;
        }

        /// <summary>
        /// 新增一行并开始编辑
        /// </summary>
        protected void AddRow<T>(DataGridView grid, BindingList<T> rows, T row)
        {
            rows.Add(row);
            grid.CurrentCell = grid.Rows[rows.Count - 1].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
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
        /// 显示操作结果，成功返回 true
        /// </summary>
        protected bool ShowResult(ReturnInfo ri, string successText)
        {
            if (ri.Code == 1)
            {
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
            using (PrintDocument doc = new PrintDocument())
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                doc.DocumentName = Text;
                doc.PrintPage += (s, e) =>
                {
                    using (Font font = new Font(Font.FontFamily, 11))
                    {
                        e.Graphics.DrawString(Text + Environment.NewLine + Environment.NewLine + content, font, Brushes.Black, e.MarginBounds);
                    }
                };
                dlg.Document = doc;
                dlg.ShowDialog(this);
            }
        }
    }
}
