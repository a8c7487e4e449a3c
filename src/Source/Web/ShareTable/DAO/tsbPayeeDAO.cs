/*
 * Looks up one payee by number on a connection opened when the instance is constructed and closed
 * by Dispose; tsbPayeeService reuses its SQL and mapper statically.
 */
using System;
using System.Data;
using System.Linq;
using Npgsql;
using tsbPayeeT.Domain.DTOs;

namespace ShareTable.DAO
{
    /// <summary>
    /// 受款人查詢；同一個 DAO 的查詢共用一條連線
    /// </summary>
    public class tsbPayeeDAO : IDisposable
    {
        public const string SelectSql = "SELECT tsbPayeeNo, tsbPayeeName, tsbPayeeKind FROM tsbPayee";

        private readonly NpgsqlConnection conn = DBHelper.Open();

        public static tsbPayeeDTO ToDTO(IDataRecord r)
        {
            // Indexes follow SelectSql's column order.
            return new tsbPayeeDTO { tsbPayeeNo = r.GetString(0), tsbPayeeName = r.GetString(1), tsbPayeeKind = r.GetString(2) };
        }

        public tsbPayeeDTO getData(string tsbPayeeNo)
        {
            // No row, including for a null number, gives null.
            return DBHelper.Query(conn, SelectSql + " WHERE tsbPayeeNo = @p0", ToDTO, tsbPayeeNo).FirstOrDefault();
        }

        public void Dispose()
        {
            conn.Dispose();
        }
    }
}
