/*
 * Contract for listing every payee row.
 */
using System.Collections.Generic;
using tsbPayeeT.Domain.DTOs;

namespace tsbPayeeT.Interface.Service
{
    public interface ItsbPayeeService
    {
        IEnumerable<tsbPayeeDTO> SelectAllData();
    }
}
