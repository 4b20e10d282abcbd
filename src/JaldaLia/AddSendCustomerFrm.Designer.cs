using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalbeRio.JaldaLia
{
    public partial class AddSendCustomerFrm:BaseAddOrderFrm
    {
    
        #region 初始化控件

        /// <summary>
        /// 控件初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpDefault = new System.Windows.Forms.TabPage();
            this.gbDefault = new System.Windows.Forms.GroupBox();
            this.btnEditCustomerGetType = new System.Windows.Forms.Button();
            this.cboCustomerGetType = new System.Windows.Forms.ComboBox();
            this.cboWebType = new System.Windows.Forms.ComboBox();
            this.txtCustomerWebId = new System.Windows.Forms.TextBox();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.lblCustomerGetType = new System.Windows.Forms.Label();
            this.lblOrderReturnType = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.txtCustomerMobile = new System.Windows.Forms.TextBox();
            this.lblCustomerMobile = new System.Windows.Forms.Label();
            this.cboOrderReturnType = new System.Windows.Forms.ComboBox();
            this.txtCustomerAddress = new System.Windows.Forms.TextBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblCustomerAddress = new System.Windows.Forms.Label();
            this.lblCustomerUser = new System.Windows.Forms.Label();
            this.txtCustomerUser = new System.Windows.Forms.TextBox();
            this.lblSendCustomerRemark = new System.Windows.Forms.Label();
            this.tpFee = new System.Windows.Forms.TabPage();
            this.gbFee = new System.Windows.Forms.GroupBox();
            this.txtFeeMoney = new System.Windows.Forms.TextBox();
            this.lblFeeMoney = new System.Windows.Forms.Label();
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
            this.tpExchange = new System.Windows.Forms.TabPage();
            this.gbExchange = new System.Windows.Forms.GroupBox();
            this.btnExchangeDelete = new System.Windows.Forms.Button();
            this.btnExchangeAdd = new System.Windows.Forms.Button();
            this.dgvExchange = new System.Windows.Forms.DataGridView();
            this.btnUpdateAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.txtTotalMoney = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtBarCode1 = new System.Windows.Forms.TextBox();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.txtSaleDt = new System.Windows.Forms.TextBox();
            this.lblSaleDt = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.NumericUpDown();
            this.txtQuantity = new System.Windows.Forms.NumericUpDown();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.txtProductConfig = new System.Windows.Forms.TextBox();
            this.txtProductProblems = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.lblProductName = new System.Windows.Forms.Label();
            this.gbProduct = new System.Windows.Forms.GroupBox();
            this.txtInvoiceNo = new System.Windows.Forms.TextBox();
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtProductAddend = new System.Windows.Forms.TextBox();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.txtColorName = new System.Windows.Forms.TextBox();
            this.txtModelName = new System.Windows.Forms.TextBox();
            this.txtBrandName = new System.Windows.Forms.TextBox();
            this.chkKeepInfo = new System.Windows.Forms.CheckBox();
            this.gbOrderInfo = new System.Windows.Forms.GroupBox();
            this.btnHDataProduct = new System.Windows.Forms.Button();
            this.picChecked = new System.Windows.Forms.PictureBox();
            this.chkChecked = new System.Windows.Forms.CheckBox();
            this.lblProductGrid = new System.Windows.Forms.Label();
            this.txtOrderId = new System.Windows.Forms.TextBox();
            this.txtProductGuid = new System.Windows.Forms.TextBox();
            this.txtOrderDt = new System.Windows.Forms.DateTimePicker();
            this.lblOrderDt = new System.Windows.Forms.Label();
            this.txtCreatedUser = new System.Windows.Forms.TextBox();
            this.lblCreatedUser = new System.Windows.Forms.Label();
            this.lblWebNo = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpDefault.SuspendLayout();
            this.gbDefault.SuspendLayout();
            this.tpFee.SuspendLayout();
            this.gbFee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFee)).BeginInit();
            this.tpShip.SuspendLayout();
            this.gbShip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShip)).BeginInit();
            this.tpExchange.SuspendLayout();
            this.gbExchange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExchange)).BeginInit();
            this.gbProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).BeginInit();
            this.gbOrderInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picChecked)).BeginInit();
            this.SuspendLayout();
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
            this.tsInfo.Text = "操作员输入";
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpDefault);
            this.tcMain.Controls.Add(this.tpFee);
            this.tcMain.Controls.Add(this.tpShip);
            this.tcMain.Controls.Add(this.tpExchange);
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
            this.tpDefault.Text = "客户信息";
            // 
            // gbDefault
            // 
            this.gbDefault.Controls.Add(this.lblWebNo);
            this.gbDefault.Controls.Add(this.btnEditCustomerGetType);
            this.gbDefault.Controls.Add(this.cboCustomerGetType);
            this.gbDefault.Controls.Add(this.cboWebType);
            this.gbDefault.Controls.Add(this.txtCustomerWebId);
            this.gbDefault.Controls.Add(this.txtCustomerName);
            this.gbDefault.Controls.Add(this.lblCustomerGetType);
            this.gbDefault.Controls.Add(this.lblOrderReturnType);
            this.gbDefault.Controls.Add(this.lblCustomerName);
            this.gbDefault.Controls.Add(this.txtCustomerMobile);
            this.gbDefault.Controls.Add(this.lblCustomerMobile);
            this.gbDefault.Controls.Add(this.cboOrderReturnType);
            this.gbDefault.Controls.Add(this.txtCustomerAddress);
            this.gbDefault.Controls.Add(this.txtRemark);
            this.gbDefault.Controls.Add(this.lblCustomerAddress);
            this.gbDefault.Controls.Add(this.lblCustomerUser);
            this.gbDefault.Controls.Add(this.txtCustomerUser);
            this.gbDefault.Controls.Add(this.lblSendCustomerRemark);
            this.gbDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDefault.Location = new System.Drawing.Point(3, 3);
            this.gbDefault.Name = "gbDefault";
            this.gbDefault.Size = new System.Drawing.Size(536, 200);
            this.gbDefault.TabIndex = 47;
            this.gbDefault.TabStop = false;
            // 
            // btnEditCustomerGetType
            // 
            this.btnEditCustomerGetType.BackColor = System.Drawing.SystemColors.Control;
            this.btnEditCustomerGetType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEditCustomerGetType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEditCustomerGetType.Location = new System.Drawing.Point(484, 17);
            this.btnEditCustomerGetType.Name = "btnEditCustomerGetType";
            this.btnEditCustomerGetType.Size = new System.Drawing.Size(21, 21);
            this.btnEditCustomerGetType.TabIndex = 83;
            this.btnEditCustomerGetType.TabStop = false;
            this.btnEditCustomerGetType.UseVisualStyleBackColor = false;
            this.btnEditCustomerGetType.Click += new System.EventHandler(this.btnEditCustomerGetType_Click);
            // 
            // cboCustomerGetType
            // 
            this.cboCustomerGetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomerGetType.DropDownHeight = 120;
            this.cboCustomerGetType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboCustomerGetType.FormattingEnabled = true;
            this.cboCustomerGetType.Location = new System.Drawing.Point(314, 17);
            this.cboCustomerGetType.Name = "cboCustomerGetType";
            this.cboCustomerGetType.Size = new System.Drawing.Size(169, 20);
            this.cboCustomerGetType.TabIndex = 78;
            this.cboCustomerGetType.SelectedIndexChanged += new System.EventHandler(this.cboOrderReturnType_SelectedIndexChanged);
            // 
            // cboWebType
            // 
            this.cboWebType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWebType.Enabled = false;
            this.cboWebType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboWebType.FormattingEnabled = true;
            this.cboWebType.Location = new System.Drawing.Point(314, 43);
            this.cboWebType.Name = "cboWebType";
            this.cboWebType.Size = new System.Drawing.Size(86, 20);
            this.cboWebType.TabIndex = 82;
            // 
            // txtCustomerWebId
            // 
            this.txtCustomerWebId.Location = new System.Drawing.Point(399, 43);
            this.txtCustomerWebId.MaxLength = 50;
            this.txtCustomerWebId.Name = "txtCustomerWebId";
            this.txtCustomerWebId.ReadOnly = true;
            this.txtCustomerWebId.Size = new System.Drawing.Size(106, 21);
            this.txtCustomerWebId.TabIndex = 80;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(79, 43);
            this.txtCustomerName.MaxLength = 50;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.ReadOnly = true;
            this.txtCustomerName.Size = new System.Drawing.Size(169, 21);
            this.txtCustomerName.TabIndex = 2;
            // 
            // lblCustomerGetType
            // 
            this.lblCustomerGetType.AutoSize = true;
            this.lblCustomerGetType.ForeColor = System.Drawing.Color.Red;
            this.lblCustomerGetType.Location = new System.Drawing.Point(255, 21);
            this.lblCustomerGetType.Name = "lblCustomerGetType";
            this.lblCustomerGetType.Size = new System.Drawing.Size(53, 12);
            this.lblCustomerGetType.TabIndex = 79;
            this.lblCustomerGetType.Text = "客户来源";
            // 
            // lblOrderReturnType
            // 
            this.lblOrderReturnType.AutoSize = true;
            this.lblOrderReturnType.ForeColor = System.Drawing.Color.Red;
            this.lblOrderReturnType.Location = new System.Drawing.Point(20, 21);
            this.lblOrderReturnType.Name = "lblOrderReturnType";
            this.lblOrderReturnType.Size = new System.Drawing.Size(53, 12);
            this.lblOrderReturnType.TabIndex = 79;
            this.lblOrderReturnType.Text = "返修类型";
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.Location = new System.Drawing.Point(20, 47);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(53, 12);
            this.lblCustomerName.TabIndex = 17;
            this.lblCustomerName.Text = "客户姓名";
            // 
            // txtCustomerMobile
            // 
            this.txtCustomerMobile.Location = new System.Drawing.Point(79, 97);
            this.txtCustomerMobile.MaxLength = 20;
            this.txtCustomerMobile.Name = "txtCustomerMobile";
            this.txtCustomerMobile.ReadOnly = true;
            this.txtCustomerMobile.Size = new System.Drawing.Size(169, 21);
            this.txtCustomerMobile.TabIndex = 4;
            // 
            // lblCustomerMobile
            // 
            this.lblCustomerMobile.AutoSize = true;
            this.lblCustomerMobile.Location = new System.Drawing.Point(44, 101);
            this.lblCustomerMobile.Name = "lblCustomerMobile";
            this.lblCustomerMobile.Size = new System.Drawing.Size(29, 12);
            this.lblCustomerMobile.TabIndex = 18;
            this.lblCustomerMobile.Text = "电话";
            // 
            // cboOrderReturnType
            // 
            this.cboOrderReturnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderReturnType.DropDownHeight = 120;
            this.cboOrderReturnType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboOrderReturnType.FormattingEnabled = true;
            this.cboOrderReturnType.Location = new System.Drawing.Point(79, 17);
            this.cboOrderReturnType.Name = "cboOrderReturnType";
            this.cboOrderReturnType.Size = new System.Drawing.Size(169, 20);
            this.cboOrderReturnType.TabIndex = 78;
            this.cboOrderReturnType.SelectedIndexChanged += new System.EventHandler(this.cboOrderReturnType_SelectedIndexChanged);
            // 
            // txtCustomerAddress
            // 
            this.txtCustomerAddress.Location = new System.Drawing.Point(79, 124);
            this.txtCustomerAddress.MaxLength = 50;
            this.txtCustomerAddress.Multiline = true;
            this.txtCustomerAddress.Name = "txtCustomerAddress";
            this.txtCustomerAddress.ReadOnly = true;
            this.txtCustomerAddress.Size = new System.Drawing.Size(432, 24);
            this.txtCustomerAddress.TabIndex = 61;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(79, 154);
            this.txtRemark.MaxLength = 180;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemark.Size = new System.Drawing.Size(432, 40);
            this.txtRemark.TabIndex = 77;
            // 
            // lblCustomerAddress
            // 
            this.lblCustomerAddress.AutoSize = true;
            this.lblCustomerAddress.Location = new System.Drawing.Point(20, 128);
            this.lblCustomerAddress.Name = "lblCustomerAddress";
            this.lblCustomerAddress.Size = new System.Drawing.Size(53, 12);
            this.lblCustomerAddress.TabIndex = 63;
            this.lblCustomerAddress.Text = "地址信息";
            // 
            // lblCustomerUser
            // 
            this.lblCustomerUser.AutoSize = true;
            this.lblCustomerUser.Location = new System.Drawing.Point(32, 74);
            this.lblCustomerUser.Name = "lblCustomerUser";
            this.lblCustomerUser.Size = new System.Drawing.Size(41, 12);
            this.lblCustomerUser.TabIndex = 62;
            this.lblCustomerUser.Text = "联系人";
            // 
            // txtCustomerUser
            // 
            this.txtCustomerUser.Location = new System.Drawing.Point(79, 70);
            this.txtCustomerUser.MaxLength = 30;
            this.txtCustomerUser.Name = "txtCustomerUser";
            this.txtCustomerUser.ReadOnly = true;
            this.txtCustomerUser.Size = new System.Drawing.Size(169, 21);
            this.txtCustomerUser.TabIndex = 60;
            // 
            // lblSendCustomerRemark
            // 
            this.lblSendCustomerRemark.AutoSize = true;
            this.lblSendCustomerRemark.Location = new System.Drawing.Point(44, 157);
            this.lblSendCustomerRemark.Name = "lblSendCustomerRemark";
            this.lblSendCustomerRemark.Size = new System.Drawing.Size(29, 12);
            this.lblSendCustomerRemark.TabIndex = 63;
            this.lblSendCustomerRemark.Text = "备注";
            // 
            // tpFee
            // 
            this.tpFee.BackColor = System.Drawing.SystemColors.Control;
            this.tpFee.Controls.Add(this.gbFee);
            this.tpFee.Location = new System.Drawing.Point(4, 22);
            this.tpFee.Name = "tpFee";
            this.tpFee.Size = new System.Drawing.Size(542, 206);
            this.tpFee.TabIndex = 2;
            this.tpFee.Text = "服务费";
            // 
            // gbFee
            // 
            this.gbFee.Controls.Add(this.txtFeeMoney);
            this.gbFee.Controls.Add(this.lblFeeMoney);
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
            // txtFeeMoney
            // 
            this.txtFeeMoney.Location = new System.Drawing.Point(211, 177);
            this.txtFeeMoney.MaxLength = 50;
            this.txtFeeMoney.Name = "txtFeeMoney";
            this.txtFeeMoney.ReadOnly = true;
            this.txtFeeMoney.Size = new System.Drawing.Size(99, 21);
            this.txtFeeMoney.TabIndex = 117;
            // 
            // lblFeeMoney
            // 
            this.lblFeeMoney.AutoSize = true;
            this.lblFeeMoney.Location = new System.Drawing.Point(154, 181);
            this.lblFeeMoney.Name = "lblFeeMoney";
            this.lblFeeMoney.Size = new System.Drawing.Size(53, 12);
            this.lblFeeMoney.TabIndex = 118;
            this.lblFeeMoney.Text = "服务费用";
            // 
            // btnFeeDelete
            // 
            this.btnFeeDelete.Location = new System.Drawing.Point(6, 177);
            this.btnFeeDelete.Name = "btnFeeDelete";
            this.btnFeeDelete.Size = new System.Drawing.Size(64, 23);
            this.btnFeeDelete.TabIndex = 112;
            this.btnFeeDelete.Text = "删除";
            this.btnFeeDelete.UseVisualStyleBackColor = true;
            this.btnFeeDelete.Click += new System.EventHandler(this.btnFeeDelete_Click);
            // 
            // btnFeeModify
            // 
            this.btnFeeModify.Location = new System.Drawing.Point(471, 177);
            this.btnFeeModify.Name = "btnFeeModify";
            this.btnFeeModify.Size = new System.Drawing.Size(64, 23);
            this.btnFeeModify.TabIndex = 113;
            this.btnFeeModify.Text = "修改";
            this.btnFeeModify.UseVisualStyleBackColor = true;
            this.btnFeeModify.Click += new System.EventHandler(this.btnFeeModify_Click);
            // 
            // btnFeeAdd
            // 
            this.btnFeeAdd.Location = new System.Drawing.Point(394, 177);
            this.btnFeeAdd.Name = "btnFeeAdd";
            this.btnFeeAdd.Size = new System.Drawing.Size(64, 23);
            this.btnFeeAdd.TabIndex = 114;
            this.btnFeeAdd.Text = "新增";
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
            this.tpShip.Text = "物流信息";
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
            this.btnShipDelete.Text = "删除";
            this.btnShipDelete.UseVisualStyleBackColor = true;
            this.btnShipDelete.Click += new System.EventHandler(this.btnShipDelete_Click);
            // 
            // btnShipModify
            // 
            this.btnShipModify.Location = new System.Drawing.Point(471, 178);
            this.btnShipModify.Name = "btnShipModify";
            this.btnShipModify.Size = new System.Drawing.Size(64, 23);
            this.btnShipModify.TabIndex = 113;
            this.btnShipModify.Text = "修改";
            this.btnShipModify.UseVisualStyleBackColor = true;
            this.btnShipModify.Click += new System.EventHandler(this.btnShipModify_Click);
            // 
            // btnShipAdd
            // 
            this.btnShipAdd.Location = new System.Drawing.Point(394, 178);
            this.btnShipAdd.Name = "btnShipAdd";
            this.btnShipAdd.Size = new System.Drawing.Size(64, 23);
            this.btnShipAdd.TabIndex = 114;
            this.btnShipAdd.Text = "新增";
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
            // tpExchange
            // 
            this.tpExchange.Controls.Add(this.gbExchange);
            this.tpExchange.Location = new System.Drawing.Point(4, 22);
            this.tpExchange.Name = "tpExchange";
            this.tpExchange.Size = new System.Drawing.Size(542, 206);
            this.tpExchange.TabIndex = 4;
            this.tpExchange.Text = "返件地址";
            this.tpExchange.UseVisualStyleBackColor = true;
            // 
            // gbExchange
            // 
            this.gbExchange.Controls.Add(this.btnExchangeDelete);
            this.gbExchange.Controls.Add(this.btnExchangeAdd);
            this.gbExchange.Controls.Add(this.dgvExchange);
            this.gbExchange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbExchange.Location = new System.Drawing.Point(0, 0);
            this.gbExchange.Name = "gbExchange";
            this.gbExchange.Size = new System.Drawing.Size(542, 206);
            this.gbExchange.TabIndex = 3;
            this.gbExchange.TabStop = false;
            // 
            // btnExchangeDelete
            // 
            this.btnExchangeDelete.Location = new System.Drawing.Point(6, 178);
            this.btnExchangeDelete.Name = "btnExchangeDelete";
            this.btnExchangeDelete.Size = new System.Drawing.Size(64, 23);
            this.btnExchangeDelete.TabIndex = 112;
            this.btnExchangeDelete.Text = "删除";
            this.btnExchangeDelete.UseVisualStyleBackColor = true;
            this.btnExchangeDelete.Click += new System.EventHandler(this.btnExchangeDelete_Click);
            // 
            // btnExchangeAdd
            // 
            this.btnExchangeAdd.Location = new System.Drawing.Point(471, 177);
            this.btnExchangeAdd.Name = "btnExchangeAdd";
            this.btnExchangeAdd.Size = new System.Drawing.Size(64, 23);
            this.btnExchangeAdd.TabIndex = 114;
            this.btnExchangeAdd.Text = "新增";
            this.btnExchangeAdd.UseVisualStyleBackColor = true;
            this.btnExchangeAdd.Click += new System.EventHandler(this.btnExchangeAdd_Click);
            // 
            // dgvExchange
            // 
            this.dgvExchange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExchange.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvExchange.Location = new System.Drawing.Point(3, 17);
            this.dgvExchange.Name = "dgvExchange";
            this.dgvExchange.RowTemplate.Height = 23;
            this.dgvExchange.Size = new System.Drawing.Size(536, 155);
            this.dgvExchange.TabIndex = 111;
            this.dgvExchange.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvExchange_ColumnWidthChanged);
            // 
            // btnUpdateAdd
            // 
            this.btnUpdateAdd.Location = new System.Drawing.Point(314, 511);
            this.btnUpdateAdd.Name = "btnUpdateAdd";
            this.btnUpdateAdd.Size = new System.Drawing.Size(77, 23);
            this.btnUpdateAdd.TabIndex = 63;
            this.btnUpdateAdd.Text = "修改后再添加";
            this.btnUpdateAdd.UseVisualStyleBackColor = true;
            this.btnUpdateAdd.Click += new System.EventHandler(this.btnUpdateAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(480, 511);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 23);
            this.btnClose.TabIndex = 55;
            this.btnClose.Text = "关闭[ ESC]";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(53, 511);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(64, 23);
            this.btnView.TabIndex = 56;
            this.btnView.Text = "最近返修";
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
            this.btnUpdate.Text = "修改";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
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
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.SystemColors.Control;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(256, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 29;
            this.label11.Text = "合计";
            // 
            // txtBarCode1
            // 
            this.txtBarCode1.Location = new System.Drawing.Point(317, 21);
            this.txtBarCode1.MaxLength = 30;
            this.txtBarCode1.Name = "txtBarCode1";
            this.txtBarCode1.ReadOnly = true;
            this.txtBarCode1.Size = new System.Drawing.Size(90, 21);
            this.txtBarCode1.TabIndex = 5;
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Location = new System.Drawing.Point(270, 26);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(41, 12);
            this.lblBarCode.TabIndex = 33;
            this.lblBarCode.Text = "条形码";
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
            this.lblSaleDt.Text = "购机日期";
            // 
            // txtPrice
            // 
            this.txtPrice.DecimalPlaces = 2;
            this.txtPrice.Location = new System.Drawing.Point(171, 45);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(73, 21);
            this.txtPrice.TabIndex = 1;
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(71, 45);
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
            this.label6.Text = "配置";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "发生问题";
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(71, 21);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ReadOnly = true;
            this.txtProductName.Size = new System.Drawing.Size(193, 21);
            this.txtProductName.TabIndex = 0;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.ForeColor = System.Drawing.Color.Red;
            this.lblProductName.Location = new System.Drawing.Point(12, 24);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(53, 12);
            this.lblProductName.TabIndex = 0;
            this.lblProductName.Text = "产品名称";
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
            this.gbProduct.Controls.Add(this.txtTotalMoney);
            this.gbProduct.Controls.Add(this.label11);
            this.gbProduct.Controls.Add(this.txtBarCode1);
            this.gbProduct.Controls.Add(this.lblBarCode);
            this.gbProduct.Controls.Add(this.txtSaleDt);
            this.gbProduct.Controls.Add(this.lblSaleDt);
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
            this.gbProduct.Text = "产品信息";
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
            this.lblInvoiceNo.Text = "发票号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 38;
            this.label4.Text = "产品型号";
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
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new System.Drawing.Point(235, 3);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(232, 21);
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
            // chkKeepInfo
            // 
            this.chkKeepInfo.AutoSize = true;
            this.chkKeepInfo.Location = new System.Drawing.Point(164, 485);
            this.chkKeepInfo.Name = "chkKeepInfo";
            this.chkKeepInfo.Size = new System.Drawing.Size(108, 16);
            this.chkKeepInfo.TabIndex = 69;
            this.chkKeepInfo.Text = "保留原有产品信息";
            this.chkKeepInfo.UseVisualStyleBackColor = true;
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
            // btnHDataProduct
            // 
            this.btnHDataProduct.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHDataProduct.Location = new System.Drawing.Point(234, 20);
            this.btnHDataProduct.Name = "btnHDataProduct";
            this.btnHDataProduct.Size = new System.Drawing.Size(21, 21);
            this.btnHDataProduct.TabIndex = 10;
            this.btnHDataProduct.TabStop = false;
            this.btnHDataProduct.UseVisualStyleBackColor = true;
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
            this.chkChecked.Text = "审核通过";
            this.chkChecked.UseVisualStyleBackColor = true;
            this.chkChecked.Visible = false;
            // 
            // lblProductGrid
            // 
            this.lblProductGrid.AutoSize = true;
            this.lblProductGrid.Location = new System.Drawing.Point(9, 24);
            this.lblProductGrid.Name = "lblProductGrid";
            this.lblProductGrid.Size = new System.Drawing.Size(83, 12);
            this.lblProductGrid.TabIndex = 44;
            this.lblProductGrid.Text = "送修产品信息";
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
            this.txtProductGuid.Location = new System.Drawing.Point(97, 20);
            this.txtProductGuid.MaxLength = 50;
            this.txtProductGuid.Name = "txtProductGuid";
            this.txtProductGuid.ReadOnly = true;
            this.txtProductGuid.Size = new System.Drawing.Size(138, 21);
            this.txtProductGuid.TabIndex = 0;
            this.txtProductGuid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtProductGuid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProductGuid_KeyDown);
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
            this.lblOrderDt.Location = new System.Drawing.Point(282, 23);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Size = new System.Drawing.Size(29, 12);
            this.lblOrderDt.TabIndex = 42;
            this.lblOrderDt.Text = "日期";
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
            this.lblCreatedUser.Text = "受理员";
            // 
            // lblWebNo
            // 
            this.lblWebNo.AutoSize = true;
            this.lblWebNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWebNo.Location = new System.Drawing.Point(253, 47);
            this.lblWebNo.Name = "lblWebNo";
            this.lblWebNo.Size = new System.Drawing.Size(53, 12);
            this.lblWebNo.TabIndex = 81;
            this.lblWebNo.Text = "官方编号";
            // 
            // AddSendCustomerFrm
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
            this.Name = "AddSendCustomerFrm";
            this.Text = "客户送货维修记录";
            this.Load += new System.EventHandler(this.AddSendCustomerFrm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tcMain.ResumeLayout(false);
            this.tpDefault.ResumeLayout(false);
            this.gbDefault.ResumeLayout(false);
            this.gbDefault.PerformLayout();
            this.tpFee.ResumeLayout(false);
            this.gbFee.ResumeLayout(false);
            this.gbFee.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFee)).EndInit();
            this.tpShip.ResumeLayout(false);
            this.gbShip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShip)).EndInit();
            this.tpExchange.ResumeLayout(false);
            this.gbExchange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExchange)).EndInit();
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

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;

        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpDefault;
        private System.Windows.Forms.GroupBox gbDefault;
        private System.Windows.Forms.ComboBox cboWebType;
        private System.Windows.Forms.TextBox txtCustomerWebId;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.Label lblCustomerGetType;
        private System.Windows.Forms.Label lblOrderReturnType;
        private System.Windows.Forms.ComboBox cboCustomerGetType;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.TextBox txtCustomerMobile;
        private System.Windows.Forms.Label lblCustomerMobile;
        private System.Windows.Forms.ComboBox cboOrderReturnType;
        private System.Windows.Forms.TextBox txtCustomerAddress;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblCustomerAddress;
        private System.Windows.Forms.Label lblCustomerUser;
        private System.Windows.Forms.TextBox txtCustomerUser;
        private System.Windows.Forms.Label lblWebNo;
        private System.Windows.Forms.Label lblSendCustomerRemark;

        private System.Windows.Forms.TabPage tpFee;
        private System.Windows.Forms.GroupBox gbFee;
        private System.Windows.Forms.TextBox txtFeeMoney;
        private System.Windows.Forms.Label lblFeeMoney;
        private System.Windows.Forms.Button btnFeeDelete;
        private System.Windows.Forms.Button btnFeeModify;
        private System.Windows.Forms.Button btnFeeAdd;
        private System.Windows.Forms.DataGridView dgvFee;

        private System.Windows.Forms.TabPage tpShip;
        private System.Windows.Forms.GroupBox gbShip;
        private System.Windows.Forms.Button btnShipDelete;
        private System.Windows.Forms.Button btnShipModify;
        private System.Windows.Forms.Button btnShipAdd;
        private System.Windows.Forms.DataGridView dgvShip;

        private System.Windows.Forms.TabPage tpExchange;
        private System.Windows.Forms.GroupBox gbExchange;
        private System.Windows.Forms.Button btnExchangeDelete;
        private System.Windows.Forms.Button btnExchangeAdd;
        private System.Windows.Forms.DataGridView dgvExchange;

        private System.Windows.Forms.Button btnUpdateAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnUpdate;

        private System.Windows.Forms.TextBox txtTotalMoney;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtBarCode1;
        private System.Windows.Forms.Label lblBarCode;
        private System.Windows.Forms.TextBox txtSaleDt;
        private System.Windows.Forms.Label lblSaleDt;
        private System.Windows.Forms.NumericUpDown txtPrice;
        private System.Windows.Forms.NumericUpDown txtQuantity;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.TextBox txtProductConfig;
        private System.Windows.Forms.TextBox txtProductProblems;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtProductName;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.GroupBox gbProduct;

        private System.Windows.Forms.TextBox txtInvoiceNo;
        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtProductAddend;
        private System.Windows.Forms.CheckBox chkKeepInfo;

        private System.Windows.Forms.GroupBox gbOrderInfo;
        private System.Windows.Forms.Button btnHDataProduct;
        private System.Windows.Forms.PictureBox picChecked;
        private System.Windows.Forms.CheckBox chkChecked;
        private System.Windows.Forms.Label lblProductGrid;
        private System.Windows.Forms.TextBox txtOrderId;
        private System.Windows.Forms.TextBox txtProductGuid;

        private System.Windows.Forms.DateTimePicker txtOrderDt;
        private System.Windows.Forms.Label lblOrderDt;
        private System.Windows.Forms.TextBox txtCreatedUser;
        private System.Windows.Forms.Label lblCreatedUser;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.TextBox txtColorName;
        private System.Windows.Forms.TextBox txtModelName;
        private System.Windows.Forms.TextBox txtBrandName;
        private System.Windows.Forms.Button btnEditCustomerGetType;
        #endregion
    }
}
