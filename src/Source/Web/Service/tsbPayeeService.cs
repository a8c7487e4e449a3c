/*
 * Lists every payee ordered by number, reusing tsbPayeeDAO's static SQL and mapper without
 * creating a DAO, so no extra connection opens.
 */
using System.Collections.Generic;
using ShareTable.DAO;
using tsbPayeeT.Domain.DTOs;
using tsbPayeeT.Interface.Service;

namespace tsbPayeeT.Service
{
    public class tsbPayeeService : ItsbPayeeService
    {
        public IEnumerable<tsbPayeeDTO> SelectAllData()
        {
            using (var conn = DBHelper.Open())
                return DBHelper.Query(conn, tsbPayeeDAO.SelectSql + " ORDER BY tsbPayeeNo", tsbPayeeDAO.ToDTO);
        }
    }
}
