/*
 * Serializable row of tsbPayeeGroupData, tying one payee number and kind to a group number.
 */
using System;

namespace tsbPayeeGroupDataT.Domain.DTOs
{
    [Serializable]
    public class tsbPayeeGroupDataDTO
    {
        public string tsbPayeeGroupNo { get; set; }
        public string tsbPayeeNo { get; set; }
        public string tsbPayeeKind { get; set; }
    }
}
