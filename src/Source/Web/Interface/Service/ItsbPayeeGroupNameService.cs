/*
 * Contract for listing every payee group with its name.
 */
using System.Collections.Generic;
using tsbPayeeGroupNameT.Domain.DTOs;

namespace tsbPayeeGroupNameT.Interface.Service
{
    public interface ItsbPayeeGroupNameService
    {
        IEnumerable<tsbPayeeGroupNameDTO> SelectAllData();
    }
}
