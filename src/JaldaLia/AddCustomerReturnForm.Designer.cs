namespace ZalbeRio.JaldaLia
{
    public partial class AddCustomerReturnForm : BaseForm3
    {
        /// <summary>
        /// 设计器必需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrRemind = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.chkKeepInfo = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnUpdateAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.tcCustomerReturn = new System.Windows.Forms.TabControl();
            this.tpDefault = new System.Windows.Forms.TabPage();
            this.gbCommon = new System.Windows.Forms.GroupBox();
            this.lblSupplierName = new System.Windows.Forms.Label();
            this.txtSupplierName = new System.Windows.Forms.TextBox();
            this.btnHDataSupplier = new System.Windows.Forms.Button();
            this.gbLine = new System.Windows.Forms.GroupBox();
            this.lblCustomerUser = new System.Windows.Forms.Label();
            this.lblCustomerAddress = new System.Windows.Forms.Label();
            this.lblCustomerTel = new System.Windows.Forms.Label();
            this.lblWebNo = new System.Windows.Forms.Label();
            this.btnEditWebType = new System.Windows.Forms.Button();
            this.btnEditWarranty = new System.Windows.Forms.Button();
            this.cboWebType = new System.Windows.Forms.ComboBox();
            this.btnEditRepairUser = new System.Windows.Forms.Button();
            this.btnHDataCustomer = new System.Windows.Forms.Button();
            this.cboWarranty = new System.Windows.Forms.ComboBox();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.lblReceiveMode = new System.Windows.Forms.Label();
            this.txtCustomerUser = new System.Windows.Forms.TextBox();
            this.cboRepairUser = new System.Windows.Forms.ComboBox();
            this.txtCustomerAddress = new System.Windows.Forms.TextBox();
            this.cboReceiveMode = new System.Windows.Forms.ComboBox();
            this.txtPreOfferPrice = new System.Windows.Forms.NumericUpDown();
            this.txtCustomerMobile = new System.Windows.Forms.TextBox();
            this.cboIsRepair = new System.Windows.Forms.ComboBox();
            this.lblPreOfferPrice = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.cboServiceLevel = new System.Windows.Forms.ComboBox();
            this.txtCustomerWebId = new System.Windows.Forms.TextBox();
            this.lblRepairUser = new System.Windows.Forms.Label();
            this.lblWarranty = new System.Windows.Forms.Label();
            this.txtReceiveDt = new System.Windows.Forms.DateTimePicker();
            this.lblServiceLevel = new System.Windows.Forms.Label();
            this.lblIsRepair = new System.Windows.Forms.Label();
            this.lblRecevieRemark = new System.Windows.Forms.Label();
            this.lblReceiveDt = new System.Windows.Forms.Label();
            this.txtRecevieRemark = new System.Windows.Forms.TextBox();
            this.btnEditReceiveMode = new System.Windows.Forms.Button();
            this.tpFee = new System.Windows.Forms.TabPage();
            this.gbFee = new System.Windows.Forms.GroupBox();
            this.btnFeeDelete = new System.Windows.Forms.Button();
            this.btnFeeModify = new System.Windows.Forms.Button();
            this.btnFeeAdd = new System.Windows.Forms.Button();
            this.dgvFee = new System.Windows.Forms.DataGridView();
            this.tpShip = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnShipDelete = new System.Windows.Forms.Button();
            this.btnShipModify = new System.Windows.Forms.Button();
            this.btnShipAdd = new System.Windows.Forms.Button();
            this.dgvShip = new System.Windows.Forms.DataGridView();
            this.tpRemind = new System.Windows.Forms.TabPage();
            this.gbCRRemind = new System.Windows.Forms.GroupBox();
            this.label59 = new System.Windows.Forms.Label();
            this.lblCurDt = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.cboIsRemind = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtRemindDt = new System.Windows.Forms.DateTimePicker();
            this.lblDJS = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.txtAddTime = new System.Windows.Forms.NumericUpDown();
            this.txtCreatedUser = new System.Windows.Forms.TextBox();
            this.lblCreatedUser = new System.Windows.Forms.Label();
            this.gbProduct = new System.Windows.Forms.GroupBox();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.txtColorName = new System.Windows.Forms.TextBox();
            this.txtModelName = new System.Windows.Forms.TextBox();
            this.txtBrandName = new System.Windows.Forms.TextBox();
            this.btnHDataProblems = new System.Windows.Forms.Button();
            this.btnHDataConfig = new System.Windows.Forms.Button();
            this.btnHDataProductAddend = new System.Windows.Forms.Button();
            this.btnHDateSaleDt = new System.Windows.Forms.Button();
            this.txtProductAddend = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtInvoiceNo = new System.Windows.Forms.TextBox();
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.txtBarCode = new System.Windows.Forms.TextBox();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.txtSaleDt = new System.Windows.Forms.TextBox();
            this.lblSaleDt = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.NumericUpDown();
            this.txtQuantity = new System.Windows.Forms.NumericUpDown();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.btnHDataProductName = new System.Windows.Forms.Button();
            this.txtProductConfig = new System.Windows.Forms.TextBox();
            this.txtProductProblems = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.lblProductName = new System.Windows.Forms.Label();
            this.gbOrderInfo = new System.Windows.Forms.GroupBox();
            this.chkChecked = new System.Windows.Forms.CheckBox();
            this.txtOrderId = new System.Windows.Forms.TextBox();
            this.txtProductGuid = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOrderDt = new System.Windows.Forms.DateTimePicker();
            this.cboWarehouse = new System.Windows.Forms.ComboBox();
            this.lblWarehouse = new System.Windows.Forms.Label();
            this.lblOrderDt = new System.Windows.Forms.Label();
            this.cboReceiveUser = new System.Windows.Forms.ComboBox();
            this.lblOrderUser = new System.Windows.Forms.Label();
            this.picChecked = new System.Windows.Forms.PictureBox();
            this.statusStrip1.SuspendLayout();
            this.tcCustomerReturn.SuspendLayout();
            this.tpDefault.SuspendLayout();
            this.gbCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreOfferPrice)).BeginInit();
            this.tpFee.SuspendLayout();
            this.gbFee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFee)).BeginInit();
            this.tpShip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShip)).BeginInit();
            this.tpRemind.SuspendLayout();
            this.gbCRRemind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddTime)).BeginInit();
            this.gbProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).BeginInit();
            this.gbOrderInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChecked)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrRemind
            // 
            this.tmrRemind.Enabled = true;
            this.tmrRemind.Interval = 1000;
            this.tmrRemind.Tick += new System.EventHandler(this.tmrRemind_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 578);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(564, 22);
            this.statusStrip1.TabIndex = 51;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsInfo
            // 
            this.tsInfo.Name = "tsInfo";
            this.tsInfo.Size = new System.Drawing.Size(68, 17);
            this.tsInfo.Text = "INFO";
            // 
            // chkKeepInfo
            // 
            this.chkKeepInfo.AutoSize = true;
            this.chkKeepInfo.Location = new System.Drawing.Point(324, 522);
            this.chkKeepInfo.Name = "chkKeepInfo";
            this.chkKeepInfo.Size = new System.Drawing.Size(108, 16);
            this.chkKeepInfo.TabIndex = 50;
            this.chkKeepInfo.Text = "保留相同内容";
            this.chkKeepInfo.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(480, 549);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 23);
            this.btnClose.TabIndex = 48;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(45, 549);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(64, 23);
            this.btnView.TabIndex = 49;
            this.btnView.Text = "浏览";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(7, 549);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(38, 23);
            this.btnPrint.TabIndex = 49;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnUpdateAdd
            // 
            this.btnUpdateAdd.Location = new System.Drawing.Point(313, 549);
            this.btnUpdateAdd.Name = "btnUpdateAdd";
            this.btnUpdateAdd.Size = new System.Drawing.Size(77, 23);
            this.btnUpdateAdd.TabIndex = 49;
            this.btnUpdateAdd.Text = "保存并新建";
            this.btnUpdateAdd.UseVisualStyleBackColor = true;
            this.btnUpdateAdd.Click += new System.EventHandler(this.btnUpdateAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(397, 549);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(77, 23);
            this.btnUpdate.TabIndex = 49;
            this.btnUpdate.Text = "保存";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // tcCustomerReturn
            // 
            this.tcCustomerReturn.Controls.Add(this.tpDefault);
            this.tcCustomerReturn.Controls.Add(this.tpFee);
            this.tcCustomerReturn.Controls.Add(this.tpShip);
            this.tcCustomerReturn.Controls.Add(this.tpRemind);
            this.tcCustomerReturn.Location = new System.Drawing.Point(7, 247);
            this.tcCustomerReturn.Name = "tcCustomerReturn";
            this.tcCustomerReturn.SelectedIndex = 0;
            this.tcCustomerReturn.Size = new System.Drawing.Size(550, 267);
            this.tcCustomerReturn.TabIndex = 47;
            // 
            // tpDefault
            // 
            this.tpDefault.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tpDefault.Controls.Add(this.gbCommon);
            this.tpDefault.ForeColor = System.Drawing.SystemColors.Control;
            this.tpDefault.Location = new System.Drawing.Point(4, 22);
            this.tpDefault.Name = "tpDefault";
            this.tpDefault.Padding = new System.Windows.Forms.Padding(3);
            this.tpDefault.Size = new System.Drawing.Size(542, 241);
            this.tpDefault.TabIndex = 0;
            this.tpDefault.Text = "维修信息";
            // 
            // gbCommon
            // 
            this.gbCommon.Controls.Add(this.lblSupplierName);
            this.gbCommon.Controls.Add(this.txtSupplierName);
            this.gbCommon.Controls.Add(this.btnHDataSupplier);
            this.gbCommon.Controls.Add(this.gbLine);
            this.gbCommon.Controls.Add(this.lblCustomerUser);
            this.gbCommon.Controls.Add(this.lblCustomerAddress);
            this.gbCommon.Controls.Add(this.lblCustomerTel);
            this.gbCommon.Controls.Add(this.lblWebNo);
            this.gbCommon.Controls.Add(this.btnEditWebType);
            this.gbCommon.Controls.Add(this.btnEditWarranty);
            this.gbCommon.Controls.Add(this.cboWebType);
            this.gbCommon.Controls.Add(this.btnEditRepairUser);
            this.gbCommon.Controls.Add(this.btnHDataCustomer);
            this.gbCommon.Controls.Add(this.cboWarranty);
            this.gbCommon.Controls.Add(this.txtCustomerName);
            this.gbCommon.Controls.Add(this.lblReceiveMode);
            this.gbCommon.Controls.Add(this.txtCustomerUser);
            this.gbCommon.Controls.Add(this.cboRepairUser);
            this.gbCommon.Controls.Add(this.txtCustomerAddress);
            this.gbCommon.Controls.Add(this.cboReceiveMode);
            this.gbCommon.Controls.Add(this.txtPreOfferPrice);
            this.gbCommon.Controls.Add(this.txtCustomerMobile);
            this.gbCommon.Controls.Add(this.cboIsRepair);
            this.gbCommon.Controls.Add(this.lblPreOfferPrice);
            this.gbCommon.Controls.Add(this.lblCustomerName);
            this.gbCommon.Controls.Add(this.cboServiceLevel);
            this.gbCommon.Controls.Add(this.txtCustomerWebId);
            this.gbCommon.Controls.Add(this.lblRepairUser);
            this.gbCommon.Controls.Add(this.lblWarranty);
            this.gbCommon.Controls.Add(this.txtReceiveDt);
            this.gbCommon.Controls.Add(this.lblServiceLevel);
            this.gbCommon.Controls.Add(this.lblIsRepair);
            this.gbCommon.Controls.Add(this.lblRecevieRemark);
            this.gbCommon.Controls.Add(this.lblReceiveDt);
            this.gbCommon.Controls.Add(this.txtRecevieRemark);
            this.gbCommon.Controls.Add(this.btnEditReceiveMode);
            this.gbCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCommon.Location = new System.Drawing.Point(3, 3);
            this.gbCommon.Name = "gbCommon";
            this.gbCommon.Size = new System.Drawing.Size(536, 235);
            this.gbCommon.TabIndex = 40;
            this.gbCommon.TabStop = false;
            // 
            // lblSupplierName
            // 
            this.lblSupplierName.AutoSize = true;
            this.lblSupplierName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSupplierName.Location = new System.Drawing.Point(8, 141);
            this.lblSupplierName.Name = "lblSupplierName";
            this.lblSupplierName.Size = new System.Drawing.Size(53, 12);
            this.lblSupplierName.TabIndex = 53;
            this.lblSupplierName.Text = "供应商名";
            // 
            // txtSupplierName
            // 
            this.txtSupplierName.Location = new System.Drawing.Point(67, 137);
            this.txtSupplierName.Name = "txtSupplierName";
            this.txtSupplierName.Size = new System.Drawing.Size(260, 21);
            this.txtSupplierName.TabIndex = 39;
            // 
            // btnHDataSupplier
            // 
            this.btnHDataSupplier.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHDataSupplier.Location = new System.Drawing.Point(327, 137);
            this.btnHDataSupplier.Name = "btnHDataSupplier";
            this.btnHDataSupplier.Size = new System.Drawing.Size(21, 21);
            this.btnHDataSupplier.TabIndex = 52;
            this.btnHDataSupplier.TabStop = false;
            this.btnHDataSupplier.UseVisualStyleBackColor = true;
            this.btnHDataSupplier.Click += new System.EventHandler(this.btnHDataSupplier_Click);
            // 
            // gbLine
            // 
            this.gbLine.Location = new System.Drawing.Point(15, 74);
            this.gbLine.Name = "gbLine";
            this.gbLine.Size = new System.Drawing.Size(505, 2);
            this.gbLine.TabIndex = 50;
            this.gbLine.TabStop = false;
            this.gbLine.Enter += new System.EventHandler(this.gbLine_Enter);
            // 
            // lblCustomerUser
            // 
            this.lblCustomerUser.AutoSize = true;
            this.lblCustomerUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCustomerUser.Location = new System.Drawing.Point(265, 22);
            this.lblCustomerUser.Name = "lblCustomerUser";
            this.lblCustomerUser.Size = new System.Drawing.Size(41, 12);
            this.lblCustomerUser.TabIndex = 43;
            this.lblCustomerUser.Text = "联系人";
            // 
            // lblCustomerAddress
            // 
            this.lblCustomerAddress.AutoSize = true;
            this.lblCustomerAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCustomerAddress.Location = new System.Drawing.Point(290, 47);
            this.lblCustomerAddress.Name = "lblCustomerAddress";
            this.lblCustomerAddress.Size = new System.Drawing.Size(53, 12);
            this.lblCustomerAddress.TabIndex = 44;
            this.lblCustomerAddress.Text = "公司地址";
            // 
            // lblCustomerTel
            // 
            this.lblCustomerTel.AutoSize = true;
            this.lblCustomerTel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCustomerTel.Location = new System.Drawing.Point(397, 22);
            this.lblCustomerTel.Name = "lblCustomerTel";
            this.lblCustomerTel.Size = new System.Drawing.Size(29, 12);
            this.lblCustomerTel.TabIndex = 46;
            this.lblCustomerTel.Text = "手机";
            // 
            // lblWebNo
            // 
            this.lblWebNo.AutoSize = true;
            this.lblWebNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWebNo.Location = new System.Drawing.Point(6, 47);
            this.lblWebNo.Name = "lblWebNo";
            this.lblWebNo.Size = new System.Drawing.Size(53, 12);
            this.lblWebNo.TabIndex = 47;
            this.lblWebNo.Text = "付款方式";
            // 
            // btnEditWebType
            // 
            this.btnEditWebType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEditWebType.Location = new System.Drawing.Point(153, 43);
            this.btnEditWebType.Name = "btnEditWebType";
            this.btnEditWebType.Size = new System.Drawing.Size(21, 21);
            this.btnEditWebType.TabIndex = 49;
            this.btnEditWebType.TabStop = false;
            this.btnEditWebType.UseVisualStyleBackColor = true;
            this.btnEditWebType.Click += new System.EventHandler(this.btnEditWebType_Click);
            // 
            // btnEditWarranty
            // 
            this.btnEditWarranty.BackColor = System.Drawing.SystemColors.Control;
            this.btnEditWarranty.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEditWarranty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEditWarranty.Location = new System.Drawing.Point(326, 86);
            this.btnEditWarranty.Name = "btnEditWarranty";
            this.btnEditWarranty.Size = new System.Drawing.Size(21, 21);
            this.btnEditWarranty.TabIndex = 0;
            this.btnEditWarranty.TabStop = false;
            this.btnEditWarranty.UseVisualStyleBackColor = false;
            this.btnEditWarranty.Click += new System.EventHandler(this.btnEditWarranty_Click);
            // 
            // cboWebType
            // 
            this.cboWebType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWebType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboWebType.FormattingEnabled = true;
            this.cboWebType.Location = new System.Drawing.Point(67, 43);
            this.cboWebType.Name = "cboWebType";
            this.cboWebType.Size = new System.Drawing.Size(86, 20);
            this.cboWebType.TabIndex = 48;
            // 
            // btnEditRepairUser
            // 
            this.btnEditRepairUser.BackColor = System.Drawing.SystemColors.Control;
            this.btnEditRepairUser.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEditRepairUser.Location = new System.Drawing.Point(506, 137);
            this.btnEditRepairUser.Name = "btnEditRepairUser";
            this.btnEditRepairUser.Size = new System.Drawing.Size(21, 21);
            this.btnEditRepairUser.TabIndex = 0;
            this.btnEditRepairUser.TabStop = false;
            this.btnEditRepairUser.UseVisualStyleBackColor = false;
            this.btnEditRepairUser.Click += new System.EventHandler(this.btnEditRepairUser_Click);
            // 
            // btnHDataCustomer
            // 
            this.btnHDataCustomer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHDataCustomer.ForeColor = System.Drawing.SystemColors.Control;
            this.btnHDataCustomer.Location = new System.Drawing.Point(237, 18);
            this.btnHDataCustomer.Name = "btnHDataCustomer";
            this.btnHDataCustomer.Size = new System.Drawing.Size(21, 21);
            this.btnHDataCustomer.TabIndex = 37;
            this.btnHDataCustomer.TabStop = false;
            this.btnHDataCustomer.UseVisualStyleBackColor = true;
            this.btnHDataCustomer.Click += new System.EventHandler(this.btnHDataCustomer_Click);
            // 
            // cboWarranty
            // 
            this.cboWarranty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWarranty.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboWarranty.FormattingEnabled = true;
            this.cboWarranty.Location = new System.Drawing.Point(227, 86);
            this.cboWarranty.Name = "cboWarranty";
            this.cboWarranty.Size = new System.Drawing.Size(100, 20);
            this.cboWarranty.TabIndex = 11;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(67, 18);
            this.txtCustomerName.MaxLength = 50;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(174, 21);
            this.txtCustomerName.TabIndex = 38;
            this.txtCustomerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustomerName_KeyDown);
            // 
            // lblReceiveMode
            // 
            this.lblReceiveMode.AutoSize = true;
            this.lblReceiveMode.ForeColor = System.Drawing.Color.Red;
            this.lblReceiveMode.Location = new System.Drawing.Point(354, 90);
            this.lblReceiveMode.Name = "lblReceiveMode";
            this.lblReceiveMode.Size = new System.Drawing.Size(53, 12);
            this.lblReceiveMode.TabIndex = 21;
            this.lblReceiveMode.Text = "接修方式";
            // 
            // txtCustomerUser
            // 
            this.txtCustomerUser.Location = new System.Drawing.Point(312, 18);
            this.txtCustomerUser.MaxLength = 10;
            this.txtCustomerUser.Name = "txtCustomerUser";
            this.txtCustomerUser.Size = new System.Drawing.Size(75, 21);
            this.txtCustomerUser.TabIndex = 39;
            // 
            // cboRepairUser
            // 
            this.cboRepairUser.FormattingEnabled = true;
            this.cboRepairUser.Location = new System.Drawing.Point(413, 137);
            this.cboRepairUser.MaxLength = 20;
            this.cboRepairUser.Name = "cboRepairUser";
            this.cboRepairUser.Size = new System.Drawing.Size(93, 20);
            this.cboRepairUser.TabIndex = 17;
            // 
            // txtCustomerAddress
            // 
            this.txtCustomerAddress.Location = new System.Drawing.Point(351, 43);
            this.txtCustomerAddress.MaxLength = 50;
            this.txtCustomerAddress.Name = "txtCustomerAddress";
            this.txtCustomerAddress.Size = new System.Drawing.Size(178, 21);
            this.txtCustomerAddress.TabIndex = 42;
            // 
            // cboReceiveMode
            // 
            this.cboReceiveMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReceiveMode.DropDownWidth = 120;
            this.cboReceiveMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboReceiveMode.FormattingEnabled = true;
            this.cboReceiveMode.Location = new System.Drawing.Point(413, 86);
            this.cboReceiveMode.Name = "cboReceiveMode";
            this.cboReceiveMode.Size = new System.Drawing.Size(93, 20);
            this.cboReceiveMode.TabIndex = 12;
            // 
            // txtPreOfferPrice
            // 
            this.txtPreOfferPrice.Location = new System.Drawing.Point(413, 112);
            this.txtPreOfferPrice.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.txtPreOfferPrice.Name = "txtPreOfferPrice";
            this.txtPreOfferPrice.Size = new System.Drawing.Size(86, 21);
            this.txtPreOfferPrice.TabIndex = 15;
            // 
            // txtCustomerMobile
            // 
            this.txtCustomerMobile.Location = new System.Drawing.Point(431, 18);
            this.txtCustomerMobile.MaxLength = 20;
            this.txtCustomerMobile.Name = "txtCustomerMobile";
            this.txtCustomerMobile.Size = new System.Drawing.Size(98, 21);
            this.txtCustomerMobile.TabIndex = 40;
            // 
            // cboIsRepair
            // 
            this.cboIsRepair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIsRepair.DropDownWidth = 120;
            this.cboIsRepair.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboIsRepair.FormattingEnabled = true;
            this.cboIsRepair.Items.AddRange(new object[] {
            "是",
            "否"});
            this.cboIsRepair.Location = new System.Drawing.Point(67, 112);
            this.cboIsRepair.Name = "cboIsRepair";
            this.cboIsRepair.Size = new System.Drawing.Size(93, 20);
            this.cboIsRepair.TabIndex = 14;
            this.cboIsRepair.SelectedIndexChanged += new System.EventHandler(this.cboIsRepair_SelectedIndexChanged);
            // 
            // lblPreOfferPrice
            // 
            this.lblPreOfferPrice.AutoSize = true;
            this.lblPreOfferPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPreOfferPrice.Location = new System.Drawing.Point(366, 116);
            this.lblPreOfferPrice.Name = "lblPreOfferPrice";
            this.lblPreOfferPrice.Size = new System.Drawing.Size(41, 12);
            this.lblPreOfferPrice.TabIndex = 47;
            this.lblPreOfferPrice.Text = "预报价";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.ForeColor = System.Drawing.Color.Red;
            this.lblCustomerName.Location = new System.Drawing.Point(6, 22);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(53, 12);
            this.lblCustomerName.TabIndex = 45;
            this.lblCustomerName.Text = "客户名称";
            // 
            // cboServiceLevel
            // 
            this.cboServiceLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboServiceLevel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboServiceLevel.FormattingEnabled = true;
            this.cboServiceLevel.Location = new System.Drawing.Point(227, 112);
            this.cboServiceLevel.Name = "cboServiceLevel";
            this.cboServiceLevel.Size = new System.Drawing.Size(100, 20);
            this.cboServiceLevel.TabIndex = 13;
            // 
            // txtCustomerWebId
            // 
            this.txtCustomerWebId.Location = new System.Drawing.Point(175, 43);
            this.txtCustomerWebId.MaxLength = 50;
            this.txtCustomerWebId.Name = "txtCustomerWebId";
            this.txtCustomerWebId.Size = new System.Drawing.Size(106, 21);
            this.txtCustomerWebId.TabIndex = 41;
            // 
            // lblRepairUser
            // 
            this.lblRepairUser.AutoSize = true;
            this.lblRepairUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRepairUser.Location = new System.Drawing.Point(368, 141);
            this.lblRepairUser.Name = "lblRepairUser";
            this.lblRepairUser.Size = new System.Drawing.Size(41, 12);
            this.lblRepairUser.TabIndex = 37;
            this.lblRepairUser.Text = "维修员";
            // 
            // lblWarranty
            // 
            this.lblWarranty.AutoSize = true;
            this.lblWarranty.ForeColor = System.Drawing.Color.Red;
            this.lblWarranty.Location = new System.Drawing.Point(168, 90);
            this.lblWarranty.Name = "lblWarranty";
            this.lblWarranty.Size = new System.Drawing.Size(53, 12);
            this.lblWarranty.TabIndex = 21;
            this.lblWarranty.Text = "质保状态";
            // 
            // txtReceiveDt
            // 
            this.txtReceiveDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtReceiveDt.Location = new System.Drawing.Point(67, 86);
            this.txtReceiveDt.Name = "txtReceiveDt";
            this.txtReceiveDt.ShowUpDown = true;
            this.txtReceiveDt.Size = new System.Drawing.Size(88, 21);
            this.txtReceiveDt.TabIndex = 10;
            // 
            // lblServiceLevel
            // 
            this.lblServiceLevel.AutoSize = true;
            this.lblServiceLevel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblServiceLevel.Location = new System.Drawing.Point(168, 116);
            this.lblServiceLevel.Name = "lblServiceLevel";
            this.lblServiceLevel.Size = new System.Drawing.Size(53, 12);
            this.lblServiceLevel.TabIndex = 21;
            this.lblServiceLevel.Text = "服务级别";
            // 
            // lblIsRepair
            // 
            this.lblIsRepair.AutoSize = true;
            this.lblIsRepair.ForeColor = System.Drawing.Color.Red;
            this.lblIsRepair.Location = new System.Drawing.Point(20, 116);
            this.lblIsRepair.Name = "lblIsRepair";
            this.lblIsRepair.Size = new System.Drawing.Size(41, 12);
            this.lblIsRepair.TabIndex = 20;
            this.lblIsRepair.Text = "维修类型";
            // 
            // lblRecevieRemark
            // 
            this.lblRecevieRemark.AutoSize = true;
            this.lblRecevieRemark.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRecevieRemark.Location = new System.Drawing.Point(8, 166);
            this.lblRecevieRemark.Name = "lblRecevieRemark";
            this.lblRecevieRemark.Size = new System.Drawing.Size(53, 12);
            this.lblRecevieRemark.TabIndex = 0;
            this.lblRecevieRemark.Text = "接修备注";
            // 
            // lblReceiveDt
            // 
            this.lblReceiveDt.AutoSize = true;
            this.lblReceiveDt.ForeColor = System.Drawing.Color.Red;
            this.lblReceiveDt.Location = new System.Drawing.Point(8, 90);
            this.lblReceiveDt.Name = "lblReceiveDt";
            this.lblReceiveDt.Size = new System.Drawing.Size(53, 12);
            this.lblReceiveDt.TabIndex = 0;
            this.lblReceiveDt.Text = "接修时间";
            // 
            // txtRecevieRemark
            // 
            this.txtRecevieRemark.Location = new System.Drawing.Point(67, 162);
            this.txtRecevieRemark.MaxLength = 500;
            this.txtRecevieRemark.Multiline = true;
            this.txtRecevieRemark.Name = "txtRecevieRemark";
            this.txtRecevieRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRecevieRemark.Size = new System.Drawing.Size(453, 67);
            this.txtRecevieRemark.TabIndex = 18;
            // 
            // btnEditReceiveMode
            // 
            this.btnEditReceiveMode.BackColor = System.Drawing.SystemColors.Control;
            this.btnEditReceiveMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEditReceiveMode.Location = new System.Drawing.Point(506, 86);
            this.btnEditReceiveMode.Name = "btnEditReceiveMode";
            this.btnEditReceiveMode.Size = new System.Drawing.Size(21, 21);
            this.btnEditReceiveMode.TabIndex = 0;
            this.btnEditReceiveMode.TabStop = false;
            this.btnEditReceiveMode.UseVisualStyleBackColor = false;
            this.btnEditReceiveMode.Click += new System.EventHandler(this.btnEditReceiveMode_Click);
            // 
            // tpFee
            // 
            this.tpFee.Controls.Add(this.gbFee);
            this.tpFee.Location = new System.Drawing.Point(4, 22);
            this.tpFee.Name = "tpFee";
            this.tpFee.Size = new System.Drawing.Size(542, 241);
            this.tpFee.TabIndex = 5;
            this.tpFee.Text = "回修费用";
            this.tpFee.UseVisualStyleBackColor = true;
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
            this.gbFee.Size = new System.Drawing.Size(542, 241);
            this.gbFee.TabIndex = 0;
            this.gbFee.TabStop = false;
            // 
            // btnFeeDelete
            // 
            this.btnFeeDelete.Location = new System.Drawing.Point(6, 212);
            this.btnFeeDelete.Name = "btnFeeDelete";
            this.btnFeeDelete.Size = new System.Drawing.Size(64, 23);
            this.btnFeeDelete.TabIndex = 112;
            this.btnFeeDelete.Text = "删除";
            this.btnFeeDelete.UseVisualStyleBackColor = true;
            this.btnFeeDelete.Click += new System.EventHandler(this.btnFeeDelete_Click);
            // 
            // btnFeeModify
            // 
            this.btnFeeModify.Location = new System.Drawing.Point(471, 212);
            this.btnFeeModify.Name = "btnFeeModify";
            this.btnFeeModify.Size = new System.Drawing.Size(64, 23);
            this.btnFeeModify.TabIndex = 113;
            this.btnFeeModify.Text = "修改";
            this.btnFeeModify.UseVisualStyleBackColor = true;
            this.btnFeeModify.Click += new System.EventHandler(this.btnFeeModify_Click);
            // 
            // btnFeeAdd
            // 
            this.btnFeeAdd.Location = new System.Drawing.Point(394, 212);
            this.btnFeeAdd.Name = "btnFeeAdd";
            this.btnFeeAdd.Size = new System.Drawing.Size(64, 23);
            this.btnFeeAdd.TabIndex = 114;
            this.btnFeeAdd.Text = "维修费用";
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
            this.dgvFee.Size = new System.Drawing.Size(536, 189);
            this.dgvFee.TabIndex = 111;
            this.dgvFee.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFee_CellDoubleClick);
            this.dgvFee.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvFee_ColumnWidthChanged);
            // 
            // tpShip
            // 
            this.tpShip.Controls.Add(this.groupBox1);
            this.tpShip.Location = new System.Drawing.Point(4, 22);
            this.tpShip.Name = "tpShip";
            this.tpShip.Size = new System.Drawing.Size(542, 241);
            this.tpShip.TabIndex = 6;
            this.tpShip.Text = "寄出信息";
            this.tpShip.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnShipDelete);
            this.groupBox1.Controls.Add(this.btnShipModify);
            this.groupBox1.Controls.Add(this.btnShipAdd);
            this.groupBox1.Controls.Add(this.dgvShip);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(542, 241);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // btnShipDelete
            // 
            this.btnShipDelete.Location = new System.Drawing.Point(6, 214);
            this.btnShipDelete.Name = "btnShipDelete";
            this.btnShipDelete.Size = new System.Drawing.Size(64, 23);
            this.btnShipDelete.TabIndex = 112;
            this.btnShipDelete.Text = "删除";
            this.btnShipDelete.UseVisualStyleBackColor = true;
            this.btnShipDelete.Click += new System.EventHandler(this.btnShipDelete_Click);
            // 
            // btnShipModify
            // 
            this.btnShipModify.Location = new System.Drawing.Point(471, 214);
            this.btnShipModify.Name = "btnShipModify";
            this.btnShipModify.Size = new System.Drawing.Size(64, 23);
            this.btnShipModify.TabIndex = 113;
            this.btnShipModify.Text = "修改";
            this.btnShipModify.UseVisualStyleBackColor = true;
            this.btnShipModify.Click += new System.EventHandler(this.btnShipModify_Click);
            // 
            // btnShipAdd
            // 
            this.btnShipAdd.Location = new System.Drawing.Point(394, 214);
            this.btnShipAdd.Name = "btnShipAdd";
            this.btnShipAdd.Size = new System.Drawing.Size(64, 23);
            this.btnShipAdd.TabIndex = 114;
            this.btnShipAdd.Text = "维修费用";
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
            this.dgvShip.Size = new System.Drawing.Size(536, 191);
            this.dgvShip.TabIndex = 111;
            this.dgvShip.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvShip_CellDoubleClick);
            this.dgvShip.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvShip_ColumnWidthChanged);
            // 
            // tpRemind
            // 
            this.tpRemind.Controls.Add(this.gbCRRemind);
            this.tpRemind.Location = new System.Drawing.Point(4, 22);
            this.tpRemind.Name = "tpRemind";
            this.tpRemind.Size = new System.Drawing.Size(542, 241);
            this.tpRemind.TabIndex = 4;
            this.tpRemind.Text = "维修提醒";
            this.tpRemind.UseVisualStyleBackColor = true;
            // 
            // gbCRRemind
            // 
            this.gbCRRemind.BackColor = System.Drawing.SystemColors.Control;
            this.gbCRRemind.Controls.Add(this.label59);
            this.gbCRRemind.Controls.Add(this.lblCurDt);
            this.gbCRRemind.Controls.Add(this.label25);
            this.gbCRRemind.Controls.Add(this.cboIsRemind);
            this.gbCRRemind.Controls.Add(this.label24);
            this.gbCRRemind.Controls.Add(this.label23);
            this.gbCRRemind.Controls.Add(this.txtRemindDt);
            this.gbCRRemind.Controls.Add(this.lblDJS);
            this.gbCRRemind.Controls.Add(this.label22);
            this.gbCRRemind.Controls.Add(this.cboUnit);
            this.gbCRRemind.Controls.Add(this.txtAddTime);
            this.gbCRRemind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCRRemind.Location = new System.Drawing.Point(0, 0);
            this.gbCRRemind.Name = "gbCRRemind";
            this.gbCRRemind.Size = new System.Drawing.Size(542, 241);
            this.gbCRRemind.TabIndex = 2;
            this.gbCRRemind.TabStop = false;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(175, 33);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(53, 12);
            this.label59.TabIndex = 94;
            this.label59.Text = "距发送：";
            // 
            // lblCurDt
            // 
            this.lblCurDt.AutoSize = true;
            this.lblCurDt.Location = new System.Drawing.Point(175, 77);
            this.lblCurDt.Name = "lblCurDt";
            this.lblCurDt.Size = new System.Drawing.Size(119, 12);
            this.lblCurDt.TabIndex = 1;
            this.lblCurDt.Text = "当前时间";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(117, 77);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 0;
            this.label25.Text = "提前时间";
            // 
            // cboIsRemind
            // 
            this.cboIsRemind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIsRemind.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboIsRemind.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboIsRemind.FormattingEnabled = true;
            this.cboIsRemind.IntegralHeight = false;
            this.cboIsRemind.ItemHeight = 12;
            this.cboIsRemind.Items.AddRange(new object[] {
            "否",
            "是"});
            this.cboIsRemind.Location = new System.Drawing.Point(238, 30);
            this.cboIsRemind.Name = "cboIsRemind";
            this.cboIsRemind.Size = new System.Drawing.Size(69, 20);
            this.cboIsRemind.TabIndex = 93;
            this.cboIsRemind.SelectedIndexChanged += new System.EventHandler(this.cboCRIsRemind_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(117, 105);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 0;
            this.label24.Text = "提醒时间";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(56, 168);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(110, 12);
            this.label23.TabIndex = 0;
            this.label23.Text = "下次提醒时间：";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRemindDt
            // 
            this.txtRemindDt.CustomFormat = "yyyy-MM-dd HH:mm";
            this.txtRemindDt.Location = new System.Drawing.Point(177, 99);
            this.txtRemindDt.Name = "txtRemindDt";
            this.txtRemindDt.ShowUpDown = true;
            this.txtRemindDt.Size = new System.Drawing.Size(270, 21);
            this.txtRemindDt.TabIndex = 5;
            // 
            // lblDJS
            // 
            this.lblDJS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDJS.ForeColor = System.Drawing.Color.Red;
            this.lblDJS.Location = new System.Drawing.Point(174, 161);
            this.lblDJS.Name = "lblDJS";
            this.lblDJS.Size = new System.Drawing.Size(225, 26);
            this.lblDJS.TabIndex = 0;
            this.lblDJS.Text = "label25";
            this.lblDJS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(301, 75);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(16, 16);
            this.label22.TabIndex = 0;
            this.label22.Text = "/";
            // 
            // cboUnit
            // 
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.Items.AddRange(new object[] {
            "年",
            "月",
            "周"});
            this.cboUnit.Location = new System.Drawing.Point(396, 73);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(51, 20);
            this.cboUnit.TabIndex = 3;
            this.cboUnit.SelectedIndexChanged += new System.EventHandler(this.cboUnit_SelectedIndexChanged);
            // 
            // txtAddTime
            // 
            this.txtAddTime.Location = new System.Drawing.Point(326, 73);
            this.txtAddTime.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.txtAddTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtAddTime.Name = "txtAddTime";
            this.txtAddTime.Size = new System.Drawing.Size(68, 21);
            this.txtAddTime.TabIndex = 0;
            this.txtAddTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtAddTime.ValueChanged += new System.EventHandler(this.txtAddTime_ValueChanged);
            // 
            // txtCreatedUser
            // 
            this.txtCreatedUser.Location = new System.Drawing.Point(64, 520);
            this.txtCreatedUser.MaxLength = 50;
            this.txtCreatedUser.Name = "txtCreatedUser";
            this.txtCreatedUser.ReadOnly = true;
            this.txtCreatedUser.Size = new System.Drawing.Size(81, 21);
            this.txtCreatedUser.TabIndex = 45;
            // 
            // lblCreatedUser
            // 
            this.lblCreatedUser.AutoSize = true;
            this.lblCreatedUser.Location = new System.Drawing.Point(16, 524);
            this.lblCreatedUser.Name = "lblCreatedUser";
            this.lblCreatedUser.Size = new System.Drawing.Size(41, 12);
            this.lblCreatedUser.TabIndex = 46;
            this.lblCreatedUser.Text = "处理人";
            // 
            // gbProduct
            // 
            this.gbProduct.BackColor = System.Drawing.SystemColors.Control;
            this.gbProduct.Controls.Add(this.txtSerialNumber);
            this.gbProduct.Controls.Add(this.txtColorName);
            this.gbProduct.Controls.Add(this.txtModelName);
            this.gbProduct.Controls.Add(this.txtBrandName);
            this.gbProduct.Controls.Add(this.btnHDataProblems);
            this.gbProduct.Controls.Add(this.btnHDataConfig);
            this.gbProduct.Controls.Add(this.btnHDataProductAddend);
            this.gbProduct.Controls.Add(this.btnHDateSaleDt);
            this.gbProduct.Controls.Add(this.txtProductAddend);
            this.gbProduct.Controls.Add(this.label4);
            this.gbProduct.Controls.Add(this.txtInvoiceNo);
            this.gbProduct.Controls.Add(this.lblInvoiceNo);
            this.gbProduct.Controls.Add(this.txtBarCode);
            this.gbProduct.Controls.Add(this.lblBarCode);
            this.gbProduct.Controls.Add(this.txtSaleDt);
            this.gbProduct.Controls.Add(this.lblSaleDt);
            this.gbProduct.Controls.Add(this.txtPrice);
            this.gbProduct.Controls.Add(this.txtQuantity);
            this.gbProduct.Controls.Add(this.lblPrice);
            this.gbProduct.Controls.Add(this.lblQuantity);
            this.gbProduct.Controls.Add(this.btnHDataProductName);
            this.gbProduct.Controls.Add(this.txtProductConfig);
            this.gbProduct.Controls.Add(this.txtProductProblems);
            this.gbProduct.Controls.Add(this.label6);
            this.gbProduct.Controls.Add(this.label2);
            this.gbProduct.Controls.Add(this.txtProductName);
            this.gbProduct.Controls.Add(this.lblProductName);
            this.gbProduct.Location = new System.Drawing.Point(7, 61);
            this.gbProduct.Name = "gbProduct";
            this.gbProduct.Size = new System.Drawing.Size(550, 178);
            this.gbProduct.TabIndex = 44;
            this.gbProduct.TabStop = false;
            this.gbProduct.Text = "产品信息";
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new System.Drawing.Point(235, 3);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(23, 21);
            this.txtSerialNumber.TabIndex = 39;
            this.txtSerialNumber.Visible = false;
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
            // btnHDataProblems
            // 
            this.btnHDataProblems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHDataProblems.Location = new System.Drawing.Point(518, 139);
            this.btnHDataProblems.Name = "btnHDataProblems";
            this.btnHDataProblems.Size = new System.Drawing.Size(21, 21);
            this.btnHDataProblems.TabIndex = 0;
            this.btnHDataProblems.TabStop = false;
            this.btnHDataProblems.UseVisualStyleBackColor = true;
            this.btnHDataProblems.Click += new System.EventHandler(this.btnHDataProblems_Click);
            // 
            // btnHDataConfig
            // 
            this.btnHDataConfig.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHDataConfig.Location = new System.Drawing.Point(518, 104);
            this.btnHDataConfig.Name = "btnHDataConfig";
            this.btnHDataConfig.Size = new System.Drawing.Size(21, 21);
            this.btnHDataConfig.TabIndex = 0;
            this.btnHDataConfig.TabStop = false;
            this.btnHDataConfig.UseVisualStyleBackColor = true;
            this.btnHDataConfig.Click += new System.EventHandler(this.btnHDataConfig_Click);
            // 
            // btnHDataProductAddend
            // 
            this.btnHDataProductAddend.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHDataProductAddend.Location = new System.Drawing.Point(518, 71);
            this.btnHDataProductAddend.Name = "btnHDataProductAddend";
            this.btnHDataProductAddend.Size = new System.Drawing.Size(21, 21);
            this.btnHDataProductAddend.TabIndex = 0;
            this.btnHDataProductAddend.TabStop = false;
            this.btnHDataProductAddend.UseVisualStyleBackColor = true;
            this.btnHDataProductAddend.Click += new System.EventHandler(this.btnHDataProductAddend_Click);
            // 
            // btnHDateSaleDt
            // 
            this.btnHDateSaleDt.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHDateSaleDt.Location = new System.Drawing.Point(518, 45);
            this.btnHDateSaleDt.Name = "btnHDateSaleDt";
            this.btnHDateSaleDt.Size = new System.Drawing.Size(21, 21);
            this.btnHDateSaleDt.TabIndex = 0;
            this.btnHDateSaleDt.TabStop = false;
            this.btnHDateSaleDt.UseVisualStyleBackColor = true;
            this.btnHDateSaleDt.Click += new System.EventHandler(this.btnHDateSaleDt_Click);
            // 
            // txtProductAddend
            // 
            this.txtProductAddend.Location = new System.Drawing.Point(71, 71);
            this.txtProductAddend.MaxLength = 200;
            this.txtProductAddend.Multiline = true;
            this.txtProductAddend.Name = "txtProductAddend";
            this.txtProductAddend.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProductAddend.Size = new System.Drawing.Size(447, 30);
            this.txtProductAddend.TabIndex = 7;
            this.txtProductAddend.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProductAddend_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 38;
            this.label4.Text = "附加信息";
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.Location = new System.Drawing.Point(290, 45);
            this.txtInvoiceNo.MaxLength = 20;
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Size = new System.Drawing.Size(78, 21);
            this.txtInvoiceNo.TabIndex = 6;
            // 
            // lblInvoiceNo
            // 
            this.lblInvoiceNo.AutoSize = true;
            this.lblInvoiceNo.Location = new System.Drawing.Point(246, 49);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Size = new System.Drawing.Size(41, 12);
            this.lblInvoiceNo.TabIndex = 36;
            this.lblInvoiceNo.Text = "单据号";
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(420, 21);
            this.txtBarCode.MaxLength = 30;
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(119, 21);
            this.txtBarCode.TabIndex = 5;
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Location = new System.Drawing.Point(374, 26);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(41, 12);
            this.lblBarCode.TabIndex = 33;
            this.lblBarCode.Text = "";
            // 
            // txtSaleDt
            // 
            this.txtSaleDt.Location = new System.Drawing.Point(431, 45);
            this.txtSaleDt.MaxLength = 50;
            this.txtSaleDt.Name = "txtSaleDt";
            this.txtSaleDt.Size = new System.Drawing.Size(88, 21);
            this.txtSaleDt.TabIndex = 4;
            this.txtSaleDt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSaleDt_KeyDown);
            // 
            // lblSaleDt
            // 
            this.lblSaleDt.AutoSize = true;
            this.lblSaleDt.Location = new System.Drawing.Point(372, 49);
            this.lblSaleDt.Name = "lblSaleDt";
            this.lblSaleDt.Size = new System.Drawing.Size(53, 12);
            this.lblSaleDt.TabIndex = 31;
            this.lblSaleDt.Text = "";
            // 
            // txtPrice
            // 
            this.txtPrice.DecimalPlaces = 2;
            this.txtPrice.Location = new System.Drawing.Point(171, 45);
            this.txtPrice.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(73, 21);
            this.txtPrice.TabIndex = 1;
            this.txtPrice.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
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
            this.lblPrice.Text = "";
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.ForeColor = System.Drawing.Color.Red;
            this.lblQuantity.Location = new System.Drawing.Point(36, 49);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(29, 12);
            this.lblQuantity.TabIndex = 24;
            this.lblQuantity.Text = "";
            // 
            // btnHDataProductName
            // 
            this.btnHDataProductName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHDataProductName.Location = new System.Drawing.Point(348, 21);
            this.btnHDataProductName.Name = "btnHDataProductName";
            this.btnHDataProductName.Size = new System.Drawing.Size(21, 21);
            this.btnHDataProductName.TabIndex = 0;
            this.btnHDataProductName.TabStop = false;
            this.btnHDataProductName.UseVisualStyleBackColor = true;
            this.btnHDataProductName.Click += new System.EventHandler(this.btnHDataProduct_Click);
            // 
            // txtProductConfig
            // 
            this.txtProductConfig.Location = new System.Drawing.Point(71, 105);
            this.txtProductConfig.MaxLength = 200;
            this.txtProductConfig.Multiline = true;
            this.txtProductConfig.Name = "txtProductConfig";
            this.txtProductConfig.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProductConfig.Size = new System.Drawing.Size(447, 30);
            this.txtProductConfig.TabIndex = 8;
            this.txtProductConfig.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConfig_KeyDown);
            // 
            // txtProductProblems
            // 
            this.txtProductProblems.Location = new System.Drawing.Point(71, 139);
            this.txtProductProblems.MaxLength = 200;
            this.txtProductProblems.Multiline = true;
            this.txtProductProblems.Name = "txtProductProblems";
            this.txtProductProblems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProductProblems.Size = new System.Drawing.Size(447, 30);
            this.txtProductProblems.TabIndex = 9;
            this.txtProductProblems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProblems_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(36, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "";
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(71, 21);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ReadOnly = true;
            this.txtProductName.Size = new System.Drawing.Size(277, 21);
            this.txtProductName.TabIndex = 0;
            this.txtProductName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProductName_KeyDown);
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.ForeColor = System.Drawing.Color.Red;
            this.lblProductName.Location = new System.Drawing.Point(12, 24);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(53, 12);
            this.lblProductName.TabIndex = 0;
            this.lblProductName.Text = "";
            // 
            // gbOrderInfo
            // 
            this.gbOrderInfo.Controls.Add(this.chkChecked);
            this.gbOrderInfo.Controls.Add(this.txtOrderId);
            this.gbOrderInfo.Controls.Add(this.txtProductGuid);
            this.gbOrderInfo.Controls.Add(this.label1);
            this.gbOrderInfo.Controls.Add(this.txtOrderDt);
            this.gbOrderInfo.Controls.Add(this.cboWarehouse);
            this.gbOrderInfo.Controls.Add(this.lblWarehouse);
            this.gbOrderInfo.Controls.Add(this.lblOrderDt);
            this.gbOrderInfo.Location = new System.Drawing.Point(7, 2);
            this.gbOrderInfo.Name = "gbOrderInfo";
            this.gbOrderInfo.Size = new System.Drawing.Size(550, 51);
            this.gbOrderInfo.TabIndex = 43;
            this.gbOrderInfo.TabStop = false;
            // 
            // chkChecked
            // 
            this.chkChecked.AutoSize = true;
            this.chkChecked.Location = new System.Drawing.Point(353, 2);
            this.chkChecked.Name = "chkChecked";
            this.chkChecked.Size = new System.Drawing.Size(72, 16);
            this.chkChecked.TabIndex = 44;
            this.chkChecked.Text = "客户确认";
            this.chkChecked.UseVisualStyleBackColor = true;
            this.chkChecked.Visible = false;
            // 
            // txtOrderId
            // 
            this.txtOrderId.Location = new System.Drawing.Point(14, 0);
            this.txtOrderId.Name = "txtOrderId";
            this.txtOrderId.Size = new System.Drawing.Size(37, 21);
            this.txtOrderId.TabIndex = 43;
            this.txtOrderId.Visible = false;
            // 
            // txtProductGuid
            // 
            this.txtProductGuid.Location = new System.Drawing.Point(57, 20);
            this.txtProductGuid.Name = "txtProductGuid";
            this.txtProductGuid.Size = new System.Drawing.Size(139, 21);
            this.txtProductGuid.TabIndex = 1;
            this.txtProductGuid.Text = "==自动生成==";
            this.txtProductGuid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "返修号";
            // 
            // txtOrderDt
            // 
            this.txtOrderDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtOrderDt.Location = new System.Drawing.Point(264, 20);
            this.txtOrderDt.Name = "txtOrderDt";
            this.txtOrderDt.ShowUpDown = true;
            this.txtOrderDt.Size = new System.Drawing.Size(104, 21);
            this.txtOrderDt.TabIndex = 41;
            // 
            // cboWarehouse
            // 
            this.cboWarehouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWarehouse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboWarehouse.FormattingEnabled = true;
            this.cboWarehouse.Location = new System.Drawing.Point(433, 20);
            this.cboWarehouse.Name = "cboWarehouse";
            this.cboWarehouse.Size = new System.Drawing.Size(109, 20);
            this.cboWarehouse.TabIndex = 40;
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.AutoSize = true;
            this.lblWarehouse.ForeColor = System.Drawing.Color.Red;
            this.lblWarehouse.Location = new System.Drawing.Point(374, 24);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(53, 12);
            this.lblWarehouse.TabIndex = 37;
            this.lblWarehouse.Text = "所属库房";
            // 
            // lblOrderDt
            // 
            this.lblOrderDt.AutoSize = true;
            this.lblOrderDt.Location = new System.Drawing.Point(205, 24);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Size = new System.Drawing.Size(53, 12);
            this.lblOrderDt.TabIndex = 42;
            this.lblOrderDt.Text = "接春时间";
            // 
            // cboReceiveUser
            // 
            this.cboReceiveUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReceiveUser.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboReceiveUser.FormattingEnabled = true;
            this.cboReceiveUser.Location = new System.Drawing.Point(203, 520);
            this.cboReceiveUser.Name = "cboReceiveUser";
            this.cboReceiveUser.Size = new System.Drawing.Size(100, 20);
            this.cboReceiveUser.TabIndex = 39;
            // 
            // lblOrderUser
            // 
            this.lblOrderUser.AutoSize = true;
            this.lblOrderUser.ForeColor = System.Drawing.Color.Red;
            this.lblOrderUser.Location = new System.Drawing.Point(156, 524);
            this.lblOrderUser.Name = "lblOrderUser";
            this.lblOrderUser.Size = new System.Drawing.Size(41, 12);
            this.lblOrderUser.TabIndex = 38;
            this.lblOrderUser.Text = "接修员";
            // 
            // picChecked
            // 
            this.picChecked.Location = new System.Drawing.Point(445, 516);
            this.picChecked.Name = "picChecked";
            this.picChecked.Size = new System.Drawing.Size(108, 32);
            this.picChecked.TabIndex = 53;
            this.picChecked.TabStop = false;
            // 
            // AddCustomerReturnForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 600);
            this.Controls.Add(this.picChecked);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.chkKeepInfo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnUpdateAdd);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.tcCustomerReturn);
            this.Controls.Add(this.txtCreatedUser);
            this.Controls.Add(this.lblCreatedUser);
            this.Controls.Add(this.gbProduct);
            this.Controls.Add(this.gbOrderInfo);
            this.Controls.Add(this.cboReceiveUser);
            this.Controls.Add(this.lblOrderUser);
            this.Name = "AddCustomerReturnForm";
            this.Text = "";
            this.Load += new System.EventHandler(this.AddCustomerReturn_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tcCustomerReturn.ResumeLayout(false);
            this.tpDefault.ResumeLayout(false);
            this.gbCommon.ResumeLayout(false);
            this.gbCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPreOfferPrice)).EndInit();
            this.tpFee.ResumeLayout(false);
            this.gbFee.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFee)).EndInit();
            this.tpShip.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShip)).EndInit();
            this.tpRemind.ResumeLayout(false);
            this.gbCRRemind.ResumeLayout(false);
            this.gbCRRemind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddTime)).EndInit();
            this.gbProduct.ResumeLayout(false);
            this.gbProduct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).EndInit();
            this.gbOrderInfo.ResumeLayout(false);
            this.gbOrderInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChecked)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.Label lblWebNo;
        private System.Windows.Forms.Button btnEditWebType;
        private System.Windows.Forms.Button btnEditWarranty;
        private System.Windows.Forms.ComboBox cboServiceLevel;
        private System.Windows.Forms.ComboBox cboWebType;
        private System.Windows.Forms.TextBox txtCustomerWebId;
        private System.Windows.Forms.Button btnEditRepairUser;
        private System.Windows.Forms.Label lblRepairUser;
        private System.Windows.Forms.ComboBox cboRepairUser;
        private System.Windows.Forms.Button btnHDataCustomer;
        private System.Windows.Forms.ComboBox cboWarranty;
        private System.Windows.Forms.Label lblWarranty;
        private System.Windows.Forms.Label lblServiceLevel;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.DateTimePicker txtReceiveDt;
        private System.Windows.Forms.Label lblReceiveMode;
        private System.Windows.Forms.TextBox txtCustomerUser;
        private System.Windows.Forms.Label lblRecevieRemark;
        private System.Windows.Forms.Label lblIsRepair;
        private System.Windows.Forms.Label lblReceiveDt;
        private System.Windows.Forms.ComboBox cboReceiveMode;
        private System.Windows.Forms.TextBox txtRecevieRemark;
        private System.Windows.Forms.Button btnEditReceiveMode;
        private System.Windows.Forms.ComboBox cboIsRepair;
        private System.Windows.Forms.TextBox txtCustomerMobile;
        private System.Windows.Forms.Label lblCustomerTel;
        private System.Windows.Forms.Label lblCustomerAddress;
        private System.Windows.Forms.TextBox txtCustomerAddress;
        private System.Windows.Forms.Label lblCustomerUser;
        private System.Windows.Forms.TextBox txtSupplierName;
        private System.Windows.Forms.Button btnHDataSupplier;
        private System.Windows.Forms.Label lblSupplierName;
        private System.Windows.Forms.GroupBox gbLine;
        private System.Windows.Forms.Label lblOrderUser;
        private System.Windows.Forms.ComboBox cboReceiveUser;
        private System.Windows.Forms.Label lblWarehouse;
        private System.Windows.Forms.Label lblCreatedUser;
        private System.Windows.Forms.NumericUpDown txtAddTime;
        private System.Windows.Forms.TextBox txtCreatedUser;
        private System.Windows.Forms.GroupBox gbProduct;
        private System.Windows.Forms.NumericUpDown txtPreOfferPrice;
        private System.Windows.Forms.TextBox txtProductAddend;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtInvoiceNo;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.Label lblPreOfferPrice;
        private System.Windows.Forms.TextBox txtBrandName;
        private System.Windows.Forms.Button btnHDataProblems;
        private System.Windows.Forms.Button btnHDataConfig;
        private System.Windows.Forms.Button btnHDataProductAddend;
        private System.Windows.Forms.Button btnHDateSaleDt;
        private System.Windows.Forms.TextBox txtBarCode;
        private System.Windows.Forms.Label lblBarCode;
        private System.Windows.Forms.TextBox txtSaleDt;
        private System.Windows.Forms.Label lblSaleDt;
        private System.Windows.Forms.NumericUpDown txtPrice;
        private System.Windows.Forms.NumericUpDown txtQuantity;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Button btnHDataProductName;
        private System.Windows.Forms.TextBox txtProductConfig;
        private System.Windows.Forms.TextBox txtProductProblems;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtProductName;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.GroupBox gbCommon;
        private System.Windows.Forms.Label lblDJS;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DateTimePicker txtRemindDt;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cboUnit;
        private System.Windows.Forms.GroupBox gbCRRemind;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cboIsRemind;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.TextBox txtColorName;
        private System.Windows.Forms.TextBox txtModelName;
        private System.Windows.Forms.Label lblCurDt;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.GroupBox gbOrderInfo;
        private System.Windows.Forms.CheckBox chkChecked;
        private System.Windows.Forms.TextBox txtOrderId;
        private System.Windows.Forms.TextBox txtProductGuid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker txtOrderDt;
        private System.Windows.Forms.ComboBox cboWarehouse;
        private System.Windows.Forms.Label lblOrderDt;
        private System.Windows.Forms.Timer tmrRemind;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private System.Windows.Forms.PictureBox picChecked;
        private System.Windows.Forms.CheckBox chkKeepInfo;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnUpdateAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.TabControl tcCustomerReturn;
        private System.Windows.Forms.TabPage tpDefault;
        private System.Windows.Forms.TabPage tpFee;
        private System.Windows.Forms.GroupBox gbFee;
        private System.Windows.Forms.Button btnFeeAdd;
        private System.Windows.Forms.DataGridView dgvFee;
        private System.Windows.Forms.Button btnFeeDelete;
        private System.Windows.Forms.Button btnFeeModify;
        private System.Windows.Forms.TabPage tpShip;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnShipDelete;
        private System.Windows.Forms.Button btnShipAdd;
        private System.Windows.Forms.DataGridView dgvShip;
        private System.Windows.Forms.Button btnShipModify;
        private System.Windows.Forms.TabPage tpRemind;
    }
}
