/*
 * Windows form for entering or editing one customer repair return, made of an order header and a
 * single product detail. Load binds the warehouse, user and dictionary lists and opens a blank
 * order. LoadOrder fills the fields order and detail, shows them, and loads the fee and shipping
 * rows. SaveOrder validates the input, copies the controls into a new order object and into
 * detail, adds or updates through CustomerReturnOrderManager, reloads, and then calls CheckYes or
 * CheckNo when the approval box differs from the saved state. Lookup buttons and Enter in the text
 * boxes fill fields from earlier customers, suppliers and products, and a timer shows a reminder
 * countdown.
 */
using System;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.JaldaLia
{
    /// <summary>
    /// 客户返件（客户返修单）：新增或修改，勾选“是否受理”保存即审核
    /// </summary>
    public partial class AddCustomerReturnFrm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Dictionary type names: each is the key that BindDictionary loads a combo from and
        /// EditDictionary edits, so changing a value switches which list that combo shows.
        /// </summary>
        private const string DictReceiveMode = "收货方式", DictWarranty = "客户保修", DictWebType = "网联类型", DictRepairUser = "维修人", DictServiceLevel = "服务等级";

        /// <summary>
        /// 当前单据（未保存时 OrderId 为 0）
        /// </summary>
        private TCustomerReturnOrder order;

        /// <summary>
        /// 当前产品
        /// </summary>
        private VOrderDetails detail;

        public AddCustomerReturnFrm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lists and grids are bound before LoadOrder(0), because LoadOrder sets combo values and
        /// rows that need those items and grids in place.
        /// </summary>
        private void AddCustomerReturn_Load(object sender, EventArgs e)
        {
            txtOrderDt.CustomFormat = txtReceiveDt.CustomFormat = "yyyy-MM-dd";
            txtRemindDt.CustomFormat = "yyyy-MM-dd HH:mm";
            cboWarehouse.DisplayMember = "WarehouseName";
            cboWarehouse.ValueMember = "WarehouseId";
            cboWarehouse.DataSource = DbContextHelper.InsDbContext.TWarehouse.ToList();
            cboReceiveUser.DataSource = DictionaryManager.GetUserNames();
            BindDictionary(cboReceiveMode, DictReceiveMode);
            BindDictionary(cboWarranty, DictWarranty);
            BindDictionary(cboWebType, DictWebType);
            BindDictionary(cboRepairUser, DictRepairUser);
            BindDictionary(cboServiceLevel, DictServiceLevel);
            // Index 2 is the unit that txtAddTime_ValueChanged treats as days; 0 is minutes and 1
            // is hours.
            cboUnit.SelectedIndex = 2;
            //设计器中“故障:”标签排在配置框旁、故障框旁的标签无文字：按控件名标注
            label6.Text = "配置:";
            label2.Text = "故障:";
            // Draws the approval stamp once into a bitmap the size of the picture box; Graphics
            // and Font are disposed at once, and the bitmap stays with the picture box.
            picChecked.Image = new Bitmap(picChecked.Width, picChecked.Height);
            using (Graphics g = Graphics.FromImage(picChecked.Image))
            using (Font font = new Font(Font.FontFamily, 16, FontStyle.Bold))
                g.DrawString("已审核", font, Brushes.Red, 8, 4);
            BindRows(dgvFee, dgvShip);
            LoadOrder(0);
        }

        /// <summary>
        /// 读入单据；不存在时为新单（勾选“保留客户信息”时沿用上一单的客户）
        /// </summary>
        private void LoadOrder(int id)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            // The previous order supplies customer details only when keep-info is ticked and an
            // order was already loaded; on the first load order is still null, so an empty order
            // is used and the copied fields stay null.
            TCustomerReturnOrder last = chkKeepInfo.Checked && order != null ? order : new TCustomerReturnOrder();
            // AsNoTracking gives a detached copy that the shared context does not track; when no
            // row has the id, a new unsaved order (OrderId 0) is built, dated now, under the
            // current user, with customer fields from last.
            order = db.TCustomerReturnOrder.AsNoTracking().FirstOrDefault(o => o.OrderId == id) ?? new TCustomerReturnOrder
            {
                OrderDt = DateTime.Now,
                CustomerName = last.CustomerName,
                CustomerUser = last.CustomerUser,
                CustomerMobile = last.CustomerMobile,
                CustomerAddress = last.CustomerAddress,
                CustomerWebType = last.CustomerWebType,
                OrderUser = UserManager.CurrentUser.UserName,
                CreatedUser = UserManager.CurrentUser.UserName
            };
            int oid = order.OrderId;
            // Only the first matching detail row's serial is used; when no row matches, serial is
            // null.
            string serial = db.TCustomerReturnOrderDetails.Where(d => d.OrderId == oid).Select(d => d.SerialNumber).FirstOrDefault();
            // When no stock detail comes back, a blank product is made: quantity 1, marked
            // repairable, received now and reminded one day later.
            detail = BaseOrderManager.GetStockDetail(serial)
                ?? new VOrderDetails { ProductGuid = Guid.Empty.ToString(), Quantity = 1, IsRepair = true, ReceiveDt = DateTime.Now, RemindDt = DateTime.Now.AddDays(1) };

            ShowFields(this, detail);
            ShowFields(this, order);
            // A new order's WarehouseId is 0, so the combo keeps its current item instead of being
            // set to an id that matches none.
            if (order.WarehouseId > 0)
                cboWarehouse.SelectedValue = order.WarehouseId;
            cboReceiveUser.Text = order.OrderUser;
            cboWebType.Text = order.CustomerWebType;
            cboWarranty.Text = detail.WarrantyName;
            cboReceiveMode.Text = detail.ReceiveModeName;
            // The box and stamp mirror the saved state, which SaveOrder later compares against.
            chkChecked.Checked = picChecked.Visible = order.CheckState == true;
            chkChecked.Visible = order.OrderId > 0;
            Text = order.OrderId > 0 ? "服务中心-客户返修单 " + order.OrderCode : "服务中心-新增客户返修";
            LoadRows(RepairState.CustomerReturnOrder, order.OrderId, serial);
        }

        /// <summary>
        /// 保存：新单新增，已有单据修改；再按“是否受理”审核通过或不通过
        /// </summary>
        public ReturnInfo SaveOrder()
        {
            // Required fields come as label and control pairs; Code 1 is success throughout this
            // form, and any other result is returned before anything is saved.
            ReturnInfo ri = CheckRequired(lblCustomerName, txtCustomerName, lblWebNo, txtCustomerWebId, lblWarranty, cboWarranty, lblIsRepair, cboIsRepair,
                lblReceiveMode, cboReceiveMode, lblProductName, txtProductName, lblWarehouse, cboWarehouse, lblOrderUser, cboReceiveUser);
            DateTime saleDt;
            // The invoice date is optional: it is parsed only when the required fields passed and
            // the text is not blank, and only a failed parse replaces the result with an error.
            if (ri.Code == 1 && txtSaleDt.Text.Trim() != "" && !DateTime.TryParse(txtSaleDt.Text.Trim(), out saleDt))
                ri = new ReturnInfo(-1, "发票日期格式不正确！");
            if (ri.Code != 1)
                return ri;

            ServiceDBEntities db = DbContextHelper.InsDbContext;
            // A fresh object is filled rather than order, so o starts with OrderId 0 and only
            // ReadFields can set it; that id then chooses AddOrder or UpdateOrder.
            TCustomerReturnOrder o = new TCustomerReturnOrder();
            ReadFields(this, o);
            ReadFields(this, detail);
            // Exact name match; the first customer wins when names repeat, and 0 is stored when
            // none matches; SupplierId below is resolved the same way.
            o.CustomerId = db.TCustomer.Where(c => c.CustomerName == o.CustomerName).Select(c => c.CustomerId).FirstOrDefault();
            o.CustomerWebType = cboWebType.Text;
            o.WarehouseId = (int)cboWarehouse.SelectedValue;
            o.WarehouseName = cboWarehouse.Text;
            o.OrderUser = cboReceiveUser.Text;
            o.TotalQuantity = detail.Quantity;
            // Both the order and the product take the fee grid total as their money.
            o.TotalMoney = detail.TotalMoney = FeeMoney;
            detail.SupplierId = db.TSupplier.Where(s => s.SupplierName == detail.SupplierName).Select(s => s.SupplierId).FirstOrDefault();
            detail.WarrantyId = (int?)cboWarranty.SelectedValue;
            detail.WarrantyName = cboWarranty.Text;
            detail.ReceiveModeId = (int?)cboReceiveMode.SelectedValue;
            detail.ReceiveModeName = cboReceiveMode.Text;
            // Read before saving because LoadOrder resets the box to the saved state.
            bool check = chkChecked.Checked;

            ri = o.OrderId == 0
                ? CustomerReturnOrderManager.AddOrder(o, detail, FeeRows.ToList(), ShipRows.ToList())
                : CustomerReturnOrderManager.UpdateOrder(o, detail, FeeRows.ToList(), ShipRows.ToList());
            if (ri.Code != 1)
                return ri;
            // For a new order this reload finds the saved row only if AddOrder wrote the new id
            // into o; otherwise the form opens a blank order.
            LoadOrder(o.OrderId);
            // CheckOrder runs only when the box differs from the saved state: ticked on an
            // unapproved order calls CheckYes, unticked on an approved one calls CheckNo, and a
            // matching box returns the save result.
            return check == (order.CheckState == true) ? ri : CheckOrder(check);
        }

        /// <summary>
        /// 审核通过或不通过
        /// </summary>
        public ReturnInfo CheckOrder(bool yes)
        {
            // An unsaved order has no id to approve.
            if (order.OrderId == 0)
                return new ReturnInfo(-1, "请先保存客户返修单！");
            ReturnInfo ri = yes ? CustomerReturnOrderManager.CheckYes(order.OrderId) : CustomerReturnOrderManager.CheckNo(order.OrderId);
            LoadOrder(order.OrderId);
            return ri;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            ShowResult(SaveOrder(), "保存成功！");
        }

        private void btnUpdateAdd_Click(object sender, EventArgs e)
        {
            if (ShowResult(SaveOrder(), null))
            {
                tsInfo.Text = "信息提示：客户返修单 " + order.OrderCode + " 已保存";
                LoadOrder(0);
            }
        }

        /// <summary>
        /// 查看：从客户返修单中选一张打开
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            // The newest 200 orders by id are fetched; ToList runs the query before string.Format
            // builds each line in memory, with the OrderId first.
            var orders = CustomerReturnOrderManager.ListTable.OrderByDescending(o => o.OrderId).Take(200).ToList()
                .Select(o => string.Format("{0}  {1}  {2}  {3}", o.OrderId, o.OrderCode, o.CustomerName, o.ProductName));
            string text = PickText(btnView.Text.Replace("(&V)", "") + "客户返修单", orders, "");
            int id;
            // The id is the first space-separated token of the picked line; a cancelled pick or a
            // token that is not a number leaves the current order open.
            if (text != null && int.TryParse(text.Split(' ')[0], out id))
                LoadOrder(id);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints what the controls show now, so unsaved edits appear; only the order code
            // comes from the loaded order, and the fee and shipping lines from RowsText follow the
            // header.
            PrintPreview(string.Format("单号：{0}    日期：{1}\n客户：{2}  {3}  {4}\n地址：{5}\n产品：{6}  产品码：{7}\n故障：{8}\n配置：{9}\n维修价：{10:0.00}    接单人：{11}\n",
                order.OrderCode, txtOrderDt.Text, txtCustomerName.Text, txtCustomerUser.Text, txtCustomerMobile.Text, txtCustomerAddress.Text,
                txtProductName.Text, txtProductGuid.Text, txtProductProblems.Text, txtProductConfig.Text, txtPreOfferPrice.Value, cboReceiveUser.Text) + RowsText());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 客户、产品的查找和历史
        /// <summary>
        /// 按客户名带出上一张单据的联系人、电话、地址，找不到返回 false
        /// </summary>
        private bool FillCustomer(string name)
        {
            // Contact fields come from the newest order (highest OrderId) with this exact name;
            // true is returned if such an order exists or the name is in TCustomer, and a customer
            // with no orders leaves the contact fields as they were.
            ServiceDBEntities db = DbContextHelper.InsDbContext;
            txtCustomerName.Text = name;
            TCustomerReturnOrder last = db.TCustomerReturnOrder.AsNoTracking().Where(o => o.CustomerName == name).OrderByDescending(o => o.OrderId).FirstOrDefault();
            if (last != null)
            {
                txtCustomerUser.Text = last.CustomerUser;
                txtCustomerMobile.Text = last.CustomerMobile;
                txtCustomerAddress.Text = last.CustomerAddress;
            }
            return last != null || db.TCustomer.Any(c => c.CustomerName == name);
        }

        private void btnHDataCustomer_Click(object sender, EventArgs e)
        {
            string name = PickText(lblCustomerName.Text, DbContextHelper.InsDbContext.TCustomer.Select(c => c.CustomerName).ToList(), txtCustomerName.Text);
            if (name != null)
                FillCustomer(name);
        }

        private void txtCustomerName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter fills a known customer directly and opens the picker only when the typed name
            // is not found.
            if (IsEnter(e) && !FillCustomer(txtCustomerName.Text.Trim()))
                btnHDataCustomer_Click(sender, e);
        }

        private void btnHDataSupplier_Click(object sender, EventArgs e)
        {
            string name = PickText(lblSupplierName.Text, DbContextHelper.InsDbContext.TSupplier.Select(s => s.SupplierName).ToList(), txtSupplierName.Text);
            if (name != null)
                txtSupplierName.Text = name;
        }

        /// <summary>
        /// 产品名称：从历史中选或输入，带出上次的品牌、型号、颜色
        /// </summary>
        private void btnHDataProduct_Click(object sender, EventArgs e)
        {
            PickHistory(txtProductName, lblProductName.Text, s => s.ProductName);
            // Runs even if the pick was cancelled, using whatever name the box holds; the newest
            // matching stock row supplies brand, model and colour, and no match leaves them
            // unchanged.
            TStockDetails last = DbContextHelper.InsDbContext.TStockDetails.AsNoTracking().Where(s => s.ProductName == txtProductName.Text).OrderByDescending(s => s.StockDetailsId).FirstOrDefault();
            if (last != null)
            {
                txtBrandName.Text = last.BrandName;
                txtModelName.Text = last.ModelName;
                txtColorName.Text = last.ColorName;
            }
        }

        private void txtProductName_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsEnter(e))
                btnHDataProduct_Click(sender, e);
        }

        private void btnHDataProblems_Click(object sender, EventArgs e)
        {
            PickHistory(txtProductProblems, label2.Text, s => s.ProductProblems);
        }

        private void txtProblems_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsEnter(e))
                btnHDataProblems_Click(sender, e);
        }

        private void btnHDataConfig_Click(object sender, EventArgs e)
        {
            PickHistory(txtProductConfig, label6.Text, s => s.ProductConfig);
        }

        private void txtConfig_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsEnter(e))
                btnHDataConfig_Click(sender, e);
        }

        private void btnHDataProductAddend_Click(object sender, EventArgs e)
        {
            PickHistory(txtProductAddend, label4.Text, s => s.ProductAddend);
        }

        private void txtProductAddend_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsEnter(e))
                btnHDataProductAddend_Click(sender, e);
        }

        private void btnHDateSaleDt_Click(object sender, EventArgs e)
        {
            DateTime? dt = PickDate(lblSaleDt.Text);
            if (dt != null)
                txtSaleDt.Text = dt.Value.ToString("yyyy-MM-dd");
        }

        private void txtSaleDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsEnter(e))
                btnHDateSaleDt_Click(sender, e);
        }
        #endregion

        #region 字典
        private void btnEditReceiveMode_Click(object sender, EventArgs e)
        {
            EditDictionary(DictReceiveMode, cboReceiveMode);
        }

        private void btnEditRepairUser_Click(object sender, EventArgs e)
        {
            EditDictionary(DictRepairUser, cboRepairUser);
        }

        private void btnEditWarranty_Click(object sender, EventArgs e)
        {
            EditDictionary(DictWarranty, cboWarranty);
        }

        private void btnEditWebType_Click(object sender, EventArgs e)
        {
            EditDictionary(DictWebType, cboWebType);
        }
        #endregion

        /// <summary>
        /// 不可修的产品不送厂，无需取件单位
        /// </summary>
        private void cboIsRepair_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the item at index 1 enables the supplier box and its lookup button.
            txtSupplierName.Enabled = btnHDataSupplier.Enabled = cboIsRepair.SelectedIndex == 1;
        }

        /// <summary>
        /// 分隔线不停留焦点
        /// </summary>
        private void gbLine_Enter(object sender, EventArgs e)
        {
            SelectNextControl(gbLine, true, true, true, true);
        }

        #region 日期提醒
        private void cboCRIsRemind_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtAddTime.Enabled = cboUnit.Enabled = txtRemindDt.Enabled = cboIsRemind.SelectedIndex == 1;
        }

        /// <summary>
        /// 提醒时间 = 现在 + 间隔（分钟、小时、天）
        /// </summary>
        private void txtAddTime_ValueChanged(object sender, EventArgs e)
        {
            // Example: amount 3 with unit index 1 sets the reminder three hours from now; index 2
            // or any other index counts days.
            double n = (double)txtAddTime.Value;
            txtRemindDt.Value = DateTime.Now.Add(cboUnit.SelectedIndex == 0 ? TimeSpan.FromMinutes(n) : cboUnit.SelectedIndex == 1 ? TimeSpan.FromHours(n) : TimeSpan.FromDays(n));
        }

        private void cboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtAddTime_ValueChanged(sender, e);
        }

        /// <summary>
        /// 显示当前时间和距提醒的倒计时
        /// </summary>
        private void tmrRemind_Tick(object sender, EventArgs e)
        {
            lblCurDt.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            TimeSpan left = txtRemindDt.Value - DateTime.Now;
            // Hours are printed as a total, so 26 hours 5 minutes 9 seconds left shows as
            // 26:05:09; a reminder that is off or already due shows 00:00:00.
            lblDJS.Text = cboIsRemind.SelectedIndex == 1 && left > TimeSpan.Zero ? string.Format("{0:00}:{1:mm\\:ss}", (int)left.TotalHours, left) : "00:00:00";
        }
        #endregion
    }
}
