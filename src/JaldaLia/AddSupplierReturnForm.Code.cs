/*
 * Records a supplier's return of a product that was sent for repair and approved, whether
 * repaired, replaced or not repaired. A product comes in through btnHDataProduct_Click and
 * LoadProduct, which either opens the product's existing unapproved return order through LoadOrder
 * or shows the send order's header and product line through ShowProduct. SaveOrder writes the
 * return type, fees, shipping and, for replacements, the exchange rows. The id it puts in
 * txtOrderId then makes later saves update and stops another product from loading. Save chains
 * SaveOrder and, when chkChecked is ticked, CheckOrder, and NewOrder clears everything for the
 * next order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.JaldaLia
{
    /// <summary>
    /// 工厂返件：厂家把送修的产品修好、换新或不修后返回
    /// </summary>
    public partial class AddSupplierReturnForm
    {
        /// <summary>
        /// All enum values in declaration order; the combo box is filled from this array in the
        /// same order, so a combo index maps to an enum value and back through Array.IndexOf.
        /// </summary>
        private static readonly OrderReturnType[] ReturnTypes = (OrderReturnType[])Enum.GetValues(typeof(OrderReturnType));

        /// <summary>
        /// 换新时厂家给的新产品
        /// </summary>
        protected BindingList<VSupplierReturnExchange> ExchangeRows = new BindingList<VSupplierReturnExchange>();

        /// <summary>
        /// 当前返件的产品（已送厂返修、未返回）
        /// </summary>
        private VOrderDetails detail;

        /// <summary>
        /// Taken from the send order header in ShowProduct and written into the saved order; zero
        /// until a product is loaded.
        /// </summary>
        private int supplierId;

        public AddSupplierReturnForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前单据编号，未保存为 0
        /// </summary>
        public int OrderId
        {
            // Read from the text box, so an empty box means unsaved; SaveOrder fills the box after
            // a successful save and NewOrder empties it with the other boxes.
            get { return string.IsNullOrEmpty(txtOrderId.Text) ? 0 : int.Parse(txtOrderId.Text); }
        }

        private OrderReturnType ReturnType
        {
            // Relies on the combo items matching ReturnTypes position by position.
            get { return ReturnTypes[cboOrderReturnType.SelectedIndex]; }
        }

        private void AddSupplierReturnFrm_Load(object sender, EventArgs e)
        {
            // Items are added in ReturnTypes order before NewOrder sets index 0.
            cboOrderReturnType.Items.AddRange(ReturnTypes.Select(t => t.GetName()).ToArray());
            // 行由增加按钮添加
            dgvExchange.AllowUserToAddRows = false;
            // txtFeeMoney is passed along with the grids; the order total comes from FeeMoney and
            // the printout uses this box's text.
            BindRows(dgvFee, dgvShip, txtFeeMoney);
            dgvExchange.DataSource = ExchangeRows;
            txtOrderDt.CustomFormat = "yyyy-MM-dd";
            chkChecked.Visible = true;
            NewOrder();
        }

        /// <summary>
        /// 清空，开始新的返件单
        /// </summary>
        private void NewOrder()
        {
            detail = null;
            supplierId = 0;
            // Every text box in the three groups is emptied; the creator name is filled after this
            // loop, so clearing does not wipe it.
            foreach (TextBox txt in gbOrderInfo.Controls.OfType<TextBox>().Concat(gbProduct.Controls.OfType<TextBox>()).Concat(gbDefault.Controls.OfType<TextBox>()))
            {
                txt.Text = "";
            }
            // The product code is editable again only for a new order; saving or opening an order
            // locks it.
            txtProductGuid.ReadOnly = false;
            txtOrderDt.Value = DateTime.Now;
            txtQuantity.Value = 1;
            txtPrice.Value = 0;
            txtCreatedUser.Text = UserManager.CurrentUser.UserName;
            FeeRows.Clear();
            ShipRows.Clear();
            ExchangeRows.Clear();
            // Resets the type to the first enum value; when the index changes, the change handler
            // also updates the exchange group.
            cboOrderReturnType.SelectedIndex = 0;
            chkChecked.Checked = false;
            chkChecked.Enabled = btnUpdate.Enabled = btnUpdateAdd.Enabled = true;
            tsInfo.Text = "请输入产品唯一编号或条形码后回车";
            txtProductGuid.Focus();
        }

        private void txtProductGuid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same lookup as the button.
                btnHDataProduct_Click(sender, e);
            }
        }

        private void btnHDataProduct_Click(object sender, EventArgs e)
        {
            string value = txtProductGuid.Text.Trim();
            // With nothing typed, a list of sent, unreturned products is shown; cancelling it
            // leaves the form unchanged.
            if (value.Length == 0)
            {
                VSendSupplierOrderList item = PickRow("选择已送厂返修、未返回的产品", SendSupplierOrderManager.GetNotReturnList(), "ProductGuid:产品编号", "ProductName:商品名称", "BarCode:条形码", "SupplierName:供应商");
                if (item == null)
                {
                    return;
                }
                value = item.ProductGuid;
            }
            // detail is read only on success, when ShowProduct has just set it.
            tsInfo.Text = LoadProduct(value) ? "当前返修：" + detail.ProductGuid + " " + detail.ProductName : "找不到已送厂返修、未返回的产品：" + value;
        }

        /// <summary>
        /// 按唯一编号或条形码载入已送厂返修（已审核）、未返回的产品；已开返件单未审核的打开该单
        /// </summary>
        public bool LoadProduct(string value)
        {
            VSendSupplierOrderList item = SupplierReturnOrderManager.GetProductByGuidOrBarCode(value);
            // A form holding a saved order never switches product, and an unknown code fails.
            if (OrderId != 0 || item == null)
            {
                return false;
            }
            // A product already on an unapproved supplier return order reopens that order instead
            // of starting a second one.
            if (item.ProductStream == (int)ProductStream.SupplierReturn && item.SupplierReturnState == (int)RepairState.SupplierReturnOrder)
            {
                LoadOrder(SupplierReturnOrderManager.GetDetailByProductGuid(item.ProductGuid).OrderId);
                return true;
            }
            // Otherwise only products whose send order has been approved qualify; any other stream
            // or state is refused.
            if (item.ProductStream != (int)ProductStream.SendSupplier || item.SendSupplierState != (int)RepairState.SendSupplierOrderCheck)
            {
                return false;
            }
            List<VOrderDetails> details;
            // The send order header supplies the supplier, and the line whose product code matches
            // supplies the product.
            ShowProduct(SendSupplierOrderManager.Get(item.OrderId, out details), details.First(d => d.ProductGuid == item.ProductGuid));
            return true;
        }

        /// <summary>
        /// 打开已保存的工厂返件单及其费用、运费和互换明细
        /// </summary>
        public void LoadOrder(int orderId)
        {
            List<VSupplierReturnOrderDetails> details;
            VSupplierReturnOrder order = SupplierReturnOrderManager.Get(orderId, out details);
            // Only the first detail line is shown; ShowProduct sets detail, which the following
            // lines read.
            ShowProduct(order, details[0]);
            txtOrderId.Text = order.OrderId.ToString();
            txtOrderDt.Value = order.OrderDt ?? DateTime.Now;
            txtCreatedUser.Text = order.OrderUser;
            txtRemark.Text = order.Remark;
            txtProductGuid.ReadOnly = true;
            // The stored return type is mapped back to its combo position through ReturnTypes.
            cboOrderReturnType.SelectedIndex = Array.IndexOf(ReturnTypes, (OrderReturnType)detail.SupplierReturnType);
            // Fee and shipping rows are fetched by supplier-return state, order id and product
            // serial.
            LoadRows(RepairState.SupplierReturnOrder, orderId, detail.SerialNumber);
            ExchangeRows.Clear();
            // Exchange rows are rebuilt from the stored exchange records: each destination serial
            // is looked up in stock to show its code, barcode and name.
            foreach (TSupplierReturnExchangeProduct x in SendCustomerOrderManager.GetExchangeRows(detail.SerialNumber))
            {
                VOrderDetails p = SendSupplierOrderManager.GetStockDetail(x.DestSerialNumber);
                ExchangeRows.Add(new VSupplierReturnExchange { ProductGuid = p.ProductGuid, BarCode = p.BarCode, ProductName = p.ProductName });
            }
        }

        /// <summary>
        /// 显示厂家和产品
        /// </summary>
        private void ShowProduct(VSendSupplierOrder order, VOrderDetails d)
        {
            detail = d;
            supplierId = order.SupplierId;
            txtSupplierName.Text = order.SupplierName;
            txtSupplierUser.Text = order.SupplierUser;
            txtSupplierMobile.Text = order.SupplierMobile;
            txtSupplierAddress.Text = order.SupplierAddress;

            txtProductGuid.Text = detail.ProductGuid;
            txtSerialNumber.Text = detail.SerialNumber;
            txtProductName.Text = detail.ProductName;
            txtBarCode.Text = detail.BarCode;
            txtInvoiceNo.Text = detail.InvoiceNo;
            txtSaleDt.Text = detail.SaleDt == null ? "" : detail.SaleDt.Value.ToString("yyyy-MM-dd");
            txtBrandName.Text = detail.BrandName;
            txtModelName.Text = detail.ModelName;
            txtColorName.Text = detail.ColorName;
            // The quantity displays at least 1.
            txtQuantity.Value = Math.Max(1, detail.Quantity);
            txtPrice.Value = detail.Price;
            // The total is shown as stored on the line, not recomputed from the shown quantity and
            // price.
            txtTotalMoney.Text = detail.TotalMoney.ToString("0.00");
            txtProductAddend.Text = detail.ProductAddend;
            txtProductConfig.Text = detail.ProductConfig;
            txtProductProblems.Text = detail.ProductProblems;
        }

        private void cboOrderReturnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 只有换新才有互换产品
            gbExchange.Enabled = ReturnType == OrderReturnType.Changed;
        }

        private void btnExchangeAdd_Click(object sender, EventArgs e)
        {
            // A new row starts with the current product's name and barcode but no product code,
            // which must be filled before SaveOrder accepts a replacement.
            AddRow(dgvExchange, ExchangeRows, new VSupplierReturnExchange { ProductName = txtProductName.Text, BarCode = txtBarCode.Text });
        }

        private void btnExchangeDelete_Click(object sender, EventArgs e)
        {
            DeleteRow(dgvExchange, ExchangeRows);
        }

        // 列宽不保存

        private void dgvExchange_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }

        /// <summary>
        /// 保存返件单（新增或修改）
        /// </summary>
        public ReturnInfo SaveOrder()
        {
            if (detail == null)
            {
                return new ReturnInfo(-1, "请先输入已送厂返修、未返回的产品");
            }
            // Pending cell edits in all three grids are committed before their rows are checked
            // and copied.
            dgvFee.EndEdit();
            dgvShip.EndEdit();
            dgvExchange.EndEdit();
            bool changed = ReturnType == OrderReturnType.Changed;
            // A replacement needs at least one exchange row, and every row needs a product code;
            // e.g. two rows with one blank code are refused.
            if (changed && (ExchangeRows.Count == 0 || ExchangeRows.Any(x => string.IsNullOrWhiteSpace(x.ProductGuid))))
            {
                return new ReturnInfo(-1, "换新请在质量互换明细中填写新产品编号");
            }
            // Return type, remark, quantity and price are written back into detail, which goes to
            // the manager as the order line.
            detail.SupplierReturnType = (int)ReturnType;
            detail.SupplierReturnRemark = txtRemark.Text;
            detail.Quantity = (int)txtQuantity.Value;
            detail.Price = txtPrice.Value;
            // The order total is the fee total from FeeMoney, not quantity times price.
            TSupplierReturnOrder order = new TSupplierReturnOrder
            {
                OrderId = OrderId,
                OrderDt = txtOrderDt.Value,
                SupplierId = supplierId,
                SupplierName = txtSupplierName.Text,
                SupplierUser = txtSupplierUser.Text,
                SupplierMobile = txtSupplierMobile.Text,
                SupplierAddress = txtSupplierAddress.Text,
                TotalQuantity = detail.Quantity,
                TotalMoney = FeeMoney,
                OrderUser = txtCreatedUser.Text,
                Remark = txtRemark.Text,
            };
            // 费用行按新行保存（保存时原费用先删除）
            List<TFeeOrder> fees = FeeRows.ToList();
            // Exchange rows are sent only for a replacement; for other types an empty list is
            // passed, even if rows remain in the grid.
            List<VSupplierReturnExchange> exchanges = changed ? ExchangeRows.ToList() : new List<VSupplierReturnExchange>();
            // A zero id adds; any other id updates.
            ReturnInfo ri = order.OrderId == 0
                ? SupplierReturnOrderManager.AddOrder(order, detail, fees, ShipRows.ToList(), exchanges)
                : SupplierReturnOrderManager.UpdateOrder(order, detail, fees, ShipRows.ToList(), exchanges);
            if (ri.Code == 1)
            {
                // Putting the id into the text box makes OrderId non-zero, so the next save
                // updates and LoadProduct refuses another product.
                txtOrderId.Text = order.OrderId.ToString();
                txtProductGuid.ReadOnly = true;
                tsInfo.Text = "已保存：" + SupplierReturnOrderManager.Get(order.OrderId).OrderCode;
            }
            return ri;
        }

        /// <summary>
        /// 审核返件单
        /// </summary>
        public ReturnInfo CheckOrder()
        {
            // Save calls this only after SaveOrder succeeded, so OrderId is set by then.
            ReturnInfo ri = SupplierReturnOrderManager.CheckYes(OrderId);
            if (ri.Code == 1)
            {
                chkChecked.Checked = true;
                // After approval the check box and both save buttons stay disabled until NewOrder
                // re-enables them.
                chkChecked.Enabled = btnUpdate.Enabled = btnUpdateAdd.Enabled = false;
                tsInfo.Text = "已审核：" + SupplierReturnOrderManager.Get(OrderId).OrderCode;
            }
            return ri;
        }

        /// <summary>
        /// 保存，勾选“对账确认”时接着审核
        /// </summary>
        private bool Save()
        {
            ReturnInfo ri = SaveOrder();
            if (ri.Code == 1 && chkChecked.Checked)
            {
                ri = CheckOrder();
            }
            // The flag returned by ShowResult decides whether the caller closes the form or starts
            // a new order.
            return ShowResult(ri, chkChecked.Checked ? "保存并审核成功" : "保存成功");
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Closes after a successful save unless chkKeepInfo is ticked.
            if (Save() && !chkKeepInfo.Checked)
            {
                Close();
            }
        }

        private void btnUpdateAdd_Click(object sender, EventArgs e)
        {
            if (Save())
            {
                NewOrder();
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            if (detail == null)
            {
                return;
            }
            // Each stream record becomes one line with its time, stream and repair state names,
            // user and remark.
            IEnumerable<string> lines = SupplierReturnOrderManager.GetStreamRecords(detail.SerialNumber).Select(r => string.Format("{0:yyyy-MM-dd HH:mm}  {1}  {2}  {3}  {4}",
                r.CreatedDt, ((ProductStream)r.ProductStream).GetName(), ((RepairState)r.RepairState).GetName(), r.CreatedUser, r.Remark));
            MessageBox.Show(this, string.Join(Environment.NewLine, lines), "查看跟踪：" + detail.ProductGuid);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (detail == null)
            {
                return;
            }
            // The order code is fetched from the manager only for a saved order; an unsaved
            // printout leaves it blank.
            string text = string.Format("单号：{0}    日期：{1:yyyy-MM-dd}\n厂商：{2}  {3}  {4}\n产品：{5}  {6}  条形码：{7}\n返修类型：{8}\n费用合计：{9}\n经办人：{10}\n备注：{11}",
                OrderId == 0 ? "" : SupplierReturnOrderManager.Get(OrderId).OrderCode, txtOrderDt.Value, txtSupplierName.Text, txtSupplierUser.Text, txtSupplierMobile.Text,
                detail.ProductGuid, detail.ProductName, detail.BarCode, ReturnType.GetName(), txtFeeMoney.Text, txtCreatedUser.Text, txtRemark.Text);
            // Each exchange row is appended as its own line, whatever the return type.
            foreach (VSupplierReturnExchange x in ExchangeRows)
            {
                text += string.Format("\n换新产品：{0}  {1}  {2}", x.ProductGuid, x.ProductName, x.BarCode);
            }
            PrintPreview(text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
