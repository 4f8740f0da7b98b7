using System.Collections.Generic;
using SQLite;
using UnityEngine;

// The table db: one table per Dict class, columns named as its properties.
// ChangeDb runs the SQL text of a language's db asset into a fresh in-memory SQLite db.
public class DbManager
{
    public static readonly DbManager Instance = new DbManager();

    private SQLiteConnection conn;

    // Before the loading has changed it, the db is the shipped one of the language (like a db built into the scene).
    private SQLiteConnection Conn
    {
        get
        {
            for (var e = BundleManager.LoadAssetAsync<TextAsset>("language/" + LanguageUtil.ReadLanguage() + "/db", "db", null, ChangeDb); conn == null && e.MoveNext(); )
            {
            }
            return conn;
        }
    }

    public void ChangeDb(TextAsset db)
    {
        var newConn = new SQLiteConnection(":memory:");
        if (SQLitePCL.raw.sqlite3_exec(newConn.Handle, db.text) != SQLitePCL.raw.SQLITE_OK)
        {
            string error = SQLite3.GetErrmsg(newConn.Handle);
            newConn.Dispose();
            throw SQLiteException.New(SQLite3.Result.Error, error);
        }
        if (conn != null)
            conn.Dispose();
        conn = newConn;
    }

    public T Get<T>(long id) where T : new()
    {
        return Get<T>("select * from " + typeof(T).Name + " where id = " + id);
    }

    public T Get<T>(string sql) where T : new()
    {
        List<T> list = GetList<T>(sql);
        return list.Count > 0 ? list[0] : default(T);
    }

    public List<object> GetList<T>() where T : new()
    {
        return Conn.Query(Conn.GetMapping<T>(), "select * from " + typeof(T).Name);
    }

    public List<T> GetList<T>(string sql) where T : new()
    {
        return Conn.Query<T>(sql);
    }
}
