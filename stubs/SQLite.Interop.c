/* Stand-in for SQLite.Interop, which System.Data.SQLite holds for no Arm machine: the site's entry points, over libsqlite3. */
#include <sqlite3.h>
#include <string.h>

static const char *sized(const char *s, int *len)
{
    *len = s ? strlen(s) : 0;
    return s;
}

static void last_rows_affected(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    sqlite3_result_int(ctx, sqlite3_changes(sqlite3_context_db_handle(ctx)));
}

int sqlite3_open_interop(const char *file, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
    int rc = sqlite3_open_v2(file, db, flags, vfs);
    if (rc == SQLITE_OK && extFuncs)
        rc = sqlite3_create_function(*db, "last_rows_affected", 0, SQLITE_UTF8, 0, last_rows_affected, 0, 0);
    return rc;
}

int sqlite3_prepare_interop(sqlite3 *db, const char *sql, int bytes, sqlite3_stmt **stmt, const char **tail, int *tailLen)
{
    int rc = sqlite3_prepare_v2(db, sql, bytes, stmt, tail);
    sized(*tail, tailLen);
    return rc;
}

int sqlite3_close_interop(sqlite3 *db) { return sqlite3_close_v2(db); }
int sqlite3_changes_interop(sqlite3 *db) { return sqlite3_changes(db); }
int sqlite3_finalize_interop(sqlite3_stmt *stmt) { return sqlite3_finalize(stmt); }
int sqlite3_reset_interop(sqlite3_stmt *stmt) { return sqlite3_reset(stmt); }
const char *sqlite3_errmsg_interop(sqlite3 *db, int *len) { return sized(sqlite3_errmsg(db), len); }
const char *sqlite3_bind_parameter_name_interop(sqlite3_stmt *stmt, int i, int *len) { return sized(sqlite3_bind_parameter_name(stmt, i), len); }
const char *sqlite3_column_name_interop(sqlite3_stmt *stmt, int i, int *len) { return sized(sqlite3_column_name(stmt, i), len); }
const char *sqlite3_column_decltype_interop(sqlite3_stmt *stmt, int i, int *len) { return sized(sqlite3_column_decltype(stmt, i), len); }

const char *sqlite3_column_text_interop(sqlite3_stmt *stmt, int i, int *len)
{
    const char *text = (const char *)sqlite3_column_text(stmt, i);
    *len = sqlite3_column_bytes(stmt, i);
    return text;
}
