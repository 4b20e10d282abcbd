using System.IO;
using Xunit;
using ZalbeRio.Data;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalbeRio.Tests
{
    /// <summary>
    /// 测试数据库：首次使用前删除，由程序按 Schema.sql/BaseData.sql 重新创建
    /// </summary>
    public static class TestDb
    {
        static TestDb()
        {
            File.Delete(ServiceDBEntities.DatabaseFile);
        }

        public static ServiceDBEntities Context
        {
            get { return DbContextHelper.InsDbContext; }
        }
    }
}
