/*
 * Shows a message as a browser alert on the page serving the current request.
 */
using System.Web;
using System.Web.UI;

namespace MyLibrary
{
    public static class JavaScriptExt
    {
        /// <summary>
        /// 在目前的頁面以 alert 顯示訊息
        /// </summary>
        public static void Alert(string message)
        {
            var page = (Page)HttpContext.Current.Handler;
            // The type and key are fixed, so only the first alert registered in a request is
            // rendered.
            page.ClientScript.RegisterStartupScript(page.GetType(), "alert", "alert(" + HttpUtility.JavaScriptStringEncode(message, true) + ");", true);
        }
    }
}
