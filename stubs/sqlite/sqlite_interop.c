/*
 * sqlite_interop.c -- 代替 SQLite.Interop.dll，即 System.Data.SQLite 1.0.115.5
 * （包 Stub.System.Data.SQLite.Core.NetStandard）的原生部分，该库只发布了 linux-x64 版。
 * 针对 Debian 的 libsqlite3 编译为 libSQLiteInteropStub.so（见 SQLiteStub.targets）；
 * System.Data.SQLite.dll.config（Mono dllmap）把 *_interop / interop_* 函数的哈希入口点
 * 指向这里，其余直接指向 libsqlite3.so.0。
 *
 * 每个连接上还注册 EF6 提供程序的 SQL 和本程序（SQL Server 风格）SQL 用到的函数：
 *   last_rows_affected()           = sqlite3_changes()（EF6 提供程序在 INSERT/UPDATE 后调用）
 *   CHARINDEX(needle, hay[, start]) 从 1 起的字符位置，找不到为 0，有参数为 NULL 时为 NULL；
 *                                   ASCII 字母不区分大小写（同 SQL Server 默认 *_CI_* 排序规则）；
 *                                   空 needle 在 `start` 处找到（EF 的 Contains("") 为真）
 *   Reverse(s)                      字符倒序（EndsWith 用到）
 *   getdate() / getutcdate()        本地 / UTC 时间，格式 'yyyy-MM-dd HH:mm:ss'
 *   newid()                         随机 GUID 文本，与 Guid.ToString() 一样小写
 *                                   （连接字符串用 BinaryGUID=False）
 *   strftime(fmt, 'now'[, mod])     这里 'now' 为本地时间（EF6 用它写 DateTime.Now）
 *   DiffDays/DiffHours/DiffMinutes/DiffSeconds(a, b)
 *                                   同 SQL Server DATEDIFF(unit, a, b)：从 a 到 b 跨过的
 *                                   单位边界数；a 或 b 为 NULL 或不是日期时为 NULL。
 */
#define _GNU_SOURCE
#include <sqlite3.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <time.h>

#define API __attribute__((visibility("default")))

/* ---- 辅助函数：返回字符串及其长度（字节） ---- */
static const char *len8(const void *p, int *len) { *len = p ? (int)strlen(p) : 0; return p; }
static const void *len16(const void *p, int *len)
{
    int n = 0;
    if (p) while (((const uint16_t *)p)[n]) n++;
    *len = n * 2;
    return p;
}

#define COL8(fn)  API const char *fn##_interop(sqlite3_stmt *s, int i, int *len) { return len8(fn(s, i), len); }
#define COL16(fn) API const void *fn##_interop(sqlite3_stmt *s, int i, int *len) { return len16(fn(s, i), len); }
COL8(sqlite3_bind_parameter_name)
COL8(sqlite3_column_database_name)  COL16(sqlite3_column_database_name16)
COL8(sqlite3_column_decltype)       COL16(sqlite3_column_decltype16)
COL8(sqlite3_column_name)           COL16(sqlite3_column_name16)
COL8(sqlite3_column_origin_name)    COL16(sqlite3_column_origin_name16)
COL8(sqlite3_column_table_name)     COL16(sqlite3_column_table_name16)
COL8(sqlite3_column_text)           COL16(sqlite3_column_text16)

API const char *sqlite3_errmsg_interop(sqlite3 *db, int *len) { return len8(sqlite3_errmsg(db), len); }
API const char *sqlite3_value_text_interop(sqlite3_value *v, int *len) { return len8(sqlite3_value_text(v), len); }
API const void *sqlite3_value_text16_interop(sqlite3_value *v, int *len) { return len16(sqlite3_value_text16(v), len); }

API int sqlite3_prepare_interop(sqlite3 *db, const char *sql, int n, sqlite3_stmt **stmt, const char **tail, int *ntail)
{
    int rc = sqlite3_prepare_v2(db, sql, n, stmt, tail);
    len8(*tail, ntail);
    return rc;
}

