/*
 * A serializable, empty settings model for the view page, with no settings yet.
 */
using System;
using System.Web;

namespace tsbPayeeGroupDataT.Web.ViewModels.FrmtsbPayeeGroupDataT_tsbPayeeGroupData
{
    [Serializable]
    public class ViewPageSettingViewModel
    {
        public ViewPageSettingViewModel()
        {
        }
    }
}
