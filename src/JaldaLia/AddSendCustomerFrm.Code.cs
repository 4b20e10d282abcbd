/*
 * Windows form for a customer send order. A product code either starts a new order from a product
 * that can be sent, through SendCustomerOrderManager.NewOrder, or opens the saved order that
 * already holds it. Both paths set order and detail and then call ShowRows, which refreshes the
 * fee, shipping and exchange rows before ShowOrder copies everything into the controls. SaveOrder
 * writes the controls back into the same two objects, adds or updates them with the three row
 * lists, and reloads. Approval is a separate CheckOrder call made after a successful save.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.JaldaLia
{
    /// <summary>
    /// 客户收件：把维修或换新后的产品寄送/交还客户
    /// </summary>
    public partial class AddSendCustomerFrm
    {
        /// <summary>
        /// Starts as an empty order so ShowOrder can run on load before any product is chosen;
        /// OrderId 0 means not yet saved.
        /// </summary>
        private TSendCustomerOrder order = new TSendCustomerOrder();
        /// <summary>
        /// Null until a product is chosen or an order is opened; SaveOrder refuses to run while it
        /// is null, and ShowOrder shows a placeholder instead.
        /// </summary>
        private VOrderDetails detail;

        /// <summary>
        /// 换新给客户的产品
        /// </summary>
        private readonly BindingList<TSupplierReturnExchangeProduct> ExchangeRows = new BindingList<TSupplierReturnExchangeProduct>();

        public AddSendCustomerFrm()
        {
            InitializeComponent();
            txtPrice.Maximum = 1000000;
            txtOrderDt.CustomFormat = "yyyy-MM-dd";
            // 明细行只由“新增”按钮添加（Mono 的 DataGridView 在新行上绑定列表新增时出错）
            dgvExchange.AllowUserToAddRows = false;
        }

        private void AddSendCustomerFrm_Load(object sender, EventArgs e)
        {
            CancelButton = btnClose;
            BindRows(dgvFee, dgvShip, txtFeeMoney);
            dgvExchange.DataSource = ExchangeRows;
            cboOrderReturnType.DisplayMember = "Text";
            cboOrderReturnType.ValueMember = "Value";
            // Each enum member becomes a Value/Text pair, so SelectedValue is the member's int,
            // which ShowOrder sets and SaveOrder reads back.
            cboOrderReturnType.DataSource = Enum.GetValues(typeof(OrderReturnType)).Cast<OrderReturnType>().Select(t => new { Value = (int)t, Text = t.GetName() }).ToList();
            cboCustomerGetType.DataSource = SendCustomerOrderManager.GetCustomerGetTypes();
            ShowOrder();
        }

        #region 产品

        /// <summary>
        /// 按产品编码或条形码选择产品：可寄送的开新单，已开单的打开该单
        /// </summary>
        public ReturnInfo SelectProduct(string value)
        {
            // A product still waiting to be sent takes priority and starts a new order; only when
            // none matches is an already sent product looked up and its order opened.
            VCustomerReturnOrderList item = SendCustomerOrderManager.GetCanSendCustomerProduct(value);
            if (item != null)
            {
                SetProduct(item);
                return new ReturnInfo(1, "");
            }
            VSendCustomerOrderList sent = SendCustomerOrderManager.GetProductByGuidOrBarCode(value);
            if (sent == null)
            {
                return new ReturnInfo(-1, string.Format("找不到可寄送客户的产品：{0}", value));
            }
            LoadOrder(sent.OrderId);
            return new ReturnInfo(1, "");
        }

        private void SetProduct(VCustomerReturnOrderList item)
        {
            order = SendCustomerOrderManager.NewOrder(item, out detail);
            ShowRows();
        }

        private void txtProductGuid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is ignored once the code box is read-only, which ShowOrder makes it for saved
            // orders; only failures are shown.
            if (e.KeyCode == Keys.Enter && !txtProductGuid.ReadOnly)
            {
                ReturnInfo ri = SelectProduct(txtProductGuid.Text.Trim());
                if (ri.Code != 1)
                {
                    ShowResult(ri, "");
                }
            }
        }

        private void btnHDataProduct_Click(object sender, EventArgs e)
        {
            // A saved order keeps its product, so picking is skipped; the candidate list is
            // requested with the current CustomerId, which is 0 on an empty order.
            if (order.OrderId > 0)
            {
                return;
            }
            VCustomerReturnOrderList item = PickRow("选择可寄送客户的产品", SendCustomerOrderManager.GetCanSendCustomerProducts(order.CustomerId),
                "ProductGuid:产品编码", "ProductName:产品名称", "BarCode:条码", "CustomerName:客户", "CustomerMobile:电话", "OrderCode:返修单号", "OrderDt:日期");
            if (item != null)
            {
                SetProduct(item);
            }
        }

        #endregion

        #region 单据

        /// <summary>
        /// 打开已保存的客户收件单
        /// </summary>
        public void LoadOrder(int orderId)
        {
            order = SendCustomerOrderManager.GetOrder(orderId, out detail);
            ShowRows();
        }

        /// <summary>
        /// 显示单据及其费用、运费和互换明细
        /// </summary>
        private void ShowRows()
        {
            // Reads detail.SerialNumber, so detail must be set; the exchange rows are cleared and
            // refilled in the same list the grid is bound to, so the grid follows without
            // rebinding.
            LoadRows(RepairState.SendCustomerOrder, order.OrderId, detail.SerialNumber);
            ExchangeRows.Clear();
            SendCustomerOrderManager.GetExchangeRows(detail.SerialNumber).ForEach(ExchangeRows.Add);
            ShowOrder();
        }

        private void ShowOrder()
        {
            // With no product yet, a placeholder with quantity 1 and the Repaired type fills the
            // product controls.
            VOrderDetails d = detail ?? new VOrderDetails { Quantity = 1, CustomerReturnType = (int)OrderReturnType.Repaired };
            bool isChecked = order.CheckState == true;
            txtOrderId.Text = order.OrderId.ToString();
            txtOrderDt.Value = order.OrderDt ?? DateTime.Now;
            txtCreatedUser.Text = order.OrderUser ?? UserManager.CurrentUser.UserName;
            txtCustomerName.Text = order.CustomerName;
            txtCustomerUser.Text = order.CustomerUser;
            txtCustomerMobile.Text = order.CustomerMobile;
            txtCustomerAddress.Text = order.CustomerAddress;
            txtCustomerWebId.Text = order.CustomerWebId;
            txtRemark.Text = order.Remark;
            // The get-type combo changes only when the order has a value, so a new order keeps
            // whatever item the combo shows.
            if (order.CustomerGetType.HasValue())
            {
                cboCustomerGetType.Text = order.CustomerGetType;
            }
            txtProductGuid.Text = d.ProductGuid;
            txtProductGuid.ReadOnly = order.OrderId > 0;
            txtSerialNumber.Text = d.SerialNumber;
            txtProductName.Text = d.ProductName;
            txtBarCode1.Text = d.BarCode;
            txtBrandName.Text = d.BrandName;
            txtModelName.Text = d.ModelName;
            txtColorName.Text = d.ColorName;
            txtInvoiceNo.Text = d.InvoiceNo;
            txtSaleDt.Text = d.SaleDt.HasValue ? d.SaleDt.Value.ToString("yyyy-MM-dd") : "";
            txtProductConfig.Text = d.ProductConfig;
            txtProductProblems.Text = d.ProductProblems;
            txtProductAddend.Text = d.ProductAddend;
            // Prices above the control's limit show as the limit, so 2,000,000 shows as 1,000,000,
            // and saving writes the shown value back into detail.Price.
            txtPrice.Value = Math.Min(d.Price, txtPrice.Maximum);
            txtQuantity.Value = Math.Max(1, Math.Min(d.Quantity, (int)txtQuantity.Maximum));
            //未定返修类型时沿用厂家的返件类型
            cboOrderReturnType.SelectedValue = d.CustomerReturnType > 0 ? d.CustomerReturnType : d.SupplierReturnType > 0 ? d.SupplierReturnType : (int)OrderReturnType.Repaired;
            chkChecked.Visible = order.OrderId > 0;
            chkChecked.Checked = isChecked;
            // An approved order can no longer be edited or saved from this form.
            chkChecked.Enabled = btnUpdate.Enabled = btnUpdateAdd.Enabled = !isChecked;
            tsInfo.Text = isChecked ? "已审核：" + order.CheckUser : order.OrderId > 0 ? "单号 " + order.OrderCode + "，未审核" : "操作员输入";
            // Display only: price 150.00 times quantity 2 shows 300.00, while the saved TotalMoney
            // comes from the fees.
            txtTotalMoney.Text = (txtPrice.Value * txtQuantity.Value).ToString("0.00");
        }

        /// <summary>
        /// 保存客户收件单（新单开单，旧单修改）
        /// </summary>
        public ReturnInfo SaveOrder()
        {
            if (detail == null)
            {
                return new ReturnInfo(-1, "请先选择送修产品！");
            }
            if (!cboCustomerGetType.Text.HasValue())
            {
                return new ReturnInfo(-1, "请选择客户取件方式！");
            }
            // EndEdit commits any cell still being edited, so the lists passed to the manager hold
            // the typed values.
            foreach (DataGridView grid in new[] { dgvFee, dgvShip, dgvExchange })
            {
                grid.EndEdit();
            }
            order.OrderDt = txtOrderDt.Value;
            order.OrderUser = txtCreatedUser.Text;
            order.CustomerUser = txtCustomerUser.Text;
            order.CustomerMobile = txtCustomerMobile.Text;
            order.CustomerAddress = txtCustomerAddress.Text;
            order.CustomerGetType = cboCustomerGetType.Text.Trim();
            order.Remark = detail.SendCustomerRemark = txtRemark.Text;
            // The quantity box sets both the order total and the product's quantity; the product's
            // price comes from the price box below.
            order.TotalQuantity = detail.Quantity = (int)txtQuantity.Value;
            order.TotalMoney = FeeMoney;
            detail.Price = txtPrice.Value;
            detail.CustomerReturnType = (int)cboOrderReturnType.SelectedValue;
            ReturnInfo ri = order.OrderId == 0
                ? SendCustomerOrderManager.AddOrder(order, detail, FeeRows.ToList(), ShipRows.ToList(), ExchangeRows.ToList())
                : SendCustomerOrderManager.UpdateOrder(order, detail, FeeRows.ToList(), ShipRows.ToList(), ExchangeRows.ToList());
            // Reloads only on success; for a new order this relies on AddOrder having set
            // order.OrderId.
            if (ri.Code == 1)
            {
                LoadOrder(order.OrderId);
            }
            return ri;
        }

        /// <summary>
        /// 审核：产品出库，生成客户往来账
        /// </summary>
        public ReturnInfo CheckOrder()
        {
            ReturnInfo ri = SendCustomerOrderManager.CheckYes(order.OrderId);
            LoadOrder(order.OrderId);
            return ri;
        }

        /// <summary>
        /// 新开一单；勾选“保留原有产品信息”时保留客户信息
        /// </summary>
        public void NewOrder()
        {
            // With keep-info ticked, the new order is what BaseOrderManager.CopyTo returns when
            // given the current order and a fresh one dated now; clearing detail and the three
            // lists makes SaveOrder refuse until a product is chosen.
            order = chkKeepInfo.Checked ? BaseOrderManager.CopyTo(order, new TSendCustomerOrder { OrderDt = DateTime.Now }) : new TSendCustomerOrder();
            detail = null;
            FeeRows.Clear();
            ShipRows.Clear();
            ExchangeRows.Clear();
            ShowOrder();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Read before saving, because SaveOrder reloads and resets the box; the box is hidden
            // on unsaved orders, so a new order is never approved in the same click.
            bool check = chkChecked.Visible && chkChecked.Checked;
            ReturnInfo ri = SaveOrder();
            if (ri.Code == 1 && check)
            {
                ri = CheckOrder();
            }
            ShowResult(ri, check ? "保存并审核成功！" : "保存成功！");
        }

        private void btnUpdateAdd_Click(object sender, EventArgs e)
        {
            if (ShowResult(SaveOrder(), "保存成功，请录入下一单！"))
            {
                NewOrder();
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            VSendCustomerOrderList item = PickRow("最近客户收件单", SendCustomerOrderManager.GetList(new WSendCustomerOrder { CustomerName = order.CustomerName }),
                "OrderCode:单号", "OrderDt:日期", "CustomerName:客户", "ProductGuid:产品编码", "ProductName:产品名称", "CheckState:审核");
            if (item != null)
            {
                LoadOrder(item.OrderId);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the controls' current text, so unsaved edits appear; only the order code
            // comes from the loaded order.
            PrintPreview(string.Join(Environment.NewLine, "单号：" + order.OrderCode, "日期：" + txtOrderDt.Text, "客户：" + txtCustomerName.Text + "  " + txtCustomerUser.Text + "  " + txtCustomerMobile.Text,
                "地址：" + txtCustomerAddress.Text, "产品：" + txtProductGuid.Text + "  " + txtProductName.Text, "处理方式：" + cboOrderReturnType.Text + "  取件方式：" + cboCustomerGetType.Text,
                "服务费用：" + txtFeeMoney.Text, "备注：" + txtRemark.Text, "受理员：" + txtCreatedUser.Text));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region 客户取件方式、处理方式

        /// <summary>
        /// 换新时填写互换明细；非客户自取时可修改联系人、电话和地址
        /// </summary>
        private void cboOrderReturnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Equals compares the boxed SelectedValue with the boxed enum int, so the exchange
            // group is enabled only for Changed; the contact fields are read-only while the get
            // type is the first item.
            gbExchange.Enabled = Equals(cboOrderReturnType.SelectedValue, (int)OrderReturnType.Changed);
            txtCustomerUser.ReadOnly = txtCustomerMobile.ReadOnly = txtCustomerAddress.ReadOnly = cboCustomerGetType.SelectedIndex == 0;
        }

        /// <summary>
        /// 取件方式可直接输入新的一项，保存后列入下拉项
        /// </summary>
        private void btnEditCustomerGetType_Click(object sender, EventArgs e)
        {
            // DropDown style lets the user type text that is not in the list; SaveOrder stores the
            // trimmed text.
            cboCustomerGetType.DropDownStyle = ComboBoxStyle.DropDown;
            cboCustomerGetType.Focus();
        }

        #endregion

        #region 费用、运费、互换明细

        private void btnExchangeAdd_Click(object sender, EventArgs e)
        {
            // Rows need a product, and each new row starts with the current product's serial as
            // its source.
            if (detail != null)
            {
                AddRow(dgvExchange, ExchangeRows, new TSupplierReturnExchangeProduct { SourceSerialNumber = detail.SerialNumber });
            }
        }

        private void btnExchangeDelete_Click(object sender, EventArgs e)
        {
            DeleteRow(dgvExchange, ExchangeRows);
        }

        // 列宽由用户拖动调整，不另行保存

        private void dgvExchange_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) { }

        #endregion
    }
}
