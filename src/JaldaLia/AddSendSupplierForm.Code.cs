/*
 * Edits one send-to-supplier repair order for a single product taken from customer returns, then
 * saves it and can approve it. Each change of the order on screen goes through LoadOrder. It
 * resets or fills the fields, the fee and shipping rows, and the form state (orderId, orderCode,
 * checkState, supplierId, detail) that SaveOrder, CheckOrder and the view and print actions later
 * read. A product enters through SelectProduct, which either opens an existing unapproved order
 * for it or shows its stock row through ShowProduct; a supplier enters through SelectSupplier. A
 * successful save reloads the stored order, and approval is offered only for an order that is
 * saved and still unapproved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.JaldaLia
{
    /// <summary>
    /// 送厂返修单编辑：把客户返件中需厂家维修的产品寄给厂家，保存、审核
    /// </summary>
    public partial class AddSendSupplierForm
    {
        private Button btnClose;
        private Button btnView;
        private Button btnPrint;
        private Button btnUpdate;
        private Button btnUpdateAdd;
        private GroupBox gbDefault;
        private Label lblSupplierMobile;
        private TextBox txtSupplierUser;
        private Label lblSendSupplierRemark;
        private TextBox txtSupplierRemark;
        private Label lblSupplierUser;
        private TextBox txtSupplierAddress;
        private Button btnHDataSupplier;
        private Label lblSupplierAddress;
        private TextBox txtSupplierMobile;
        private TextBox txtSupplierName;
        private Label lblSupplierName;
        private GroupBox gbProduct;
        private TextBox txtSerialNumber;
        private TextBox txtProductAddend;
        private TextBox txtProductConfig;
        private Label lblQuantity;
        private NumericUpDown txtQuantity;
        private Label lblPrice;
        private TextBox txtTotalMoney;
        private NumericUpDown txtPrice;
        private TextBox txtProductProblems;
        private Label label6;
        private Label label2;
        private TextBox txtProductName;
        private TextBox txtColorName;
        private TextBox txtModelName;
        private TextBox txtBrandName;
        private Label label4;
        private TextBox txtInvoiceNo;
        private Label lblInvoiceNo;
        private TextBox txtBarCode;
        private Label lblBarCode;
        private TextBox txtSaleDt;
        private Label lblSaleDt;
        private Label label11;
        private CheckBox chkKeepInfo;
        private Label lblProductName;
        private GroupBox gbOrderInfo;
        private TextBox txtProductGuid;
        private Label lblProductGrid;
        private TextBox txtOrderId;
        private DateTimePicker txtOrderDt;
        private Label lblOrderDt;
        private Button btnHDataProduct;
        private PictureBox picChecked;
        private CheckBox chkChecked;
        private TextBox txtCreatedUser;
        private Label lblCreatedUser;
        private TabControl tcMain;
        private TabPage tpDefault;
        private TabPage tpFee;
        private GroupBox gbFee;
        private Button btnFeeDelete;
        private Button btnFeeModify;
        private Button btnFeeAdd;
        private DataGridView dgvFee;
        private TabPage tpShip;
        private GroupBox gbShip;
        private Button btnShipDelete;
        private Button btnShipModify;
        private Button btnShipAdd;
        private DataGridView dgvShip;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsInfo;

        /// <summary>
        /// SaveOrder adds when this is 0 and updates otherwise, SelectProduct refuses to change the
        /// product once it is non-zero, and printing needs it non-zero.
        /// </summary>
        private int orderId;          // 0 为新单
        private string orderCode;
        /// <summary>
        /// Null for a new order; only true counts as approved, which blocks saving, hides the
        /// approve box and disables the update button.
        /// </summary>
        private bool? checkState;
        /// <summary>
        /// Zero means no supplier is chosen; SaveOrder rejects zero or negative values, and
        /// SelectProduct copies the product's own supplier in only while this is still zero.
        /// </summary>
        private int supplierId;
        private VOrderDetails detail; // 当前产品（库存整行）

        public AddSendSupplierForm()
        {
            InitializeComponent();
            // NumericUpDown rejects values above its Maximum, so both bounds are raised before
            // ShowProduct assigns stored quantities and prices.
            txtPrice.Maximum = txtQuantity.Maximum = 99999999;
            chkChecked.Text = "审核";
            txtOrderDt.CustomFormat = "yyyy-MM-dd";
        }

        private void AddSendSupplierFrm_Load(object sender, EventArgs e)
        {
            // The grids are bound first, then the form starts on a blank new order.
            BindRows(dgvFee, dgvShip);
            LoadOrder(0);
        }

        /// <summary>
        /// 载入单据，0 为新单（勾选“保留”时沿用厂家信息）
        /// </summary>
        public void LoadOrder(int id)
        {
            List<VOrderDetails> details = null;
            // An id of 0 or less skips the lookup, and a lookup that finds nothing also falls into
            // the new-order branch, where details is never read.
            VSendSupplierOrder order = id > 0 ? SendSupplierOrderManager.Get(id, out details) : null;
            // Both branches start from empty fee and shipping rows; for an existing order LoadRows
            // refills them.
            FeeRows.Clear();
            ShipRows.Clear();
            if (order == null)
            {
                orderId = 0;
                orderCode = "";
                checkState = null;
                txtOrderId.Text = "";
                txtOrderDt.Value = DateTime.Now;
                txtCreatedUser.Text = UserManager.CurrentUser.UserName;
                ShowProduct(null);
                // With the keep box ticked, the previous supplier id and texts carry over into the
                // new order.
                if (!chkKeepInfo.Checked)
                {
                    supplierId = 0;
                    txtSupplierName.Text = txtSupplierUser.Text = txtSupplierMobile.Text = txtSupplierAddress.Text = txtSupplierRemark.Text = "";
                }
                tsInfo.Text = "请输入产品编码或条码后回车，或点按钮选择产品";
            }
            else
            {
                orderId = order.OrderId;
                orderCode = order.OrderCode;
                checkState = order.CheckState;
                txtOrderId.Text = order.OrderId.ToString();
                txtOrderDt.Value = order.OrderDt ?? DateTime.Now;
                txtCreatedUser.Text = order.CreatedUser;
                supplierId = order.SupplierId;
                txtSupplierName.Text = order.SupplierName;
                txtSupplierUser.Text = order.SupplierUser;
                txtSupplierMobile.Text = order.SupplierMobile;
                txtSupplierAddress.Text = order.SupplierAddress;
                txtSupplierRemark.Text = order.Remark;
                // Only the first detail line is used, and its serial number fetches the full stock
                // row; an order with no lines shows an empty product and leaves detail null, which
                // SaveOrder then rejects.
                ShowProduct(details.Count > 0 ? SendSupplierOrderManager.GetStockDetail(details[0].SerialNumber) : null);
                string serial = detail == null ? "" : detail.SerialNumber;
                // Fee and shipping rows are looked up by the send-supplier state, the order id and
                // the product serial, which is empty when no product was found.
                LoadRows(RepairState.SendSupplierOrder, orderId, serial);
                tsInfo.Text = string.Format("单号：{0}  {1}", orderCode, checkState == true ? "已审核，产品已送厂返修" : "未审核（勾选“审核”后确定）");
            }
            // The approve box is always reset to unticked and shown only for a saved, unapproved
            // order, so a new order must be saved once before it can be approved.
            chkChecked.Checked = false;
            chkChecked.Visible = orderId > 0 && checkState != true;
            btnUpdate.Enabled = checkState != true;
        }

        private void ShowProduct(VOrderDetails d)
        {
            // The raw argument, possibly null, goes into detail before the blank substitute is
            // made, so a null clears every field while detail stays null for the save and view
            // checks.
            detail = d;
            d = d ?? new VOrderDetails();
            txtProductGuid.Text = d.ProductGuid;
            txtSerialNumber.Text = d.SerialNumber;
            txtProductName.Text = d.ProductName;
            txtBrandName.Text = d.BrandName;
            txtModelName.Text = d.ModelName;
            txtColorName.Text = d.ColorName;
            txtBarCode.Text = d.BarCode;
            txtInvoiceNo.Text = d.InvoiceNo;
            txtSaleDt.Text = d.SaleDt.HasValue ? d.SaleDt.Value.ToString("yyyy-MM-dd") : "";
            // The quantity shows at least 1, and the total uses that shown quantity: a stock row
            // with quantity 0 and price 50 displays 1 and 50.00.
            txtQuantity.Value = Math.Max(1, d.Quantity);
            txtPrice.Value = d.Price;
            txtTotalMoney.Text = (txtQuantity.Value * d.Price).ToString("0.00");
            txtProductAddend.Text = d.ProductAddend;
            txtProductConfig.Text = d.ProductConfig;
            txtProductProblems.Text = d.ProductProblems;
        }

        /// <summary>
        /// 按产品编码或条码选择产品，不能送厂返修的产品拒绝
        /// </summary>
        public ReturnInfo SelectProduct(string value)
        {
            // Once an order is saved, its product is fixed.
            if (orderId > 0)
            {
                return new ReturnInfo(-1, "已保存的送厂返修单不能更换产品");
            }
            VCustomerReturnOrderList product = SendSupplierOrderManager.GetProductByGuidOrBarCode(value);
            if (product == null)
            {
                return new ReturnInfo(-2, "找不到产品：" + value);
            }
            // A product already on a saved but unapproved send order is not picked again; the form
            // switches to that order and reports success.
            if (product.ProductStream == (int)ProductStream.SendSupplier && product.SendSupplierState == (int)RepairState.SendSupplierOrder)
            {
                //已保存、未审核的送厂返修单：打开该单
                LoadOrder(SendSupplierOrderManager.GetOrderId(product.SerialNumber));
                return new ReturnInfo(1, "");
            }
            // The product qualifies only if its exact serial appears in the candidate list
            // returned for its product code, so another unit under the same code does not count.
            if (!SendSupplierOrderManager.GetCanSendSupplierList(product.ProductGuid).Any(p => p.SerialNumber == product.SerialNumber))
            {
                return new ReturnInfo(-3, string.Format("产品 {0} 不能送厂返修：须是已审核、在库且需维修的客户返件", product.ProductGuid));
            }
            ShowProduct(SendSupplierOrderManager.GetStockDetail(product.SerialNumber));
            // A supplier already chosen is kept; otherwise the product's own supplier, if it has
            // one, becomes the default, filling only the id and the name box.
            if (supplierId == 0 && detail.SupplierId > 0)
            {
                supplierId = detail.SupplierId;
                txtSupplierName.Text = detail.SupplierName;
            }
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 按名称或编码选择厂家（多个时弹出列表）
        /// </summary>
        public ReturnInfo SelectSupplier(string search)
        {
            List<TSupplier> list = SendSupplierOrderManager.GetSupplierList(search);
            // One match is taken as it is, several open a pick list, and none gives null.
            TSupplier supplier = list.Count == 1 ? list[0] : list.Count > 1 ? PickRow("选择厂家", list, "SupplierCode:编码", "SupplierName:厂家名称") : null;
            if (supplier == null)
            {
                // No match returns -1, which ShowError displays; a cancelled pick list returns 0,
                // which ShowError ignores, so closing the list is silent.
                return new ReturnInfo(list.Count == 0 ? -1 : 0, "找不到厂家：" + search);
            }
            supplierId = supplier.SupplierId;
            txtSupplierName.Text = supplier.SupplierName;
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 保存：新单新增，已有单据更新
        /// </summary>
        public ReturnInfo SaveOrder()
        {
            if (checkState == true)
            {
                return new ReturnInfo(-1, "该送厂返修单已审核，不能修改");
            }
            if (detail == null)
            {
                return new ReturnInfo(-1, "请先选择要送厂返修的产品");
            }
            // The id is checked together with the name text, so clearing the name box blocks
            // saving even while an id is still held.
            if (supplierId <= 0 || !txtSupplierName.Text.HasValue())
            {
                return new ReturnInfo(-1, "请选择厂家");
            }
            // Commits any cell still being edited so its value is in FeeRows or ShipRows before
            // they are copied.
            dgvFee.EndEdit();
            dgvShip.EndEdit();
            // The edited quantity, price and remark are written back into detail, which is passed
            // to the manager as the order line.
            detail.Quantity = (int)txtQuantity.Value;
            detail.Price = txtPrice.Value;
            detail.SendSupplierRemark = txtSupplierRemark.Text;
            // TotalMoney is quantity times price, e.g. 2 × 150.00 gives 300.00; fees and shipping
            // are not included.
            TSendSupplierOrder order = new TSendSupplierOrder
            {
                OrderId = orderId,
                OrderDt = txtOrderDt.Value,
                SupplierId = supplierId,
                SupplierName = txtSupplierName.Text.Trim(),
                SupplierUser = txtSupplierUser.Text,
                SupplierMobile = txtSupplierMobile.Text,
                SupplierAddress = txtSupplierAddress.Text,
                TotalQuantity = detail.Quantity,
                TotalMoney = detail.Quantity * detail.Price,
                OrderUser = txtCreatedUser.Text,
                Remark = txtSupplierRemark.Text
            };
            // orderId chooses add or update, and ToList hands the manager new lists built from the
            // bound rows.
            ReturnInfo ret = orderId == 0
                ? SendSupplierOrderManager.AddOrder(order, detail, FeeRows.ToList(), ShipRows.ToList())
                : SendSupplierOrderManager.UpdateOrder(order, detail, FeeRows.ToList(), ShipRows.ToList());
            if (ret.Code == 1)
            {
                // Reloads from order.OrderId rather than orderId, so after an add the id the
                // manager places on order is what gets shown; the reload also unticks the approve
                // box, which btnUpdate_Click reads before calling this.
                LoadOrder(order.OrderId);
            }
            return ret;
        }

        /// <summary>
        /// 审核：产品出库送厂，状态为“送厂返修已审核”
        /// </summary>
        public ReturnInfo CheckOrder()
        {
            if (orderId == 0)
            {
                return new ReturnInfo(-1, "请先保存送厂返修单再审核");
            }
            // The order is reloaded whatever the result, so the status line and buttons match what
            // was stored.
            ReturnInfo ret = SendSupplierOrderManager.CheckYes(orderId, true);
            LoadOrder(orderId);
            return ret;
        }

        /// <summary>
        /// 初诊信息：产品的客户返件记录
        /// </summary>
        public ReturnInfo ViewProduct()
        {
            // The customer return record is fetched again by product code rather than read from
            // detail; no product selected and no record found both give -1.
            VCustomerReturnOrderList p = detail == null ? null : SendSupplierOrderManager.GetProductByGuidOrBarCode(detail.ProductGuid);
            if (p == null)
            {
                return new ReturnInfo(-1, "请先选择产品");
            }
            // On success the text to show travels in the message, which btnView_Click passes to
            // ShowResult.
            return new ReturnInfo(1, string.Format("客户返件单：{0}  {1:yyyy-MM-dd}\n客户：{2}  {3}\n产品：{4}  {5}\n故障：{6}\n附加：{7}\n备注：{8}",
                p.OrderCode, p.OrderDt, p.CustomerName, p.CustomerMobile, p.ProductGuid, p.ProductName, p.ProductProblems, p.ProductAddend, p.Remark));
        }

        /// <summary>
        /// 打印内容
        /// </summary>
        public string PrintContent()
        {
            // The fee total comes from FeeMoney and shipping from the sum of ShipRows, both
            // printed with two decimals.
            return string.Join(Environment.NewLine, new[]
            {
                string.Format("单号：{0}    日期：{1:yyyy-MM-dd}    {2}", orderCode, txtOrderDt.Value, checkState == true ? "已审核" : "未审核"),
                string.Format("厂家：{0}    联系人：{1}    电话：{2}", txtSupplierName.Text, txtSupplierUser.Text, txtSupplierMobile.Text),
                "地址：" + txtSupplierAddress.Text,
                string.Format("产品：{0}  {1}    条码：{2}", txtProductGuid.Text, txtProductName.Text, txtBarCode.Text),
                string.Format("数量：{0}    单价：{1:0.00}    金额：{2}", txtQuantity.Value, txtPrice.Value, txtTotalMoney.Text),
                "故障：" + txtProductProblems.Text,
                string.Format("费用：{0:0.00}    运费：{1:0.00}", FeeMoney, ShipRows.Sum(s => s.ShipMoney)),
                "备注：" + txtSupplierRemark.Text,
                "寄件人：" + txtCreatedUser.Text
            });
        }

        private void ShowError(ReturnInfo ret)
        {
            // Only negative codes are shown, so 0 (a cancelled pick) and success stay silent.
            if (ret.Code < 0)
            {
                ShowResult(ret, "");
            }
        }

        private void txtProductGuid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ShowError(SelectProduct(txtProductGuid.Text.Trim()));
            }
        }

        private void btnHDataProduct_Click(object sender, EventArgs e)
        {
            // With a saved order the filter is empty, so every candidate is listed, though
            // SelectProduct then refuses any pick with -1; the pick list is skipped when nothing
            // qualifies.
            List<VOrderDetails> list = SendSupplierOrderManager.GetCanSendSupplierList(orderId > 0 ? "" : txtProductGuid.Text.Trim());
            VOrderDetails item = list.Count == 0 ? null : PickRow("选择送厂返修的产品", list, "ProductGuid:产品编码", "ProductName:产品名称", "BarCode:条码", "CustomerName:客户", "ProductProblems:故障");
            if (list.Count == 0)
            {
                ShowError(new ReturnInfo(-1, "没有可送厂返修的产品（须是已审核、在库且需维修的客户返件）"));
            }
            else if (item != null)
            {
                ShowError(SelectProduct(item.ProductGuid));
            }
        }

        private void btnHDataProduct_ClientSizeChanged(object sender, EventArgs e)
        {
            // 按钮大小由设计器固定，无需处理
        }

        private void txtSupplierName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ShowError(SelectSupplier(txtSupplierName.Text.Trim()));
            }
        }

        private void btnHDataSupplier_Click(object sender, EventArgs e)
        {
            // An empty search string is passed to the supplier lookup, and the result is handled
            // like a typed search.
            ShowError(SelectSupplier(""));
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Read before SaveOrder, because a successful save reloads the order and unticks the
            // box; approval is tried only when the box was visible, that is for an order already
            // saved and unapproved.
            bool check = chkChecked.Visible && chkChecked.Checked;
            ReturnInfo ret = SaveOrder();
            if (ret.Code == 1 && check)
            {
                ret = CheckOrder();
            }
            // orderCode is read after the save, so a newly added order's code appears in the
            // message.
            ShowResult(ret, check ? "审核成功，产品已送厂返修" : "保存成功，单号：" + orderCode);
        }

        private void btnUpdateAdd_Click(object sender, EventArgs e)
        {
            // An approved order cannot be saved, so it counts as success and the form moves
            // straight on to a new order.
            ReturnInfo ret = checkState == true ? new ReturnInfo(1, "") : SaveOrder();
            if (ret.Code == 1)
            {
                // The code is kept before LoadOrder(0) clears orderCode.
                string saved = orderCode;
                LoadOrder(0);
                tsInfo.Text = "已保存 " + saved + "，请填写新单";
            }
            // Only failures surface here; success is reported in the status line.
            ShowError(ret);
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            ReturnInfo ret = ViewProduct();
            ShowResult(ret, ret.Message);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing needs a saved order.
            if (orderId == 0)
            {
                ShowError(new ReturnInfo(-1, "请先保存再打印"));
                return;
            }
            PrintPreview(PrintContent());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
