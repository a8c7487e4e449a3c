/*
 * Reads, deletes and inserts tsbPayeeGroupData rows through DBHelper, opening one connection per
 * call. Select and delete share one WHERE clause in which a null key drops that column's
 * condition. Inserting a list runs inside one transaction scope, so the rows are stored together
 * or not at all.
 */
using System.Collections.Generic;
using System.Transactions;
using ShareTable.DAO;
using tsbPayeeGroupDataT.Domain.DTOs;
using tsbPayeeGroupDataT.Interface.Service;

namespace tsbPayeeGroupDataT.Service
{
    public class tsbPayeeGroupDataService : ItsbPayeeGroupDataService
    {
        private const string KeysSql = " WHERE (@p0 IS NULL OR tsbPayeeNo = @p0) AND (@p1 IS NULL OR tsbPayeeGroupNo = @p1)"
            + " AND (@p2 IS NULL OR tsbPayeeKind = @p2)";

        public IEnumerable<tsbPayeeGroupDataDTO> SelectDataByKeys(string tsbPayeeNo, string tsbPayeeGroupNo, string tsbPayeeKind)
        {
            using (var conn = DBHelper.Open())
                return DBHelper.Query(conn, "SELECT tsbPayeeNo, tsbPayeeGroupNo, tsbPayeeKind FROM tsbPayeeGroupData" + KeysSql + " ORDER BY tsbPayeeNo",
                    r => new tsbPayeeGroupDataDTO { tsbPayeeNo = r.GetString(0), tsbPayeeGroupNo = r.GetString(1), tsbPayeeKind = r.GetString(2) },
                    tsbPayeeNo, tsbPayeeGroupNo, tsbPayeeKind);
        }

        public int DeleteDataByKeys(string tsbPayeeNo, string tsbPayeeGroupNo, string tsbPayeeKind)
        {
            using (var conn = DBHelper.Open())
                return DBHelper.Execute(conn, "DELETE FROM tsbPayeeGroupData" + KeysSql, tsbPayeeNo, tsbPayeeGroupNo, tsbPayeeKind);
        }

        public void NewData(IEnumerable<tsbPayeeGroupDataDTO> dataList)
        {
            // The connection is opened inside the scope so its work belongs to it; Complete is
            // reached only after every insert, so an exception leaves the scope uncompleted and
            // disposing it rolls the inserts back.
            using (TransactionScope scope = new TransactionScope())
            {
                using (var conn = DBHelper.Open())
                    foreach (tsbPayeeGroupDataDTO data in dataList)
                        DBHelper.Execute(conn, "INSERT INTO tsbPayeeGroupData (tsbPayeeNo, tsbPayeeGroupNo, tsbPayeeKind) VALUES (@p0, @p1, @p2)",
                            data.tsbPayeeNo, data.tsbPayeeGroupNo, data.tsbPayeeKind);
                scope.Complete();
            }
        }
    }
}
