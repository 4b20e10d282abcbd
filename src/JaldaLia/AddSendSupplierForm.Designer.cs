using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalbeRio.JaldaLia
{
    public partial class AddSendSupplierForm : BaseAddOrderFrm
    {
        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnUpdateAdd = new System.Windows.Forms.Button();
            this.gbDefault = new System.Windows.Forms.GroupBox();
            this.lblSupplierMobile = new System.Windows.Forms.Label();
            this.txtSupplierUser = new System.Windows.Forms.TextBox();
            this.lblSendSupplierRemark = new System.Windows.Forms.Label();
            this.txtSupplierRemark = new System.Windows.Forms.TextBox();
            this.lblSupplierUser = new System.Windows.Forms.Label();
            this.txtSupplierAddress = new System.Windows.Forms.TextBox();
            this.btnHDataSupplier = new System.Windows.Forms.Button();
            this.lblSupplierAddress = new System.Windows.Forms.Label();
            this.txtSupplierMobile = new System.Windows.Forms.TextBox();
            this.txtSupplierName = new System.Windows.Forms.TextBox();
            this.lblSupplierName = new System.Windows.Forms.Label();
            this.gbProduct = new System.Windows.Forms.GroupBox();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.txtProductAddend = new System.Windows.Forms.TextBox();
            this.txtProductConfig = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.NumericUpDown();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtTotalMoney = new System.Windows.Forms.TextBox();
            this.txtPrice = new System.Windows.Forms.NumericUpDown();
            this.txtProductProblems = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.txtColorName = new System.Windows.Forms.TextBox();
            this.txtModelName = new System.Windows.Forms.TextBox();
            this.txtBrandName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtInvoiceNo = new System.Windows.Forms.TextBox();
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.txtBarCode = new System.Windows.Forms.TextBox();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.txtSaleDt = new System.Windows.Forms.TextBox();
            this.lblSaleDt = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.chkKeepInfo = new System.Windows.Forms.CheckBox();
            this.lblProductName = new System.Windows.Forms.Label();
            this.gbOrderInfo = new System.Windows.Forms.GroupBox();
            this.txtProductGuid = new System.Windows.Forms.TextBox();
            this.lblProductGrid = new System.Windows.Forms.Label();
            this.txtOrderId = new System.Windows.Forms.TextBox();
            this.txtOrderDt = new System.Windows.Forms.DateTimePicker();
            this.lblOrderDt = new System.Windows.Forms.Label();
            this.btnHDataProduct = new System.Windows.Forms.Button();
            this.picChecked = new System.Windows.Forms.PictureBox();
            this.chkChecked = new System.Windows.Forms.CheckBox();
            this.txtCreatedUser = new System.Windows.Forms.TextBox();
            this.lblCreatedUser = new System.Windows.Forms.Label();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpDefault = new System.Windows.Forms.TabPage();
            this.tpFee = new System.Windows.Forms.TabPage();
            this.gbFee = new System.Windows.Forms.GroupBox();
            this.btnFeeDelete = new System.Windows.Forms.Button();
            this.btnFeeModify = new System.Windows.Forms.Button();
            this.btnFeeAdd = new System.Windows.Forms.Button();
            this.dgvFee = new System.Windows.Forms.DataGridView();
            this.tpShip = new System.Windows.Forms.TabPage();
            this.gbShip = new System.Windows.Forms.GroupBox();
            this.btnShipDelete = new System.Windows.Forms.Button();
            this.btnShipModify = new System.Windows.Forms.Button();
            this.btnShipAdd = new System.Windows.Forms.Button();
            this.dgvShip = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.gbDefault.SuspendLayout();
            this.gbProduct.SuspendLayout();
            this.gbOrderInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChecked)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tpDefault.SuspendLayout();
            this.tpFee.SuspendLayout();
            this.gbFee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFee)).BeginInit();
            this.tpShip.SuspendLayout();
            this.gbShip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShip)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // btnClose
            //
            this.btnClose.Location = new System.Drawing.Point(480, 511);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 23);
            this.btnClose.TabIndex = 55;
            this.btnClose.Text = "关闭(&X)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // btnView
            //
            this.btnView.Location = new System.Drawing.Point(52, 511);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(64, 23);
            this.btnView.TabIndex = 56;
            this.btnView.Text = "初诊(&L)";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            //
            // btnPrint
            //
            this.btnPrint.Location = new System.Drawing.Point(12, 511);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(38, 23);
            this.btnPrint.TabIndex = 57;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            //
            // btnUpdate
            //
            this.btnUpdate.Location = new System.Drawing.Point(397, 511);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(77, 23);
            this.btnUpdate.TabIndex = 59;
            this.btnUpdate.Text = "确定(&Q)";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            //
            // btnUpdateAdd
            //
            this.btnUpdateAdd.Location = new System.Drawing.Point(314, 511);
            this.btnUpdateAdd.Name = "btnUpdateAdd";
            this.btnUpdateAdd.Size = new System.Drawing.Size(77, 23);
            this.btnUpdateAdd.TabIndex = 63;
            this.btnUpdateAdd.Text = "确定并新增(&W)";
            this.btnUpdateAdd.UseVisualStyleBackColor = true;
            this.btnUpdateAdd.Click += new System.EventHandler(this.btnUpdateAdd_Click);
            //
            // gbDefault
            //
            this.gbDefault.Controls.Add(this.txtSupplierRemark);
            this.gbDefault.Controls.Add(this.btnHDataSupplier);
            this.gbDefault.Controls.Add(this.txtSupplierName);
            this.gbDefault.Controls.Add(this.txtSupplierMobile);
            this.gbDefault.Controls.Add(this.lblSupplierName);
            this.gbDefault.Controls.Add(this.lblSupplierMobile);
            this.gbDefault.Controls.Add(this.txtSupplierAddress);
            this.gbDefault.Controls.Add(this.lblSendSupplierRemark);
            this.gbDefault.Controls.Add(this.lblSupplierAddress);
            this.gbDefault.Controls.Add(this.lblSupplierUser);
            this.gbDefault.Controls.Add(this.txtSupplierUser);
            this.gbDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDefault.Location = new System.Drawing.Point(3, 3);
            this.gbDefault.Name = "gbDefault";
            this.gbDefault.Size = new System.Drawing.Size(536, 200);
            this.gbDefault.TabIndex = 47;
            this.gbDefault.TabStop = false;
            //
            // lblSupplierMobile
            //
            this.lblSupplierMobile.AutoSize = true;
            this.lblSupplierMobile.Location = new System.Drawing.Point(42, 82);
            this.lblSupplierMobile.Name = "lblSupplierMobile";
            this.lblSupplierMobile.Size = new System.Drawing.Size(29, 12);
            this.lblSupplierMobile.TabIndex = 18;
            this.lblSupplierMobile.Text = "电话";
            //
            // txtSupplierUser
            //
            this.txtSupplierUser.Location = new System.Drawing.Point(79, 51);
            this.txtSupplierUser.MaxLength = 30;
            this.txtSupplierUser.Name = "txtSupplierUser";
            this.txtSupplierUser.Size = new System.Drawing.Size(169, 21);
            this.txtSupplierUser.TabIndex = 60;
            //
            // lblSendSupplierRemark
            //
            this.lblSendSupplierRemark.AutoSize = true;
            this.lblSendSupplierRemark.Location = new System.Drawing.Point(18, 138);
            this.lblSendSupplierRemark.Name = "lblSendSupplierRemark";
            this.lblSendSupplierRemark.Size = new System.Drawing.Size(53, 12);
            this.lblSendSupplierRemark.TabIndex = 63;
            this.lblSendSupplierRemark.Text = "备注信息";
            //
            // txtSupplierRemark
            //
            this.txtSupplierRemark.Location = new System.Drawing.Point(79, 135);
            this.txtSupplierRemark.MaxLength = 180;
            this.txtSupplierRemark.Multiline = true;
            this.txtSupplierRemark.Name = "txtSupplierRemark";
            this.txtSupplierRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSupplierRemark.Size = new System.Drawing.Size(432, 51);
            this.txtSupplierRemark.TabIndex = 77;
            //
            // lblSupplierUser
            //
            this.lblSupplierUser.AutoSize = true;
            this.lblSupplierUser.Location = new System.Drawing.Point(30, 55);
            this.lblSupplierUser.Name = "lblSupplierUser";
            this.lblSupplierUser.Size = new System.Drawing.Size(41, 12);
            this.lblSupplierUser.TabIndex = 62;
            this.lblSupplierUser.Text = "联系人";
            //
            // txtSupplierAddress
            //
            this.txtSupplierAddress.Location = new System.Drawing.Point(79, 105);
            this.txtSupplierAddress.MaxLength = 50;
            this.txtSupplierAddress.Multiline = true;
            this.txtSupplierAddress.Name = "txtSupplierAddress";
            this.txtSupplierAddress.Size = new System.Drawing.Size(432, 24);
            this.txtSupplierAddress.TabIndex = 61;
            //
            // btnHDataSupplier
            //
            this.btnHDataSupplier.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHDataSupplier.Location = new System.Drawing.Point(247, 24);
            this.btnHDataSupplier.Name = "btnHDataSupplier";
            this.btnHDataSupplier.Size = new System.Drawing.Size(21, 21);
            this.btnHDataSupplier.TabIndex = 10;
            this.btnHDataSupplier.TabStop = false;
            this.btnHDataSupplier.UseVisualStyleBackColor = true;
            this.btnHDataSupplier.Click += new System.EventHandler(this.btnHDataSupplier_Click);
            //
            // lblSupplierAddress
            //
            this.lblSupplierAddress.AutoSize = true;
            this.lblSupplierAddress.Location = new System.Drawing.Point(18, 109);
            this.lblSupplierAddress.Name = "lblSupplierAddress";
            this.lblSupplierAddress.Size = new System.Drawing.Size(53, 12);
            this.lblSupplierAddress.TabIndex = 63;
            this.lblSupplierAddress.Text = "门店地址";
            //
            // txtSupplierMobile
            //
            this.txtSupplierMobile.Location = new System.Drawing.Point(79, 78);
            this.txtSupplierMobile.MaxLength = 20;
            this.txtSupplierMobile.Name = "txtSupplierMobile";
            this.txtSupplierMobile.Size = new System.Drawing.Size(169, 21);
            this.txtSupplierMobile.TabIndex = 4;
            //
            // txtSupplierName
            //
            this.txtSupplierName.Location = new System.Drawing.Point(79, 24);
            this.txtSupplierName.MaxLength = 50;
            this.txtSupplierName.Name = "txtSupplierName";
            this.txtSupplierName.Size = new System.Drawing.Size(169, 21);
            this.txtSupplierName.TabIndex = 2;
            this.txtSupplierName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSupplierName_KeyDown);
            //
            // lblSupplierName
            //
            this.lblSupplierName.AutoSize = true;
            this.lblSupplierName.Location = new System.Drawing.Point(18, 28);
            this.lblSupplierName.Name = "lblSupplierName";
            this.lblSupplierName.Size = new System.Drawing.Size(53, 12);
            this.lblSupplierName.TabIndex = 17;
            this.lblSupplierName.Text = "门店名称";
            //
            // gbProduct
            //
            this.gbProduct.BackColor = System.Drawing.SystemColors.Control;
            this.gbProduct.Controls.Add(this.txtSerialNumber);
            this.gbProduct.Controls.Add(this.txtColorName);
            this.gbProduct.Controls.Add(this.txtModelName);
            this.gbProduct.Controls.Add(this.txtBrandName);
            this.gbProduct.Controls.Add(this.txtProductAddend);
            this.gbProduct.Controls.Add(this.label4);
            this.gbProduct.Controls.Add(this.txtInvoiceNo);
            this.gbProduct.Controls.Add(this.lblInvoiceNo);
            this.gbProduct.Controls.Add(this.txtBarCode);
            this.gbProduct.Controls.Add(this.lblBarCode);
            this.gbProduct.Controls.Add(this.txtSaleDt);
            this.gbProduct.Controls.Add(this.lblSaleDt);
            this.gbProduct.Controls.Add(this.label11);
            this.gbProduct.Controls.Add(this.txtTotalMoney);
            this.gbProduct.Controls.Add(this.txtPrice);
            this.gbProduct.Controls.Add(this.txtQuantity);
            this.gbProduct.Controls.Add(this.lblPrice);
            this.gbProduct.Controls.Add(this.lblQuantity);
            this.gbProduct.Controls.Add(this.txtProductConfig);
            this.gbProduct.Controls.Add(this.txtProductProblems);
            this.gbProduct.Controls.Add(this.label6);
            this.gbProduct.Controls.Add(this.label2);
            this.gbProduct.Controls.Add(this.txtProductName);
            this.gbProduct.Controls.Add(this.lblProductName);
            this.gbProduct.Location = new System.Drawing.Point(7, 62);
            this.gbProduct.Name = "gbProduct";
            this.gbProduct.Size = new System.Drawing.Size(550, 176);
            this.gbProduct.TabIndex = 46;
            this.gbProduct.TabStop = false;
            this.gbProduct.Text = "商品";
            //
            // txtSerialNumber
            //
            this.txtSerialNumber.Location = new System.Drawing.Point(235, 3);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(232, 21);
            this.txtSerialNumber.TabIndex = 39;
            this.txtSerialNumber.Visible = false;
            //
            // txtProductAddend
            //
            this.txtProductAddend.Location = new System.Drawing.Point(71, 71);
            this.txtProductAddend.MaxLength = 200;
            this.txtProductAddend.Multiline = true;
            this.txtProductAddend.Name = "txtProductAddend";
            this.txtProductAddend.ReadOnly = true;
            this.txtProductAddend.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProductAddend.Size = new System.Drawing.Size(468, 30);
            this.txtProductAddend.TabIndex = 7;
            //
            // txtProductConfig
            //
            this.txtProductConfig.Location = new System.Drawing.Point(71, 105);
            this.txtProductConfig.MaxLength = 200;
            this.txtProductConfig.Multiline = true;
            this.txtProductConfig.Name = "txtProductConfig";
            this.txtProductConfig.ReadOnly = true;
            this.txtProductConfig.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProductConfig.Size = new System.Drawing.Size(468, 30);
            this.txtProductConfig.TabIndex = 8;
            //
            // lblQuantity
            //
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.ForeColor = System.Drawing.Color.Red;
            this.lblQuantity.Location = new System.Drawing.Point(36, 49);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(29, 12);
            this.lblQuantity.TabIndex = 24;
            this.lblQuantity.Text = "数量";
            //
            // txtQuantity
            //
            this.txtQuantity.Location = new System.Drawing.Point(71, 45);
            this.txtQuantity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(56, 21);
            this.txtQuantity.TabIndex = 1;
            this.txtQuantity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // lblPrice
            //
            this.lblPrice.AutoSize = true;
            this.lblPrice.BackColor = System.Drawing.SystemColors.Control;
            this.lblPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrice.Location = new System.Drawing.Point(137, 49);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(29, 12);
            this.lblPrice.TabIndex = 26;
            this.lblPrice.Text = "单价";
            //
            // txtTotalMoney
            //
            this.txtTotalMoney.Location = new System.Drawing.Point(291, 46);
            this.txtTotalMoney.MaxLength = 10;
            this.txtTotalMoney.Name = "txtTotalMoney";
            this.txtTotalMoney.ReadOnly = true;
            this.txtTotalMoney.Size = new System.Drawing.Size(75, 21);
            this.txtTotalMoney.TabIndex = 3;
            //
            // txtPrice
            //
            this.txtPrice.DecimalPlaces = 2;
            this.txtPrice.Location = new System.Drawing.Point(171, 45);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(73, 21);
            this.txtPrice.TabIndex = 1;
            //
            // txtProductProblems
            //
            this.txtProductProblems.Location = new System.Drawing.Point(71, 139);
            this.txtProductProblems.MaxLength = 200;
            this.txtProductProblems.Multiline = true;
            this.txtProductProblems.Name = "txtProductProblems";
            this.txtProductProblems.ReadOnly = true;
            this.txtProductProblems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProductProblems.Size = new System.Drawing.Size(468, 30);
            this.txtProductProblems.TabIndex = 9;
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(36, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "颜色";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "故障照片";
            //
            // txtProductName
            //
            this.txtProductName.Location = new System.Drawing.Point(71, 21);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ReadOnly = true;
            this.txtProductName.Size = new System.Drawing.Size(193, 21);
            this.txtProductName.TabIndex = 0;
            //
            // txtColorName
            //
            this.txtColorName.Location = new System.Drawing.Point(173, 3);
            this.txtColorName.Name = "txtColorName";
            this.txtColorName.Size = new System.Drawing.Size(23, 21);
            this.txtColorName.TabIndex = 39;
            this.txtColorName.Visible = false;
            //
            // txtModelName
            //
            this.txtModelName.Location = new System.Drawing.Point(144, 3);
            this.txtModelName.Name = "txtModelName";
            this.txtModelName.Size = new System.Drawing.Size(23, 21);
            this.txtModelName.TabIndex = 39;
            this.txtModelName.Visible = false;
            //
            // txtBrandName
            //
            this.txtBrandName.Location = new System.Drawing.Point(119, 3);
            this.txtBrandName.Name = "txtBrandName";
            this.txtBrandName.Size = new System.Drawing.Size(23, 21);
            this.txtBrandName.TabIndex = 39;
            this.txtBrandName.Visible = false;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 38;
            this.label4.Text = "附加部件";
            //
            // txtInvoiceNo
            //
            this.txtInvoiceNo.Location = new System.Drawing.Point(461, 21);
            this.txtInvoiceNo.MaxLength = 20;
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.ReadOnly = true;
            this.txtInvoiceNo.Size = new System.Drawing.Size(78, 21);
            this.txtInvoiceNo.TabIndex = 6;
            //
            // lblInvoiceNo
            //
            this.lblInvoiceNo.AutoSize = true;
            this.lblInvoiceNo.Location = new System.Drawing.Point(417, 25);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Size = new System.Drawing.Size(41, 12);
            this.lblInvoiceNo.TabIndex = 36;
            this.lblInvoiceNo.Text = "小票号";
            //
            // txtBarCode
            //
            this.txtBarCode.Location = new System.Drawing.Point(317, 21);
            this.txtBarCode.MaxLength = 30;
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.ReadOnly = true;
            this.txtBarCode.Size = new System.Drawing.Size(90, 21);
            this.txtBarCode.TabIndex = 5;
            //
            // lblBarCode
            //
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Location = new System.Drawing.Point(270, 26);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(41, 12);
            this.lblBarCode.TabIndex = 33;
            this.lblBarCode.Text = "条码号";
            //
            // txtSaleDt
            //
            this.txtSaleDt.Location = new System.Drawing.Point(431, 45);
            this.txtSaleDt.MaxLength = 50;
            this.txtSaleDt.Name = "txtSaleDt";
            this.txtSaleDt.ReadOnly = true;
            this.txtSaleDt.Size = new System.Drawing.Size(108, 21);
            this.txtSaleDt.TabIndex = 4;
            //
            // lblSaleDt
            //
            this.lblSaleDt.AutoSize = true;
            this.lblSaleDt.Location = new System.Drawing.Point(372, 49);
            this.lblSaleDt.Name = "lblSaleDt";
            this.lblSaleDt.Size = new System.Drawing.Size(53, 12);
            this.lblSaleDt.TabIndex = 31;
            this.lblSaleDt.Text = "零售日期";
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.SystemColors.Control;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(256, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 29;
            this.label11.Text = "总价";
            //
            // chkKeepInfo
            //
            this.chkKeepInfo.AutoSize = true;
            this.chkKeepInfo.Location = new System.Drawing.Point(174, 484);
            this.chkKeepInfo.Name = "chkKeepInfo";
            this.chkKeepInfo.Size = new System.Drawing.Size(108, 16);
            this.chkKeepInfo.TabIndex = 69;
            this.chkKeepInfo.Text = "保留确定后的数据";
            this.chkKeepInfo.UseVisualStyleBackColor = true;
            //
            // lblProductName
            //
            this.lblProductName.AutoSize = true;
            this.lblProductName.ForeColor = System.Drawing.Color.Red;
            this.lblProductName.Location = new System.Drawing.Point(12, 24);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(53, 12);
            this.lblProductName.TabIndex = 0;
            this.lblProductName.Text = "商品字典";
            //
            // gbOrderInfo
            //
            this.gbOrderInfo.Controls.Add(this.btnHDataProduct);
            this.gbOrderInfo.Controls.Add(this.picChecked);
            this.gbOrderInfo.Controls.Add(this.chkChecked);
            this.gbOrderInfo.Controls.Add(this.lblProductGrid);
            this.gbOrderInfo.Controls.Add(this.txtOrderId);
            this.gbOrderInfo.Controls.Add(this.txtProductGuid);
            this.gbOrderInfo.Controls.Add(this.txtOrderDt);
            this.gbOrderInfo.Controls.Add(this.lblOrderDt);
            this.gbOrderInfo.Location = new System.Drawing.Point(7, 4);
            this.gbOrderInfo.Name = "gbOrderInfo";
            this.gbOrderInfo.Size = new System.Drawing.Size(550, 51);
            this.gbOrderInfo.TabIndex = 45;
            this.gbOrderInfo.TabStop = false;
            //
            // txtProductGuid
            //
            this.txtProductGuid.Location = new System.Drawing.Point(97, 20);
            this.txtProductGuid.MaxLength = 50;
            this.txtProductGuid.Name = "txtProductGuid";
            this.txtProductGuid.Size = new System.Drawing.Size(138, 21);
            this.txtProductGuid.TabIndex = 0;
            this.txtProductGuid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtProductGuid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProductGuid_KeyDown);
            //
            // lblProductGrid
            //
            this.lblProductGrid.AutoSize = true;
            this.lblProductGrid.Location = new System.Drawing.Point(9, 24);
            this.lblProductGrid.Name = "lblProductGrid";
            this.lblProductGrid.Size = new System.Drawing.Size(83, 12);
            this.lblProductGrid.TabIndex = 44;
            this.lblProductGrid.Text = "三包卡条形码";
            //
            // txtOrderId
            //
            this.txtOrderId.Location = new System.Drawing.Point(14, 0);
            this.txtOrderId.Name = "txtOrderId";
            this.txtOrderId.Size = new System.Drawing.Size(37, 21);
            this.txtOrderId.TabIndex = 43;
            this.txtOrderId.Visible = false;
            //
            // txtOrderDt
            //
            this.txtOrderDt.Enabled = false;
            this.txtOrderDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtOrderDt.Location = new System.Drawing.Point(320, 20);
            this.txtOrderDt.Name = "txtOrderDt";
            this.txtOrderDt.ShowUpDown = true;
            this.txtOrderDt.Size = new System.Drawing.Size(104, 21);
            this.txtOrderDt.TabIndex = 1;
            //
            // lblOrderDt
            //
            this.lblOrderDt.AutoSize = true;
            this.lblOrderDt.Location = new System.Drawing.Point(261, 24);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Size = new System.Drawing.Size(53, 12);
            this.lblOrderDt.TabIndex = 42;
            this.lblOrderDt.Text = "下单日期";
            //
            // btnHDataProduct
            //
            this.btnHDataProduct.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHDataProduct.Location = new System.Drawing.Point(234, 20);
            this.btnHDataProduct.Name = "btnHDataProduct";
            this.btnHDataProduct.Size = new System.Drawing.Size(21, 21);
            this.btnHDataProduct.TabIndex = 10;
            this.btnHDataProduct.TabStop = false;
            this.btnHDataProduct.UseVisualStyleBackColor = true;
            this.btnHDataProduct.ClientSizeChanged += new System.EventHandler(this.btnHDataProduct_ClientSizeChanged);
            this.btnHDataProduct.Click += new System.EventHandler(this.btnHDataProduct_Click);
            //
            // picChecked
            //
            this.picChecked.Location = new System.Drawing.Point(434, 13);
            this.picChecked.Name = "picChecked";
            this.picChecked.Size = new System.Drawing.Size(108, 32);
            this.picChecked.TabIndex = 45;
            this.picChecked.TabStop = false;
            //
            // chkChecked
            //
            this.chkChecked.AutoSize = true;
            this.chkChecked.Location = new System.Drawing.Point(374, 2);
            this.chkChecked.Name = "chkChecked";
            this.chkChecked.Size = new System.Drawing.Size(72, 16);
            this.chkChecked.TabIndex = 2;
            this.chkChecked.UseVisualStyleBackColor = true;
            this.chkChecked.Visible = false;
            //
            // txtCreatedUser
            //
            this.txtCreatedUser.Location = new System.Drawing.Point(64, 482);
            this.txtCreatedUser.MaxLength = 50;
            this.txtCreatedUser.Name = "txtCreatedUser";
            this.txtCreatedUser.ReadOnly = true;
            this.txtCreatedUser.Size = new System.Drawing.Size(81, 21);
            this.txtCreatedUser.TabIndex = 53;
            //
            // lblCreatedUser
            //
            this.lblCreatedUser.AutoSize = true;
            this.lblCreatedUser.Location = new System.Drawing.Point(16, 486);
            this.lblCreatedUser.Name = "lblCreatedUser";
            this.lblCreatedUser.Size = new System.Drawing.Size(41, 12);
            this.lblCreatedUser.TabIndex = 54;
            this.lblCreatedUser.Text = "创建人";
            //
            // tcMain
            //
            this.tcMain.Controls.Add(this.tpDefault);
            this.tcMain.Controls.Add(this.tpFee);
            this.tcMain.Controls.Add(this.tpShip);
            this.tcMain.Location = new System.Drawing.Point(7, 244);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(550, 232);
            this.tcMain.TabIndex = 64;
            //
            // tpDefault
            //
            this.tpDefault.BackColor = System.Drawing.SystemColors.Control;
            this.tpDefault.Controls.Add(this.gbDefault);
            this.tpDefault.Location = new System.Drawing.Point(4, 22);
            this.tpDefault.Name = "tpDefault";
            this.tpDefault.Padding = new System.Windows.Forms.Padding(3);
            this.tpDefault.Size = new System.Drawing.Size(542, 206);
            this.tpDefault.TabIndex = 1;
            this.tpDefault.Text = "基本";
            //
            // tpFee
            //
            this.tpFee.BackColor = System.Drawing.SystemColors.Control;
            this.tpFee.Controls.Add(this.gbFee);
            this.tpFee.Location = new System.Drawing.Point(4, 22);
            this.tpFee.Name = "tpFee";
            this.tpFee.Size = new System.Drawing.Size(542, 206);
            this.tpFee.TabIndex = 2;
            this.tpFee.Text = "费用";
            //
            // gbFee
            //
            this.gbFee.Controls.Add(this.btnFeeDelete);
            this.gbFee.Controls.Add(this.btnFeeModify);
            this.gbFee.Controls.Add(this.btnFeeAdd);
            this.gbFee.Controls.Add(this.dgvFee);
            this.gbFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFee.Location = new System.Drawing.Point(0, 0);
            this.gbFee.Name = "gbFee";
            this.gbFee.Size = new System.Drawing.Size(542, 206);
            this.gbFee.TabIndex = 1;
            this.gbFee.TabStop = false;
            //
            // btnFeeDelete
            //
            this.btnFeeDelete.Location = new System.Drawing.Point(6, 177);
            this.btnFeeDelete.Name = "btnFeeDelete";
            this.btnFeeDelete.Size = new System.Drawing.Size(64, 23);
            this.btnFeeDelete.TabIndex = 112;
            this.btnFeeDelete.Text = "删除(&D)";
            this.btnFeeDelete.UseVisualStyleBackColor = true;
            this.btnFeeDelete.Click += new System.EventHandler(this.btnFeeDelete_Click);
            //
            // btnFeeModify
            //
            this.btnFeeModify.Location = new System.Drawing.Point(471, 177);
            this.btnFeeModify.Name = "btnFeeModify";
            this.btnFeeModify.Size = new System.Drawing.Size(64, 23);
            this.btnFeeModify.TabIndex = 113;
            this.btnFeeModify.Text = "修改(&M)";
            this.btnFeeModify.UseVisualStyleBackColor = true;
            this.btnFeeModify.Click += new System.EventHandler(this.btnFeeModify_Click);
            //
            // btnFeeAdd
            //
            this.btnFeeAdd.Location = new System.Drawing.Point(394, 177);
            this.btnFeeAdd.Name = "btnFeeAdd";
            this.btnFeeAdd.Size = new System.Drawing.Size(64, 23);
            this.btnFeeAdd.TabIndex = 114;
            this.btnFeeAdd.Text = "添加(&A)";
            this.btnFeeAdd.UseVisualStyleBackColor = true;
            this.btnFeeAdd.Click += new System.EventHandler(this.btnFeeAdd_Click);
            //
            // dgvFee
            //
            this.dgvFee.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFee.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvFee.Location = new System.Drawing.Point(3, 17);
            this.dgvFee.Name = "dgvFee";
            this.dgvFee.RowTemplate.Height = 23;
            this.dgvFee.Size = new System.Drawing.Size(536, 154);
            this.dgvFee.TabIndex = 111;
            this.dgvFee.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFee_CellDoubleClick);
            this.dgvFee.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvFee_ColumnWidthChanged);
            //
            // tpShip
            //
            this.tpShip.BackColor = System.Drawing.SystemColors.Control;
            this.tpShip.Controls.Add(this.gbShip);
            this.tpShip.Location = new System.Drawing.Point(4, 22);
            this.tpShip.Name = "tpShip";
            this.tpShip.Size = new System.Drawing.Size(542, 206);
            this.tpShip.TabIndex = 3;
            this.tpShip.Text = "运费";
            //
            // gbShip
            //
            this.gbShip.Controls.Add(this.btnShipDelete);
            this.gbShip.Controls.Add(this.btnShipModify);
            this.gbShip.Controls.Add(this.btnShipAdd);
            this.gbShip.Controls.Add(this.dgvShip);
            this.gbShip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbShip.Location = new System.Drawing.Point(0, 0);
            this.gbShip.Name = "gbShip";
            this.gbShip.Size = new System.Drawing.Size(542, 206);
            this.gbShip.TabIndex = 2;
            this.gbShip.TabStop = false;
            //
            // btnShipDelete
            //
            this.btnShipDelete.Location = new System.Drawing.Point(6, 178);
            this.btnShipDelete.Name = "btnShipDelete";
            this.btnShipDelete.Size = new System.Drawing.Size(64, 23);
            this.btnShipDelete.TabIndex = 112;
            this.btnShipDelete.Text = "删除(&D)";
            this.btnShipDelete.UseVisualStyleBackColor = true;
            this.btnShipDelete.Click += new System.EventHandler(this.btnShipDelete_Click);
            //
            // btnShipModify
            //
            this.btnShipModify.Location = new System.Drawing.Point(471, 178);
            this.btnShipModify.Name = "btnShipModify";
            this.btnShipModify.Size = new System.Drawing.Size(64, 23);
            this.btnShipModify.TabIndex = 113;
            this.btnShipModify.Text = "修改(&M)";
            this.btnShipModify.UseVisualStyleBackColor = true;
            this.btnShipModify.Click += new System.EventHandler(this.btnShipModify_Click);
            //
            // btnShipAdd
            //
            this.btnShipAdd.Location = new System.Drawing.Point(394, 178);
            this.btnShipAdd.Name = "btnShipAdd";
            this.btnShipAdd.Size = new System.Drawing.Size(64, 23);
            this.btnShipAdd.TabIndex = 114;
            this.btnShipAdd.Text = "添加(&A)";
            this.btnShipAdd.UseVisualStyleBackColor = true;
            this.btnShipAdd.Click += new System.EventHandler(this.btnShipAdd_Click);
            //
            // dgvShip
            //
            this.dgvShip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShip.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvShip.Location = new System.Drawing.Point(3, 17);
            this.dgvShip.Name = "dgvShip";
            this.dgvShip.RowTemplate.Height = 23;
            this.dgvShip.Size = new System.Drawing.Size(536, 155);
            this.dgvShip.TabIndex = 111;
            this.dgvShip.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvShip_CellDoubleClick);
            this.dgvShip.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvShip_ColumnWidthChanged);
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 540);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(564, 22);
            this.statusStrip1.TabIndex = 65;
            this.statusStrip1.Text = "statusStrip1";
            //
            // tsInfo
            //
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(68, 17);
            this.tsInfo.Text = "请填写资料";
            //
            // AddSendSupplierFrm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 562);
            this.Controls.Add(this.chkKeepInfo);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.btnUpdateAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.txtCreatedUser);
            this.Controls.Add(this.lblCreatedUser);
            this.Controls.Add(this.gbProduct);
            this.Controls.Add(this.gbOrderInfo);
            this.Name = "AddSendSupplierFrm";
            this.Text = "售后返修单部件.310500075.0.20190516";
            this.Load += new System.EventHandler(this.AddSendSupplierFrm_Load);
            this.gbDefault.ResumeLayout(false);
            this.gbDefault.PerformLayout();
            this.gbProduct.ResumeLayout(false);
            this.gbProduct.PerformLayout();
            this.gbOrderInfo.ResumeLayout(false);
            this.gbOrderInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChecked)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tpDefault.ResumeLayout(false);
            this.tpFee.ResumeLayout(false);
            this.gbFee.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFee)).EndInit();
            this.tpShip.ResumeLayout(false);
            this.gbShip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShip)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
