/*
 * Before each page's own lifecycle starts, fills its [Dependency] properties from the
 * application's Unity container, then runs normal PreInit.
 */
using System;
using System.Web.UI;
using Unity;

namespace Core.BaseForm
{
    public class basePage : Page
    {
        /// <summary>
        /// 在 Page_Load 之前注入頁面的 [Dependency] 屬性
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            tsbPayeeGroupDataT.Web.Global.Container.BuildUp(GetType(), this);
            base.OnPreInit(e);
        }
    }
}