API int sqlite3_table_column_metadata_interop(sqlite3 *db, const char *zDb, const char *zTable, const char *zCol,
    const char **type, const char **coll, int *notNull, int *pk, int *autoinc, int *typeLen, int *collLen)
{
    int rc;
    *type = *coll = NULL;
    rc = sqlite3_table_column_metadata(db, zDb, zTable, zCol, type, coll, notNull, pk, autoinc);
    len8(*type, typeLen);
    len8(*coll, collLen);
    return rc;
}

/* 通过 PRAGMA index_xinfo / index_list 取索引列信息（原版读 SQLite 内部结构） */
API int sqlite3_index_column_info_interop(sqlite3 *db, const char *zDb, const char *zIndex, const char *zCol,
    int *sortOrder, int *onError, const char **coll, int *collLen)
{
    static __thread char collBuf[128];
    sqlite3_stmt *st;
    int rc = SQLITE_ERROR;
    char *sql;
    if (!zDb || !*zDb) zDb = "main";
    sql = sqlite3_mprintf("SELECT x.\"desc\", x.coll, (SELECT l.\"unique\" FROM pragma_index_list(i.tbl_name, %Q) l WHERE l.name = %Q)"
                                " FROM \"%w\".sqlite_master i, pragma_index_xinfo(%Q, %Q) x"
                                " WHERE i.type = 'index' AND i.name = %Q AND x.name = %Q COLLATE NOCASE",
                                zDb, zIndex, zDb, zIndex, zDb, zIndex, zCol);
    if (sqlite3_prepare_v2(db, sql, -1, &st, NULL) == SQLITE_OK) {
        if (sqlite3_step(st) == SQLITE_ROW) {
            const char *c = (const char *)sqlite3_column_text(st, 1);
            snprintf(collBuf, sizeof collBuf, "%s", c ? c : "BINARY");
            *sortOrder = sqlite3_column_int(st, 0);
            *onError = sqlite3_column_int(st, 2) ? 2 /* OE_Abort */ : 0 /* OE_None */;
            *coll = len8(collBuf, collLen);
            rc = SQLITE_OK;
        }
        sqlite3_finalize(st);
    }
    sqlite3_free(sql);
    return rc;
}

API int sqlite3_malloc_size_interop(void *p) { return (int)sqlite3_msize(p); }

API const char *interop_libversion(void) { return "1.0.115.5"; }
API const char *interop_sourceid(void) { return "libSQLiteInteropStub (Debian libsqlite3) " __DATE__; }
API int interop_compileoption_used(const char *opt) { (void)opt; return 0; }
API const char *interop_compileoption_get(int n) { (void)n; return NULL; }

API int sqlite3_close_interop(sqlite3 *db) { return sqlite3_close_v2(db); }
API int sqlite3_finalize_interop(sqlite3_stmt *s) { return sqlite3_finalize(s); }
API int sqlite3_reset_interop(sqlite3_stmt *s) { return sqlite3_reset(s); }
API int sqlite3_backup_finish_interop(sqlite3_backup *b) { return sqlite3_backup_finish(b); }
API int sqlite3_blob_close_interop(sqlite3_blob *b) { return sqlite3_blob_close(b); }
API int sqlite3_changes_interop(sqlite3 *db) { return sqlite3_changes(db); }

typedef void (*xfunc)(sqlite3_context *, int, sqlite3_value **);
typedef void (*xfinal)(sqlite3_context *);
API int sqlite3_create_function_interop(sqlite3 *db, const char *name, int nArg, int enc, void *user,
    xfunc func, xfunc step, xfinal final, int needCollSeq)
{
    (void)needCollSeq; /* 这里 SQLITE_UTF16 已是本机字节序；公开 API 取不到调用的排序规则 */
    return sqlite3_create_function(db, name, nArg, enc, user, func, step, final);
}

