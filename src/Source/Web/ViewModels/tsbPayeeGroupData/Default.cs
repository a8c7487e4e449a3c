/*
 * A serializable settings model for the list page; the page size defaults to 10.
 */
using System;
using System.Web;

namespace tsbPayeeGroupDataT.Web.ViewModels.FrmtsbPayeeGroupDataT_tsbPayeeGroupData
{
    [Serializable]
    public class DefaultPageSettingViewModel
    {
        public DefaultPageSettingViewModel()
        {
            this.PageSize = 10;
        }

        public int PageSize { get; set; }
    }
}
