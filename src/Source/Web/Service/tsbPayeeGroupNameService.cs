/*
 * Lists every group number and name, ordered by group number, on a connection opened and closed
 * within the call; Query reads all rows into a list before the connection is disposed.
 */
using System.Collections.Generic;
using ShareTable.DAO;
using tsbPayeeGroupNameT.Domain.DTOs;
using tsbPayeeGroupNameT.Interface.Service;

namespace tsbPayeeGroupNameT.Service
{
    public class tsbPayeeGroupNameService : ItsbPayeeGroupNameService
    {
        public IEnumerable<tsbPayeeGroupNameDTO> SelectAllData()
        {
            using (var conn = DBHelper.Open())
                return DBHelper.Query(conn, "SELECT tsbPayeeGroupNo, tsbPayeeGroupName FROM tsbPayeeGroupName ORDER BY tsbPayeeGroupNo",
                    r => new tsbPayeeGroupNameDTO { tsbPayeeGroupNo = r.GetString(0), tsbPayeeGroupName = r.GetString(1) });
        }
    }
}