/* SQLiteFunction.GetCollationSequence / CompareUsingCollation：不支持，返回“无排序规则” */
API const char *sqlite3_context_collseq_interop(sqlite3_context *c, int *type, int *enc, int *len)
{ (void)c; *type = *enc = *len = 0; return NULL; }
API int sqlite3_context_collcompare_interop(sqlite3_context *c, const void *a, int na, const void *b, int nb)
{ (void)c; (void)a; (void)na; (void)b; (void)nb; return 2; }
/* CommandBehavior.KeyInfo 的隐藏 rowid 查找读 VDBE 内部结构：返回“无游标” */
API int sqlite3_table_cursor_interop(sqlite3_stmt *s, int iDb, int root) { (void)s; (void)iDb; (void)root; return -1; }
API int sqlite3_cursor_rowid_interop(sqlite3_stmt *s, int cur, sqlite3_int64 *rowid) { (void)s; (void)cur; *rowid = 0; return SQLITE_ERROR; }

/* Debian 的 libsqlite3 没有的：加密、仅 Windows 的调用、可释放的虚表模块 */
API int sqlite3_key(sqlite3 *db, const void *k, int n) { (void)db; (void)k; (void)n; return SQLITE_ERROR; }
API int sqlite3_rekey(sqlite3 *db, const void *k, int n) { (void)db; (void)k; (void)n; return SQLITE_ERROR; }
API int sqlite3_win32_set_directory(unsigned long t, void *v) { (void)t; (void)v; return SQLITE_ERROR; }
API int sqlite3_win32_reset_heap(void) { return SQLITE_ERROR; }
API int sqlite3_win32_compact_heap(unsigned int *largest) { if (largest) *largest = 0; return SQLITE_ERROR; }
API void *sqlite3_create_disposable_module(sqlite3 *db, const char *name, const void *module, void *data, void (*destroy)(void *))
{ (void)db; (void)name; (void)module; (void)data; (void)destroy; return NULL; }
API void sqlite3_dispose_module(void *m) { (void)m; }

/* sqlite3_config / sqlite3_db_config 是变参函数：须由 C 调用，不能直接 P/Invoke */
API int interop_config(int op, intptr_t a, intptr_t b) { return sqlite3_config(op, a, b); }
API int interop_db_config(sqlite3 *db, int op, intptr_t a, intptr_t b, intptr_t c) { return sqlite3_db_config(db, op, a, b, c); }

/* ---------------- SQL 函数 ---------------- */
static void f_last_rows_affected(sqlite3_context *c, int n, sqlite3_value **v)
{ (void)n; (void)v; sqlite3_result_int(c, sqlite3_changes(sqlite3_context_db_handle(c))); }

static int utf8_next(const unsigned char *s, int i, int n) { i++; while (i < n && (s[i] & 0xC0) == 0x80) i++; return i; }

static void f_charindex(sqlite3_context *c, int argc, sqlite3_value **v)
{
    const unsigned char *nd, *hs;
    int nn, nh, i, pos = 1, start = 1;
    if (sqlite3_value_type(v[0]) == SQLITE_NULL || sqlite3_value_type(v[1]) == SQLITE_NULL ||
        (argc > 2 && sqlite3_value_type(v[2]) == SQLITE_NULL)) { sqlite3_result_null(c); return; }
    nd = sqlite3_value_text(v[0]); nn = sqlite3_value_bytes(v[0]);
    hs = sqlite3_value_text(v[1]); nh = sqlite3_value_bytes(v[1]);
    if (argc > 2 && (start = sqlite3_value_int(v[2])) < 1) start = 1;
    for (i = 0; i < nh && pos < start; i = utf8_next(hs, i, nh)) pos++;    /* 跳到 `start` */
    if (pos < start) { sqlite3_result_int(c, 0); return; }
    for (; i + nn <= nh; i = utf8_next(hs, i, nh), pos++)
        if (sqlite3_strnicmp((const char *)hs + i, (const char *)nd, nn) == 0) { sqlite3_result_int(c, pos); return; }
    sqlite3_result_int(c, 0);
}

