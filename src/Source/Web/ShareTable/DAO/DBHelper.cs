/*
 * Opens PostgreSQL connections and runs parameterized SQL on a connection the caller supplies,
 * either mapping each row through a callback or returning the affected row count. The caller owns
 * and disposes the connection that Open returns.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using Npgsql;
using NpgsqlTypes;

namespace ShareTable.DAO
{
    /// <summary>
    /// PostgreSQL 存取：連線字串 tsbDB，參數依序為 @p0、@p1…，null 以 DBNull 傳入
    /// </summary>
    public static class DBHelper
    {
        public static NpgsqlConnection Open()
        {
            var conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["tsbDB"].ConnectionString);
            conn.Open();
            return conn;
        }

        public static List<T> Query<T>(NpgsqlConnection conn, string sql, Func<IDataRecord, T> map, params string[] args)
        {
            // Every row is read into the list before returning, so callers may dispose the
            // connection right after.
            var list = new List<T>();
            using (NpgsqlCommand cmd = Command(conn, sql, args))
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
                while (reader.Read())
                    list.Add(map(reader));
            return list;
        }

        public static int Execute(NpgsqlConnection conn, string sql, params string[] args)
        {
            using (NpgsqlCommand cmd = Command(conn, sql, args))
                return cmd.ExecuteNonQuery();
        }

        private static NpgsqlCommand Command(NpgsqlConnection conn, string sql, string[] args)
        {
            var cmd = new NpgsqlCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, NpgsqlDbType.Varchar, (object)args[i] ?? DBNull.Value);
            return cmd;
        }
    }
}
