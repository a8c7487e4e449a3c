/*
 * Serializable row of tsbPayeeGroupName: a group number and its display name.
 */
using System;

namespace tsbPayeeGroupNameT.Domain.DTOs
{
    [Serializable]
    public class tsbPayeeGroupNameDTO
    {
        public string tsbPayeeGroupNo { get; set; }
        public string tsbPayeeGroupName { get; set; }
    }
}