/* Reverse(s)：EF6 提供程序把 EndsWith(x) 写成 CHARINDEX(Reverse(x), Reverse(col)) = 1 */
static void f_reverse(sqlite3_context *c, int n, sqlite3_value **v)
{
    const unsigned char *s = sqlite3_value_text(v[0]);
    int len = sqlite3_value_bytes(v[0]), i, j;
    char *r;
    (void)n;
    if (!s) { sqlite3_result_null(c); return; }
    if (!(r = sqlite3_malloc(len + 1))) { sqlite3_result_error_nomem(c); return; }
    for (i = 0; i < len; i = j) {                     /* 每个 UTF-8 字符复制到镜像位置 */
        j = utf8_next(s, i, len);
        memcpy(r + len - j, s + i, j - i);
    }
    r[len] = 0;
    sqlite3_result_text(c, r, len, sqlite3_free);
}

static void f_getdate(sqlite3_context *c, int n, sqlite3_value **v)
{
    char buf[32];
    time_t t = time(NULL);
    struct tm tm;
    (void)n; (void)v;
    if (sqlite3_user_data(c)) gmtime_r(&t, &tm); else localtime_r(&t, &tm);
    strftime(buf, sizeof buf, "%Y-%m-%d %H:%M:%S", &tm);
    sqlite3_result_text(c, buf, -1, SQLITE_TRANSIENT);
}

static void f_newid(sqlite3_context *c, int n, sqlite3_value **v)
{
    unsigned char b[16];
    char s[37];
    (void)n; (void)v;
    sqlite3_randomness(16, b);
    b[6] = (b[6] & 0x0F) | 0x40; b[8] = (b[8] & 0x3F) | 0x80;          /* 版本 4 */
    snprintf(s, sizeof s, "%02x%02x%02x%02x-%02x%02x-%02x%02x-%02x%02x-%02x%02x%02x%02x%02x%02x",
             b[0], b[1], b[2], b[3], b[4], b[5], b[6], b[7], b[8], b[9], b[10], b[11], b[12], b[13], b[14], b[15]);
    sqlite3_result_text(c, s, 36, SQLITE_TRANSIENT);
}

/* EF6 提供程序把 DateTime.Now 写成 STRFTIME('%Y-%m-%d %H:%M:%S', 'now')，DateTime.UtcNow 写成
   STRFTIME(..., 'now', 'utc')：把 'now' 当本地时间，而 SQLite 的 'now' 是 UTC。所以这里重定义
   2 或 3 个参数的 strftime()，把 'now' 读作本地时间（同 SQL Server 的 GETDATE()）；
   实际工作以 4 个参数调用内置 strftime() 完成。 */
static void f_strftime(sqlite3_context *c, int n, sqlite3_value **v)
{
    const char *t = (const char *)sqlite3_value_text(v[1]);
    int i, now = t && sqlite3_stricmp(t, "now") == 0;
    sqlite3_stmt *st;
    const char *sql = now ? (n == 2 ? "SELECT strftime(?1, 'now', 'localtime', '+0 seconds')" : "SELECT strftime(?1, 'now', 'localtime', ?3)")
                          : (n == 2 ? "SELECT strftime(?1, ?2, '+0 seconds', '+0 seconds')" : "SELECT strftime(?1, ?2, ?3, '+0 seconds')");
    sqlite3 *db = sqlite3_context_db_handle(c);
    if (sqlite3_prepare_v2(db, sql, -1, &st, NULL) != SQLITE_OK) { sqlite3_result_error(c, sqlite3_errmsg(db), -1); return; }
    for (i = 0; i < n; i++) sqlite3_bind_value(st, i + 1, v[i]);
    if (sqlite3_step(st) == SQLITE_ROW) sqlite3_result_value(c, sqlite3_column_value(st, 0));
    else sqlite3_result_error(c, sqlite3_errmsg(db), -1);
    sqlite3_finalize(st);
}

