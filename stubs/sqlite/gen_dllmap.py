#!/usr/bin/env python3
# gen_dllmap.py -- 生成 System.Data.SQLite.dll.config，即代替 SQLite.Interop.dll 的 Mono dllmap：
# 读取 `monodis System.Data.SQLite.dll`（netstandard2.0，1.0.115.5）的输出，把每个哈希入口点
# （SIxxxxxxxxxxxxxxxx）映射到 libsqlite3.so.0 或 libSQLiteInteropStub.so。
# 用法：python3 gen_dllmap.py ~/.nuget/packages/stub.system.data.sqlite.core.netstandard/1.0.115.5/lib/netstandard2.0/System.Data.SQLite.dll
import re, subprocess, sys, os

il = subprocess.run(["monodis", sys.argv[1]], capture_output=True, text=True).stdout
pat = re.compile(r'pinvokeimpl \("SQLite\.Interop\.dll" as "(\w+)"[^)]*\)\s*default .*? (\w+) \(')
STUB, LIB = "libSQLiteInteropStub.so", "libsqlite3.so.0"
RENAME = {"sqlite3_bind_uint": (LIB, "sqlite3_bind_int"), "sqlite3_bind_uint64": (LIB, "sqlite3_bind_int64"),
          "sqlite3_db_filename_bytes": (LIB, "sqlite3_db_filename"),
          "sqlite3_config_none": (STUB, "interop_config"), "sqlite3_config_int": (STUB, "interop_config"),
          "sqlite3_config_log": (STUB, "interop_config"), "sqlite3_db_config_charptr": (STUB, "interop_db_config"),
          "sqlite3_db_config_int_refint": (STUB, "interop_db_config"),
          "sqlite3_db_config_intptr_two_ints": (STUB, "interop_db_config")}
NOT_IN_LIB = {"sqlite3_key", "sqlite3_rekey", "sqlite3_win32_set_directory", "sqlite3_win32_reset_heap",
              "sqlite3_win32_compact_heap", "sqlite3_create_disposable_module", "sqlite3_dispose_module"}
seen, lines = set(), []
for h, name in pat.findall(il):
    if h in seen:
        continue
    seen.add(h)
    if name in RENAME:
        dll, target = RENAME[name]
    elif name.endswith("_interop") or name.startswith("interop_") or name in NOT_IN_LIB:
        dll, target = STUB, name
    else:
        dll, target = LIB, name
    lines.append(f'    <dllentry dll="{dll}" name="{h}" target="{target}"/>')
assert len(lines) > 150, "no entry points found: is monodis installed?"
out = os.path.join(os.path.dirname(os.path.abspath(__file__)), "System.Data.SQLite.dll.config")
with open(out, "w") as f:
    f.write("""<?xml version="1.0" encoding="utf-8"?>
<!--
  System.Data.SQLite.dll.config - 在 Mono 下代替 SQLite.Interop.dll（System.Data.SQLite 1.0.115.5，
  netstandard2.0 版）：每个哈希入口点一条 dllentry，指向 Debian 的 libsqlite3.so.0 或
  libSQLiteInteropStub.so（由 SQLiteStub.targets 从 sqlite_interop.c 编译）。
  由 gen_dllmap.py 生成；System.Data.SQLite 也从本文件读取设置（appSettings）。
-->
<configuration>
  <appSettings>
    <!-- 不要 dlopen 随包的 SQLite.Interop.dll：其 sqlite3_* 符号会与 libsqlite3 的混在一起 -->
    <add key="No_PreLoadSQLite" value="1" />
  </appSettings>
  <dllmap dll="SQLite.Interop.dll" target="libSQLiteInteropStub.so">
%s
  </dllmap>
</configuration>
""" % "\n".join(lines))
print(f"{len(lines)} entries -> {out}")
