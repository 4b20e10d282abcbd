/*
 * Provides the EF6 context over the service database file. The first connection to a missing file
 * creates the schema and base data from embedded SQL scripts, and the context owns and disposes
 * its connection. DbContextHelper keeps one lazily created context for the whole process, and
 * DBUtils returns that same instance, so every caller shares one change tracker and one
 * connection.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace ZalbeRio.Data
{
    /// <summary>
    /// 服务数据库上下文（SQL Server 由 SQLite 代替，见 README）
    /// </summary>
    [DbConfigurationType(typeof(SQLiteDbConfiguration))]
    public partial class ServiceDBEntities : DbContext
    {
        static ServiceDBEntities()
        {
            // A null initializer stops EF from creating or checking the database itself; the
            // schema comes only from the embedded scripts.
            Database.SetInitializer<ServiceDBEntities>(null);
        }

        /// <summary>
        /// Passing true hands ownership of the opened connection to the context, which disposes it
        /// together with itself.
        /// </summary>
        public ServiceDBEntities()
            : base(CreateConnection(), true)
        {
        }

        /// <summary>
        /// 打开数据库；文件不存在时按 Schema.sql 建表并载入 BaseData.sql
        /// </summary>
        private static DbConnection CreateConnection()
        {
            string file = DatabaseFile;
            // Existence is checked before opening, because attaching a SQLite file creates it,
            // after which it would look as if it already existed.
            bool isNew = !File.Exists(file);
            DbConnection conn = SQLiteConnectionFactory.OpenConnection(file);
            if (isNew)
            {
                try
                {
                    // Schema.sql runs before BaseData.sql so that the tables exist before their
                    // rows are loaded.
                    foreach (string name in new[] { "Schema.sql", "BaseData.sql" })
                    {
                        // Resources are named ZalbeRio.Data.Sql. plus the file name; a missing
                        // resource yields a null stream, which fails inside the try and so also
                        // deletes the file.
                        using (Stream stream = typeof(ServiceDBEntities).Assembly.GetManifestResourceStream("ZalbeRio.Data.Sql." + name))
                        using (DbCommand cmd = conn.CreateCommand())
                        {
                            // Each whole script is run as the text of a single command.
                            cmd.CommandText = new StreamReader(stream).ReadToEnd();
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch
                {
                    //建库未完成：删除文件，下次启动重新创建
                    conn.Dispose();
                    // Deleting the half-built file makes the next start treat the database as new
                    // and run both scripts again.
                    File.Delete(file);
                    throw;
                }
            }
            return conn;
        }

        /// <summary>
        /// 数据库文件：配置 ServiceDB 指定，不存在时由 Schema.sql 和 BaseData.sql 创建
        /// </summary>
        public static string DatabaseFile
        {
            // The ServiceDB setting is resolved relative to the application base directory; when
            // the setting is absent, ServiceDB.db is used.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ServiceDB"] ?? "ServiceDB.db"); }
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without pluralization, each entity maps to a table of its own name, for example
            // TCustomer to TCustomer rather than TCustomers.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }

        public virtual DbSet<TCRKOrder> TCRKOrder { get; set; }
        public virtual DbSet<TCRKOrderDetails> TCRKOrderDetails { get; set; }
        public virtual DbSet<TStockDetails> TStockDetails { get; set; }
        public virtual DbSet<TPaymentCheckout> TPaymentCheckout { get; set; }
        public virtual DbSet<TPaymentOrder> TPaymentOrder { get; set; }
        public virtual DbSet<TPaymentOrderProduct> TPaymentOrderProduct { get; set; }
        public virtual DbSet<TFeeOrder> TFeeOrder { get; set; }
        public virtual DbSet<TCustomer> TCustomer { get; set; }
        public virtual DbSet<TSupplier> TSupplier { get; set; }
        public virtual DbSet<TWarehouse> TWarehouse { get; set; }
        public virtual DbSet<TCustomerReturnOrder> TCustomerReturnOrder { get; set; }
        public virtual DbSet<TCustomerReturnOrderDetails> TCustomerReturnOrderDetails { get; set; }
        public virtual DbSet<TSendSupplierOrder> TSendSupplierOrder { get; set; }
        public virtual DbSet<TSendSupplierOrderDetails> TSendSupplierOrderDetails { get; set; }
        public virtual DbSet<TSupplierReturnOrder> TSupplierReturnOrder { get; set; }
        public virtual DbSet<TSupplierReturnOrderDetails> TSupplierReturnOrderDetails { get; set; }
        public virtual DbSet<TSupplierReturnExchangeProduct> TSupplierReturnExchangeProduct { get; set; }
        public virtual DbSet<TSendCustomerOrder> TSendCustomerOrder { get; set; }
        public virtual DbSet<TSendCustomerOrderDetails> TSendCustomerOrderDetails { get; set; }
        public virtual DbSet<TShippingOrder> TShippingOrder { get; set; }
        public virtual DbSet<TDictionary> TDictionary { get; set; }
    }

    /// <summary>
    /// 上下文实例
    /// </summary>
    public static class DbContextHelper
    {
        /// <summary>
        /// Nothing here resets or disposes this field, so the context and its connection live for
        /// the whole process.
        /// </summary>
        private static ServiceDBEntities _context;

        public static ServiceDBEntities InsDbContext
        {
            // The context is created on first access, so that first access opens the database and,
            // if the file is missing, builds it.
            get { return _context ?? (_context = new ServiceDBEntities()); }
        }
    }

    public static class DBUtils
    {
        public static ServiceDBEntities GetContext()
        {
            // Returns the shared context rather than a new one, so disposing the result disposes
            // it for every caller.
            return DbContextHelper.InsDbContext;
        }
    }
}
