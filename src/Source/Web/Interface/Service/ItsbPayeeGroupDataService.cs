/*
 * Contract for reading, deleting and bulk-inserting group membership rows; each key passed as null
 * leaves that column unfiltered.
 */
using System.Collections.Generic;
using tsbPayeeGroupDataT.Domain.DTOs;

namespace tsbPayeeGroupDataT.Interface.Service
{
    /// <summary>
    /// 受款人群組資料；鍵值為 null 時不限該欄
    /// </summary>
    public interface ItsbPayeeGroupDataService
    {
        IEnumerable<tsbPayeeGroupDataDTO> SelectDataByKeys(string tsbPayeeNo, string tsbPayeeGroupNo, string tsbPayeeKind);
        int DeleteDataByKeys(string tsbPayeeNo, string tsbPayeeGroupNo, string tsbPayeeKind);
        void NewData(IEnumerable<tsbPayeeGroupDataDTO> dataList);
    }
}