/* 日期值（System.Data.SQLite 写的 ISO8601 文本，或儒略日数）换算为整秒 */
static int to_seconds(sqlite3_value *v, sqlite3_int64 *out)
{
    int y, mo, d, h = 0, mi = 0, k;
    double s = 0;
    sqlite3_int64 days;
    if (sqlite3_value_type(v) == SQLITE_NULL) return 0;
    if (sqlite3_value_type(v) == SQLITE_INTEGER || sqlite3_value_type(v) == SQLITE_FLOAT) {
        double jd = sqlite3_value_double(v);
        *out = (sqlite3_int64)((jd - 2440587.5) * 86400.0 + (jd < 2440587.5 ? -0.5 : 0.5));
        return 1;
    }
    const char *t = (const char *)sqlite3_value_text(v);
    if (!t || sscanf(t, "%d-%d-%d%n", &y, &mo, &d, &k) != 3) return 0;
    if (t[k] == ' ' || t[k] == 'T') sscanf(t + k + 1, "%d:%d:%lf", &h, &mi, &s);
    y -= mo <= 2;                                              /* 公历日期转天数（H. Hinnant） */
    {
        sqlite3_int64 era = (y >= 0 ? y : y - 399) / 400, yoe = y - era * 400;
        sqlite3_int64 doy = (153 * (mo + (mo > 2 ? -3 : 9)) + 2) / 5 + d - 1;
        days = era * 146097 + yoe * 365 + yoe / 4 - yoe / 100 + doy - 719468;
    }
    *out = days * 86400 + h * 3600 + mi * 60 + (sqlite3_int64)s;
    return 1;
}

static sqlite3_int64 floordiv(sqlite3_int64 a, sqlite3_int64 b) { return a / b - ((a % b) < 0); }

static void f_diff(sqlite3_context *c, int n, sqlite3_value **v)
{
    sqlite3_int64 a, b, unit = (sqlite3_int64)(intptr_t)sqlite3_user_data(c);
    (void)n;
    if (!to_seconds(v[0], &a) || !to_seconds(v[1], &b)) { sqlite3_result_null(c); return; }
    sqlite3_result_int64(c, floordiv(b, unit) - floordiv(a, unit));
}

static void register_functions(sqlite3 *db)
{
    const int det = SQLITE_UTF8 | SQLITE_DETERMINISTIC;
    sqlite3_create_function(db, "last_rows_affected", 0, SQLITE_UTF8, 0, f_last_rows_affected, 0, 0);
    sqlite3_create_function(db, "CHARINDEX", 2, det, 0, f_charindex, 0, 0);
    sqlite3_create_function(db, "CHARINDEX", 3, det, 0, f_charindex, 0, 0);
    sqlite3_create_function(db, "Reverse", 1, det, 0, f_reverse, 0, 0);
    sqlite3_create_function(db, "getdate", 0, SQLITE_UTF8, 0, f_getdate, 0, 0);
    sqlite3_create_function(db, "getutcdate", 0, SQLITE_UTF8, (void *)1, f_getdate, 0, 0);
    sqlite3_create_function(db, "newid", 0, SQLITE_UTF8, 0, f_newid, 0, 0);
    sqlite3_create_function(db, "strftime", 2, SQLITE_UTF8, 0, f_strftime, 0, 0);
    sqlite3_create_function(db, "strftime", 3, SQLITE_UTF8, 0, f_strftime, 0, 0);
    sqlite3_create_function(db, "DiffDays", 2, det, (void *)86400, f_diff, 0, 0);
    sqlite3_create_function(db, "DiffHours", 2, det, (void *)3600, f_diff, 0, 0);
    sqlite3_create_function(db, "DiffMinutes", 2, det, (void *)60, f_diff, 0, 0);
    sqlite3_create_function(db, "DiffSeconds", 2, det, (void *)1, f_diff, 0, 0);
}

API int sqlite3_open_interop(const char *file, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
    int rc = sqlite3_open_v2(file, db, flags, vfs);
    (void)extFuncs;
    if (rc == SQLITE_OK) register_functions(*db);
    return rc;
}

API int sqlite3_open16_interop(const char *file, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
    int rc = sqlite3_open_interop(file, vfs, flags, extFuncs, db);
    if (rc == SQLITE_OK) sqlite3_exec(*db, "PRAGMA encoding = 'UTF-16'", 0, 0, 0); /* 只对新文件生效 */
    return rc;
}
