/*
 * Serializable row of tsbPayee: payee number, name and kind, all as strings.
 */
using System;

namespace tsbPayeeT.Domain.DTOs
{
    [Serializable]
    public class tsbPayeeDTO
    {
        public string tsbPayeeNo { get; set; }
        public string tsbPayeeName { get; set; }
        public string tsbPayeeKind { get; set; }
    }
}
