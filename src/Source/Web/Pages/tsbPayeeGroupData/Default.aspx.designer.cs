//------------------------------------------------------------------------------
// <自動產生的>
//     這段程式碼是由工具產生的。
//     變更這個檔案可能會導致不正確的行為，而且如果已重
//     新產生程式碼，則所做的變更將會遺失。
// </自動產生的>
//------------------------------------------------------------------------------

namespace tsbPayeeGroupDataT.Web.FrmtsbPayeeGroupDataT_tsbPayeeGroupData {
    
    
    public partial class Default {
        
        /// <summary>
        /// form1 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// hdfMenuID 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdfMenuID;
        
        /// <summary>
        /// hdfListSelect 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdfListSelect;
        
        /// <summary>
        /// pnlSearch 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pnlSearch;
        
        /// <summary>
        /// lblGroupDataCount 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblGroupDataCount;
        
        /// <summary>
        /// lblPayeeCount 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblPayeeCount;
        
        /// <summary>
        /// list_group_name 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.ListBox list_group_name;
        
        /// <summary>
        /// list_group_data 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.ListBox list_group_data;
        
        /// <summary>
        /// btn_add 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.ImageButton btn_add;
        
        /// <summary>
        /// btn_remove 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.ImageButton btn_remove;
        
        /// <summary>
        /// list_payee 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.ListBox list_payee;
        
        /// <summary>
        /// txtSearchKey 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtSearchKey;
        
        /// <summary>
        /// btnSearch 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnSearch;
        
        /// <summary>
        /// btnEdit 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnEdit;
        
        /// <summary>
        /// btnSave 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnSave;
        
        /// <summary>
        /// btnCancel 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移動到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
