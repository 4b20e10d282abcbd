// 此处以 SQLite 代替 SQL Server（见 stubs/sqlite 及 README“The database”）：
// System.Data.SQLite 提供程序的 EF6 代码配置，以及让 SQL Server 的“dbo.表名”可用的连接。
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.Interception;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.IO;
using System.Runtime.InteropServices;

namespace ZalbeRio.Data
{
    /// <summary>EF6 配置：使用 System.Data.SQLite 提供程序</summary>
    public class SQLiteDbConfiguration : DbConfiguration
    {
        public SQLiteDbConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite",
                (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            // 否则 LINQ 查询报 "EntityClient should be used to create a command definition"
            SetProviderFactoryResolver(new SQLiteProviderFactoryResolver());
            // The interceptor applies to every command run through this configuration, including
            // raw SQL.
            AddInterceptor(new DecimalParameterInterceptor());
        }
    }

    /// <summary>
    /// System.Data.SQLite 把 decimal 参数绑定为文本，与算术表达式比较时总是不成立（SQL Server 按数值比较）：执行前改为 double
    /// </summary>
    public class DecimalParameterInterceptor : DbCommandInterceptor
    {
        private static void Convert(DbCommand command)
        {
            foreach (DbParameter p in command.Parameters)
            {
                if (p.Value is decimal)
                {
                    // Converting to double keeps comparisons numeric. Precision beyond about 15
                    // significant digits is lost.
                    p.DbType = System.Data.DbType.Double;
                    p.Value = (double)(decimal)p.Value;
                }
            }
        }

        public override void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext) { Convert(command); }
        public override void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext) { Convert(command); }
        public override void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> interceptionContext) { Convert(command); }
    }

    /// <summary>EntityConnection 用 EntityClient，其他连接用 SQLite</summary>
    public class SQLiteProviderFactoryResolver : IDbProviderFactoryResolver
    {
        public DbProviderFactory ResolveProviderFactory(DbConnection connection)
        {
            // Entity commands must use EntityClient, and plain connections get the SQLite factory.
            return connection is EntityConnection ? (DbProviderFactory)EntityProviderFactory.Instance : SQLiteFactory.Instance;
        }
    }

    public static class SQLiteConnectionFactory
    {
        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string file, int mode);

        /// <summary>
        /// 预先按完整路径加载 libSQLiteInteropStub.so（SQLite.Interop.dll 的替代，见 stubs/sqlite）：
        /// xunit 的 shadow copy 只复制 dll 和 .config，Mono 在副本目录里找不到 .so。
        /// 之后 dllmap 按名字（soname）找到这个已加载的库。
        /// </summary>
        static SQLiteConnectionFactory()
        {
            var so = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libSQLiteInteropStub.so");
            // The library is loaded only on Unix and only when it sits next to the assembly.
            // Otherwise nothing is preloaded.
            if (Environment.OSVersion.Platform == PlatformID.Unix && File.Exists(so))
                dlopen(so, 2 /* RTLD_NOW */);
        }

        /// <summary>
        /// 打开 :memory: 并把数据库文件 ATTACH 为 dbo：“dbo.表名”和不带前缀的表名都指向同一张表。
        /// BinaryGUID=False：Guid 存为文本（小写，与 newid() 一致），原始 SQL 可直接比较。
        /// 日期按默认 ISO8601 文本存储（yyyy-MM-dd HH:mm:ss.FFFFFFF，DateTimeKind.Unspecified）。
        /// 注意：CREATE TABLE 须写 dbo.表名，否则表建在内存库里。
        /// </summary>
        public static DbConnection OpenConnection(string dbFile)
        {
            // Each call creates a new in-memory main database. Tables not created under dbo vanish
            // when the connection closes.
            var conn = new SQLiteConnection("Data Source=:memory:;BinaryGUID=False");
            conn.Open();
            try
            {
                using (var cmd = conn.CreateCommand())
                {
                    // The file path is bound as a parameter, so it needs no quoting.
                    cmd.CommandText = "ATTACH DATABASE @file AS dbo";
                    cmd.Parameters.AddWithValue("@file", dbFile);
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                // If ATTACH fails, the open connection is disposed before the exception is
                // rethrown unchanged.
                conn.Dispose();
                throw;
            }
            // The caller owns the returned open connection and must dispose it.
            return conn;
        }
    }
}
