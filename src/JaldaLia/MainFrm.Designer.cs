namespace ZalbeRio.JaldaLia
{
    public partial class MainFrm : ZalbeRio.BaseForm.BaseListFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)

        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.tsLoginInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsShopInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsDatabase = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsDt = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsRemindInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.spcMain = new System.Windows.Forms.SplitContainer();
            this.spcTop = new System.Windows.Forms.SplitContainer();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tbtnCustomerReturn = new System.Windows.Forms.ToolStripButton();
            this.tbtnSendSupplier = new System.Windows.Forms.ToolStripButton();
            this.tbtnSupplierReturn = new System.Windows.Forms.ToolStripButton();
            this.tbtnSendCustomer = new System.Windows.Forms.ToolStripButton();
            this.tline1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnServiceProductList = new System.Windows.Forms.ToolStripButton();
            this.tline5 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnNoSendCustomer = new System.Windows.Forms.ToolStripButton();
            this.tbtnNoSupplierReturn = new System.Windows.Forms.ToolStripButton();
            this.tline3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnStockSummary = new System.Windows.Forms.ToolStripButton();
            this.tline4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnWebOrder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnClose = new System.Windows.Forms.ToolStripButton();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.spcContainer = new System.Windows.Forms.SplitContainer();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnGridSetting = new System.Windows.Forms.Button();
            this.btnModuleAction = new System.Windows.Forms.Button();
            this.btnBarVisible = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gbHelp = new System.Windows.Forms.GroupBox();
            this.btnHelpNumber = new System.Windows.Forms.Button();
            this.btnRefreshHelp = new System.Windows.Forms.Button();
            this.picHelpLoading = new System.Windows.Forms.PictureBox();
            this.line = new System.Windows.Forms.Label();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.gbNews = new System.Windows.Forms.GroupBox();
            this.btnNewsNumber = new System.Windows.Forms.Button();
            this.btnRefreshNews = new System.Windows.Forms.Button();
            this.picNewsLoading = new System.Windows.Forms.PictureBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.txtRefreshMinutes = new System.Windows.Forms.NumericUpDown();
            this.btnRemind = new System.Windows.Forms.Button();
            this.btnMonth = new System.Windows.Forms.Button();
            this.btnWeek = new System.Windows.Forms.Button();
            this.btnToday = new System.Windows.Forms.Button();
            this.btnMoreQuery = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.cboState = new System.Windows.Forms.ComboBox();
            this.cboShop = new System.Windows.Forms.ComboBox();
            this.txtEndDt = new System.Windows.Forms.DateTimePicker();
            this.txtStartDt = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblShop = new System.Windows.Forms.Label();
            this.lblOrderDt = new System.Windows.Forms.Label();
            this.tmrDateTime = new System.Windows.Forms.Timer(this.components);
            this.tlp = new System.Windows.Forms.ToolTip(this.components);
            this.tmrSynProduct = new System.Windows.Forms.Timer(this.components);
            this.stsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcMain)).BeginInit();
            this.spcMain.Panel1.SuspendLayout();
            this.spcMain.Panel2.SuspendLayout();
            this.spcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcTop)).BeginInit();
            this.spcTop.Panel1.SuspendLayout();
            this.spcTop.Panel2.SuspendLayout();
            this.spcTop.SuspendLayout();
            this.toolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcContainer)).BeginInit();
            this.spcContainer.Panel1.SuspendLayout();
            this.spcContainer.Panel2.SuspendLayout();
            this.spcContainer.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.gbHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHelpLoading)).BeginInit();
            this.gbNews.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNewsLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefreshMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // stsMain
            // 
            this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLoginInfo,
            this.tsShopInfo,
            this.tsDatabase,
            this.tsDt,
            this.tsRemindInfo});
            this.stsMain.Location = new System.Drawing.Point(0, 720);
            this.stsMain.Name = "stsMain";
            this.stsMain.Size = new System.Drawing.Size(1087, 22);
            this.stsMain.TabIndex = 3;
            this.stsMain.Text = "";
            // 
            // tsLoginInfo
            // 
            this.tsLoginInfo.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.tsLoginInfo.Name = "tsLoginInfo";
            this.tsLoginInfo.Size = new System.Drawing.Size(44, 17);
            this.tsLoginInfo.Text = "测试";
            // 
            // tsShopInfo
            // 
            this.tsShopInfo.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.tsShopInfo.Name = "tsShopInfo";
            this.tsShopInfo.Size = new System.Drawing.Size(44, 17);
            this.tsShopInfo.Text = "门店：";
            // 
            // tsDatabase
            // 
            this.tsDatabase.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.tsDatabase.Name = "tsDatabase";
            this.tsDatabase.Size = new System.Drawing.Size(56, 17);
            this.tsDatabase.Text = "数据库：";
            // 
            // tsDt
            // 
            this.tsDt.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.tsDt.Name = "tsDt";
            this.tsDt.Size = new System.Drawing.Size(44, 17);
            this.tsDt.Text = "日期：";
            this.tsDt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsRemindInfo
            // 
            this.tsRemindInfo.Name = "tsRemindInfo";
            this.tsRemindInfo.Size = new System.Drawing.Size(32, 17);
            this.tsRemindInfo.Text = "......";
            this.tsRemindInfo.Visible = false;
            this.tsRemindInfo.Click += new System.EventHandler(this.tsRemindInfo_Click);
            // 
            // spcMain
            // 
            this.spcMain.BackColor = System.Drawing.Color.White;
            this.spcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcMain.IsSplitterFixed = true;
            this.spcMain.Location = new System.Drawing.Point(0, 0);
            this.spcMain.Name = "spcMain";
            this.spcMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcMain.Panel1
            // 
            this.spcMain.Panel1.Controls.Add(this.spcTop);
            // 
            // spcMain.Panel2
            // 
            this.spcMain.Panel2.Controls.Add(this.spcContainer);
            this.spcMain.Size = new System.Drawing.Size(1087, 720);
            this.spcMain.SplitterDistance = 58;
            this.spcMain.TabIndex = 4;
            // 
            // spcTop
            // 
            this.spcTop.BackColor = System.Drawing.Color.White;
            this.spcTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcTop.IsSplitterFixed = true;
            this.spcTop.Location = new System.Drawing.Point(0, 0);
            this.spcTop.Name = "spcTop";
            // 
            // spcTop.Panel1
            // 
            this.spcTop.Panel1.Controls.Add(this.toolBar);
            // 
            // spcTop.Panel2
            // 
            this.spcTop.Panel2.Controls.Add(this.picLogo);
            this.spcTop.Size = new System.Drawing.Size(1087, 58);
            this.spcTop.SplitterDistance = 720;
            this.spcTop.TabIndex = 0;
            this.spcTop.TabStop = false;
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnCustomerReturn,
            this.tbtnSendSupplier,
            this.tbtnSupplierReturn,
            this.tbtnSendCustomer,
            this.tline1,
            this.tbtnServiceProductList,
            this.tline5,
            this.tbtnNoSendCustomer,
            this.tbtnNoSupplierReturn,
            this.tline3,
            this.tbtnStockSummary,
            this.tline4,
            this.tbtnWebOrder,
            this.toolStripSeparator1,
            this.tbtnClose});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(720, 58);
            this.toolBar.TabIndex = 0;
            // 
            // tbtnCustomerReturn
            // 
            this.tbtnCustomerReturn.AutoSize = false;
            this.tbtnCustomerReturn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tbtnCustomerReturn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtnCustomerReturn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnCustomerReturn.Name = "tbtnCustomerReturn";
            this.tbtnCustomerReturn.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tbtnCustomerReturn.Size = new System.Drawing.Size(55, 55);
            this.tbtnCustomerReturn.Text = "客户返件";
            this.tbtnCustomerReturn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tbtnCustomerReturn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbtnCustomerReturn.Click += new System.EventHandler(this.tbtnCustomerReturn_Click);
            // 
            // tbtnSendSupplier
            // 
            this.tbtnSendSupplier.AutoSize = false;
            this.tbtnSendSupplier.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tbtnSendSupplier.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtnSendSupplier.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnSendSupplier.Name = "tbtnSendSupplier";
            this.tbtnSendSupplier.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tbtnSendSupplier.Size = new System.Drawing.Size(55, 55);
            this.tbtnSendSupplier.Text = "送厂返修";
            this.tbtnSendSupplier.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tbtnSendSupplier.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbtnSendSupplier.Click += new System.EventHandler(this.tbtnSendSupplier_Click);
            // 
            // tbtnSupplierReturn
            // 
            this.tbtnSupplierReturn.AutoSize = false;
            this.tbtnSupplierReturn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tbtnSupplierReturn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtnSupplierReturn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnSupplierReturn.Name = "tbtnSupplierReturn";
            this.tbtnSupplierReturn.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tbtnSupplierReturn.Size = new System.Drawing.Size(55, 55);
            this.tbtnSupplierReturn.Text = "工厂返件";
            this.tbtnSupplierReturn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tbtnSupplierReturn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbtnSupplierReturn.Click += new System.EventHandler(this.tbtnSupplierReturn_Click);
            // 
            // tbtnSendCustomer
            // 
            this.tbtnSendCustomer.AutoSize = false;
            this.tbtnSendCustomer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tbtnSendCustomer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtnSendCustomer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnSendCustomer.Name = "tbtnSendCustomer";
            this.tbtnSendCustomer.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tbtnSendCustomer.Size = new System.Drawing.Size(55, 55);
            this.tbtnSendCustomer.Text = "客户收件";
            this.tbtnSendCustomer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tbtnSendCustomer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbtnSendCustomer.Click += new System.EventHandler(this.tbtnSendCustomer_Click);
            // 
            // tline1
            // 
            this.tline1.Name = "tline1";
            this.tline1.Size = new System.Drawing.Size(6, 58);
            // 
            // tbtnServiceProductList
            // 
            this.tbtnServiceProductList.AutoSize = false;
            this.tbtnServiceProductList.Image = ((System.Drawing.Image)(resources.GetObject("tbtnServiceProductList.Image")));
            this.tbtnServiceProductList.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tbtnServiceProductList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtnServiceProductList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnServiceProductList.Name = "tbtnServiceProductList";
            this.tbtnServiceProductList.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tbtnServiceProductList.Size = new System.Drawing.Size(55, 55);
            this.tbtnServiceProductList.Text = "服务单列表";
            this.tbtnServiceProductList.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tbtnServiceProductList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbtnServiceProductList.Click += new System.EventHandler(this.tbtnServiceProductList_Click);
            // 
            // tline5
            // 
            this.tline5.Name = "tline5";
            this.tline5.Size = new System.Drawing.Size(6, 58);
            // 
            // tbtnNoSendCustomer
            // 
            this.tbtnNoSendCustomer.AutoSize = false;
            this.tbtnNoSendCustomer.Image = ((System.Drawing.Image)(resources.GetObject("tbtnNoSendCustomer.Image")));
            this.tbtnNoSendCustomer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tbtnNoSendCustomer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtnNoSendCustomer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnNoSendCustomer.Name = "tbtnNoSendCustomer";
            this.tbtnNoSendCustomer.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tbtnNoSendCustomer.Size = new System.Drawing.Size(55, 55);
            this.tbtnNoSendCustomer.Text = "过期未转";
            this.tbtnNoSendCustomer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tbtnNoSendCustomer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbtnNoSendCustomer.Click += new System.EventHandler(this.tbtnNoSendCustomer_Click);
            // 
            // tbtnNoSupplierReturn
            // 
            this.tbtnNoSupplierReturn.AutoSize = false;
            this.tbtnNoSupplierReturn.Image = ((System.Drawing.Image)(resources.GetObject("tbtnNoSupplierReturn.Image")));
            this.tbtnNoSupplierReturn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tbtnNoSupplierReturn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtnNoSupplierReturn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnNoSupplierReturn.Name = "tbtnNoSupplierReturn";
            this.tbtnNoSupplierReturn.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tbtnNoSupplierReturn.Size = new System.Drawing.Size(55, 55);
            this.tbtnNoSupplierReturn.Text = "未返到厂";
            this.tbtnNoSupplierReturn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tbtnNoSupplierReturn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbtnNoSupplierReturn.Click += new System.EventHandler(this.tbtnNoSupplierReturn_Click);
            // 
            // tline3
            // 
            this.tline3.Name = "tline3";
            this.tline3.Size = new System.Drawing.Size(6, 58);
            // 
            // tbtnStockSummary
            // 
            this.tbtnStockSummary.AutoSize = false;
            this.tbtnStockSummary.Image = ((System.Drawing.Image)(resources.GetObject("tbtnStockSummary.Image")));
            this.tbtnStockSummary.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tbtnStockSummary.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtnStockSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnStockSummary.Name = "tbtnStockSummary";
            this.tbtnStockSummary.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tbtnStockSummary.Size = new System.Drawing.Size(55, 55);
            this.tbtnStockSummary.Text = "在库统计";
            this.tbtnStockSummary.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tbtnStockSummary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbtnStockSummary.Click += new System.EventHandler(this.tbtnStockSummary_Click);
            // 
            // tline4
            // 
            this.tline4.Name = "tline4";
            this.tline4.Size = new System.Drawing.Size(6, 58);
            // 
            // tbtnWebOrder
            // 
            this.tbtnWebOrder.AutoSize = false;
            this.tbtnWebOrder.Image = ((System.Drawing.Image)(resources.GetObject("tbtnWebOrder.Image")));
            this.tbtnWebOrder.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tbtnWebOrder.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtnWebOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnWebOrder.Name = "tbtnWebOrder";
            this.tbtnWebOrder.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tbtnWebOrder.Size = new System.Drawing.Size(55, 55);
            this.tbtnWebOrder.Text = "在线单";
            this.tbtnWebOrder.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tbtnWebOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbtnWebOrder.Click += new System.EventHandler(this.tbtnWebOrder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 58);
            // 
            // tbtnClose
            // 
            this.tbtnClose.AutoSize = false;
            this.tbtnClose.Image = ((System.Drawing.Image)(resources.GetObject("tbtnClose.Image")));
            this.tbtnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tbtnClose.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbtnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnClose.Name = "tbtnClose";
            this.tbtnClose.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.tbtnClose.Size = new System.Drawing.Size(55, 55);
            this.tbtnClose.Text = "退出";
            this.tbtnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tbtnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbtnClose.Click += new System.EventHandler(this.tbtnClose_Click);
            // 
            // picLogo
            // 
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picLogo.Location = new System.Drawing.Point(0, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(363, 58);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // spcContainer
            // 
            this.spcContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcContainer.IsSplitterFixed = true;
            this.spcContainer.Location = new System.Drawing.Point(0, 0);
            this.spcContainer.Name = "spcContainer";
            // 
            // spcContainer.Panel1
            // 
            this.spcContainer.Panel1.Controls.Add(this.pnlLeft);
            this.spcContainer.Panel1MinSize = 0;
            // 
            // spcContainer.Panel2
            // 
            this.spcContainer.Panel2.Controls.Add(this.pnlMain);
            this.spcContainer.Size = new System.Drawing.Size(1087, 658);
            this.spcContainer.SplitterDistance = 190;
            this.spcContainer.SplitterWidth = 5;
            this.spcContainer.TabIndex = 0;
            this.spcContainer.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.spcContainer_MouseDoubleClick);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.button1);
            this.pnlLeft.Controls.Add(this.btnGridSetting);
            this.pnlLeft.Controls.Add(this.btnModuleAction);
            this.pnlLeft.Controls.Add(this.btnBarVisible);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlLeft_MouseDoubleClick);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(190, 658);
            this.pnlLeft.TabIndex = 3;
            this.tlp.SetToolTip(this.pnlLeft, "隐藏/显示界面左边的功能菜单");
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(93, 438);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnGridSetting
            // 
            this.btnGridSetting.Location = new System.Drawing.Point(93, 467);
            this.btnGridSetting.Name = "btnGridSetting";
            this.btnGridSetting.Size = new System.Drawing.Size(75, 23);
            this.btnGridSetting.TabIndex = 2;
            this.btnGridSetting.Text = "列表显示设置";
            this.btnGridSetting.UseVisualStyleBackColor = true;
            this.btnGridSetting.Visible = false;
            this.btnGridSetting.Click += new System.EventHandler(this.btnGridSetting_Click);
            // 
            // btnModuleAction
            // 
            this.btnModuleAction.Location = new System.Drawing.Point(3, 467);
            this.btnModuleAction.Name = "btnModuleAction";
            this.btnModuleAction.Size = new System.Drawing.Size(75, 23);
            this.btnModuleAction.TabIndex = 1;
            this.btnModuleAction.Text = "模块权限";
            this.btnModuleAction.UseVisualStyleBackColor = true;
            this.btnModuleAction.Visible = false;
            this.btnModuleAction.Click += new System.EventHandler(this.btnModuleAction_Click);
            // 
            // btnBarVisible
            // 
            this.btnBarVisible.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnBarVisible.Location = new System.Drawing.Point(0, 635);
            this.btnBarVisible.Name = "btnBarVisible";
            this.btnBarVisible.Size = new System.Drawing.Size(190, 23);
            this.btnBarVisible.TabIndex = 0;
            this.btnBarVisible.Text = "《ㅤㅤ";
            this.tlp.SetToolTip(this.btnBarVisible, "隐藏/显示界面左边的功能菜单");
            this.btnBarVisible.UseVisualStyleBackColor = true;
            this.btnBarVisible.Click += new System.EventHandler(this.btnBarVisible_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Controls.Add(this.gbHelp);
            this.pnlMain.Controls.Add(this.line);
            this.pnlMain.Controls.Add(this.pnlDetails);
            this.pnlMain.Controls.Add(this.gbNews);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(892, 658);
            this.pnlMain.TabIndex = 1;
            // 
            // gbHelp
            // 
            this.gbHelp.Controls.Add(this.btnHelpNumber);
            this.gbHelp.Controls.Add(this.btnRefreshHelp);
            this.gbHelp.Controls.Add(this.picHelpLoading);
            this.gbHelp.Location = new System.Drawing.Point(57, 317);
            this.gbHelp.Name = "gbHelp";
            this.gbHelp.Size = new System.Drawing.Size(380, 173);
            this.gbHelp.TabIndex = 13;
            this.gbHelp.TabStop = false;
            this.gbHelp.Text = "帮助";
            // 
            // btnHelpNumber
            // 
            this.btnHelpNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHelpNumber.FlatAppearance.BorderSize = 0;
            this.btnHelpNumber.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnHelpNumber.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnHelpNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelpNumber.Location = new System.Drawing.Point(338, 13);
            this.btnHelpNumber.Name = "btnHelpNumber";
            this.btnHelpNumber.Size = new System.Drawing.Size(16, 16);
            this.btnHelpNumber.TabIndex = 2;
            this.tlp.SetToolTip(this.btnHelpNumber, "在线单");
            this.btnHelpNumber.UseVisualStyleBackColor = true;
            this.btnHelpNumber.Click += new System.EventHandler(this.btnHelpNumber_Click);
            // 
            // btnRefreshHelp
            // 
            this.btnRefreshHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefreshHelp.FlatAppearance.BorderSize = 0;
            this.btnRefreshHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRefreshHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRefreshHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshHelp.Location = new System.Drawing.Point(358, 13);
            this.btnRefreshHelp.Name = "btnRefreshHelp";
            this.btnRefreshHelp.Size = new System.Drawing.Size(16, 16);
            this.btnRefreshHelp.TabIndex = 1;
            this.tlp.SetToolTip(this.btnRefreshHelp, "刷新");
            this.btnRefreshHelp.UseVisualStyleBackColor = true;
            this.btnRefreshHelp.Click += new System.EventHandler(this.btnRefreshHelp_Click);
            // 
            // picHelpLoading
            // 
            this.picHelpLoading.Location = new System.Drawing.Point(10, 20);
            this.picHelpLoading.Name = "picHelpLoading";
            this.picHelpLoading.Size = new System.Drawing.Size(30, 30);
            this.picHelpLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picHelpLoading.TabIndex = 0;
            this.picHelpLoading.TabStop = false;
            // 
            // line
            // 
            this.line.BackColor = System.Drawing.Color.CornflowerBlue;
            this.line.Location = new System.Drawing.Point(42, 286);
            this.line.Name = "line";
            this.line.Size = new System.Drawing.Size(820, 3);
            this.line.TabIndex = 12;
            // 
            // pnlDetails
            // 
            this.pnlDetails.Location = new System.Drawing.Point(57, 56);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(790, 207);
            this.pnlDetails.TabIndex = 11;
            // 
            // gbNews
            // 
            this.gbNews.Controls.Add(this.btnNewsNumber);
            this.gbNews.Controls.Add(this.btnRefreshNews);
            this.gbNews.Controls.Add(this.picNewsLoading);
            this.gbNews.Location = new System.Drawing.Point(467, 317);
            this.gbNews.Name = "gbNews";
            this.gbNews.Size = new System.Drawing.Size(380, 173);
            this.gbNews.TabIndex = 6;
            this.gbNews.TabStop = false;
            this.gbNews.Text = "新闻";
            // 
            // btnNewsNumber
            // 
            this.btnNewsNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewsNumber.FlatAppearance.BorderSize = 0;
            this.btnNewsNumber.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNewsNumber.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNewsNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewsNumber.Location = new System.Drawing.Point(338, 13);
            this.btnNewsNumber.Name = "btnNewsNumber";
            this.btnNewsNumber.Size = new System.Drawing.Size(16, 16);
            this.btnNewsNumber.TabIndex = 3;
            this.tlp.SetToolTip(this.btnNewsNumber, "在线单");
            this.btnNewsNumber.UseVisualStyleBackColor = true;
            this.btnNewsNumber.Click += new System.EventHandler(this.btnNewsNumber_Click);
            // 
            // btnRefreshNews
            // 
            this.btnRefreshNews.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefreshNews.FlatAppearance.BorderSize = 0;
            this.btnRefreshNews.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRefreshNews.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRefreshNews.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshNews.Location = new System.Drawing.Point(358, 13);
            this.btnRefreshNews.Name = "btnRefreshNews";
            this.btnRefreshNews.Size = new System.Drawing.Size(16, 16);
            this.btnRefreshNews.TabIndex = 1;
            this.tlp.SetToolTip(this.btnRefreshNews, "刷新");
            this.btnRefreshNews.UseVisualStyleBackColor = true;
            this.btnRefreshNews.Click += new System.EventHandler(this.btnRefreshNews_Click);
            // 
            // picNewsLoading
            // 
            this.picNewsLoading.Location = new System.Drawing.Point(10, 20);
            this.picNewsLoading.Name = "picNewsLoading";
            this.picNewsLoading.Size = new System.Drawing.Size(30, 30);
            this.picNewsLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picNewsLoading.TabIndex = 0;
            this.picNewsLoading.TabStop = false;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(0, 0);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(100, 21);
            this.txtSearch.TabIndex = 0;
            // 
            // txtRefreshMinutes
            // 
            this.txtRefreshMinutes.Location = new System.Drawing.Point(0, 0);
            this.txtRefreshMinutes.Name = "txtRefreshMinutes";
            this.txtRefreshMinutes.Size = new System.Drawing.Size(120, 21);
            this.txtRefreshMinutes.TabIndex = 0;
            // 
            // btnRemind
            // 
            this.btnRemind.Location = new System.Drawing.Point(0, 0);
            this.btnRemind.Name = "btnRemind";
            this.btnRemind.Size = new System.Drawing.Size(75, 23);
            this.btnRemind.TabIndex = 0;
            // 
            // btnMonth
            // 
            this.btnMonth.Location = new System.Drawing.Point(0, 0);
            this.btnMonth.Name = "btnMonth";
            this.btnMonth.Size = new System.Drawing.Size(75, 23);
            this.btnMonth.TabIndex = 0;
            // 
            // btnWeek
            // 
            this.btnWeek.Location = new System.Drawing.Point(0, 0);
            this.btnWeek.Name = "btnWeek";
            this.btnWeek.Size = new System.Drawing.Size(75, 23);
            this.btnWeek.TabIndex = 0;
            // 
            // btnToday
            // 
            this.btnToday.Location = new System.Drawing.Point(0, 0);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(75, 23);
            this.btnToday.TabIndex = 0;
            // 
            // btnMoreQuery
            // 
            this.btnMoreQuery.Location = new System.Drawing.Point(0, 0);
            this.btnMoreQuery.Name = "btnMoreQuery";
            this.btnMoreQuery.Size = new System.Drawing.Size(75, 23);
            this.btnMoreQuery.TabIndex = 0;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(0, 0);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 0;
            // 
            // cboState
            // 
            this.cboState.Location = new System.Drawing.Point(0, 0);
            this.cboState.Name = "cboState";
            this.cboState.Size = new System.Drawing.Size(121, 20);
            this.cboState.TabIndex = 0;
            // 
            // cboShop
            // 
            this.cboShop.Location = new System.Drawing.Point(0, 0);
            this.cboShop.Name = "cboShop";
            this.cboShop.Size = new System.Drawing.Size(121, 20);
            this.cboShop.TabIndex = 0;
            // 
            // txtEndDt
            // 
            this.txtEndDt.Location = new System.Drawing.Point(0, 0);
            this.txtEndDt.Name = "txtEndDt";
            this.txtEndDt.Size = new System.Drawing.Size(200, 21);
            this.txtEndDt.TabIndex = 0;
            // 
            // txtStartDt
            // 
            this.txtStartDt.Location = new System.Drawing.Point(0, 0);
            this.txtStartDt.Name = "txtStartDt";
            this.txtStartDt.Size = new System.Drawing.Size(200, 21);
            this.txtStartDt.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 23);
            this.label4.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            // 
            // lblShop
            // 
            this.lblShop.Location = new System.Drawing.Point(0, 0);
            this.lblShop.Name = "lblShop";
            this.lblShop.Size = new System.Drawing.Size(100, 23);
            this.lblShop.TabIndex = 0;
            // 
            // lblOrderDt
            // 
            this.lblOrderDt.Location = new System.Drawing.Point(0, 0);
            this.lblOrderDt.Name = "lblOrderDt";
            this.lblOrderDt.Size = new System.Drawing.Size(100, 23);
            this.lblOrderDt.TabIndex = 0;
            // 
            // tmrDateTime
            // 
            this.tmrDateTime.Enabled = true;
            this.tmrDateTime.Tick += new System.EventHandler(this.tmrDateTime_Tick);
            // 
            // tlp
            // 
            this.tlp.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // tmrSynProduct
            // 
            this.tmrSynProduct.Enabled = true;
            this.tmrSynProduct.Interval = 10000;
            this.tmrSynProduct.Tick += new System.EventHandler(this.tmrSynProduct_Tick);
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1087, 742);
            this.Controls.Add(this.spcMain);
            this.Controls.Add(this.stsMain);
            this.MaximizeBox = true;
            this.Name = "MainFrm";
            this.Text = "MainFrm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            this.spcMain.Panel1.ResumeLayout(false);
            this.spcMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcMain)).EndInit();
            this.spcMain.ResumeLayout(false);
            this.spcTop.Panel1.ResumeLayout(false);
            this.spcTop.Panel1.PerformLayout();
            this.spcTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcTop)).EndInit();
            this.spcTop.ResumeLayout(false);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.spcContainer.Panel1.ResumeLayout(false);
            this.spcContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcContainer)).EndInit();
            this.spcContainer.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.gbHelp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHelpLoading)).EndInit();
            this.gbNews.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNewsLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefreshMinutes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        public ZalbeRio.JaldaLia.ucCommonQuery cq;
        public System.Windows.Forms.StatusStrip stsMain;
        public System.Windows.Forms.SplitContainer spcMain;
        public System.Windows.Forms.SplitContainer spcTop;
        public System.Windows.Forms.SplitContainer spcContainer;
        public System.Windows.Forms.ToolTip tlp;
        public System.Windows.Forms.ToolStripStatusLabel tsLoginInfo;
        public System.Windows.Forms.ToolStripStatusLabel tsShopInfo;
        public System.Windows.Forms.ToolStripStatusLabel tsDatabase;
        public System.Windows.Forms.ToolStripStatusLabel tsDt;
        public System.Windows.Forms.ToolStrip toolBar;
        public System.Windows.Forms.ToolStripButton tbtnSendSupplier;
        public System.Windows.Forms.ToolStripButton tbtnServiceProductList;
        public System.Windows.Forms.ToolStripButton tbtnSupplierReturn;
        public System.Windows.Forms.ToolStripButton tbtnSendCustomer;
        public System.Windows.Forms.ToolStripSeparator tline1;
        public System.Windows.Forms.ToolStripSeparator tline5;
        public System.Windows.Forms.ToolStripButton tbtnNoSendCustomer;
        public System.Windows.Forms.ToolStripButton tbtnNoSupplierReturn;
        public System.Windows.Forms.ToolStripSeparator tline3;
        public System.Windows.Forms.ToolStripButton tbtnStockSummary;
        public System.Windows.Forms.ToolStripSeparator tline4;
        public System.Windows.Forms.ToolStripButton tbtnWebOrder;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton tbtnClose;
        public System.Windows.Forms.ToolStripButton tbtnCustomerReturn;
        public System.Windows.Forms.PictureBox picLogo;
        public System.Windows.Forms.Panel pnlLeft;
        public System.Windows.Forms.Button btnBarVisible;
        public System.Windows.Forms.Panel pnlMain;
        public System.Windows.Forms.GroupBox gbNews;
        public System.Windows.Forms.Button btnNewsNumber;
        public System.Windows.Forms.Button btnRefreshNews;
        public System.Windows.Forms.PictureBox picNewsLoading;
        public System.Windows.Forms.NumericUpDown txtRefreshMinutes;
        public System.Windows.Forms.Button btnRemind;
        public System.Windows.Forms.Button btnMonth;
        public System.Windows.Forms.Button btnWeek;
        public System.Windows.Forms.Button btnToday;
        public System.Windows.Forms.Button btnMoreQuery;
        public System.Windows.Forms.Button btnQuery;
        public System.Windows.Forms.ComboBox cboState;
        public System.Windows.Forms.ComboBox cboShop;
        public System.Windows.Forms.DateTimePicker txtEndDt;
        public System.Windows.Forms.DateTimePicker txtStartDt;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lblShop;
        public System.Windows.Forms.Label lblOrderDt;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Timer tmrDateTime;
        public System.Windows.Forms.Label line;
        public System.Windows.Forms.Panel pnlDetails;
        public System.Windows.Forms.Button btnGridSetting;
        public System.Windows.Forms.Button btnModuleAction;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.GroupBox gbHelp;
        public System.Windows.Forms.Button btnHelpNumber;
        public System.Windows.Forms.Button btnRefreshHelp;
        public System.Windows.Forms.PictureBox picHelpLoading;
        public System.Windows.Forms.TextBox txtSearch;
        public System.Windows.Forms.Timer tmrSynProduct;
        public System.Windows.Forms.ToolStripStatusLabel tsRemindInfo;
    }
}
