/*
 * Edits which payees belong to a payee group. Group names fill one list, and choosing a group
 * loads its stored members into the group list. Payees, optionally filtered by a name keyword,
 * fill a third list. While Edit mode is on, add and remove move payees between the payee and group
 * lists on the server. Save then replaces every stored member of the group with the list contents
 * inside one transaction. Each list item's value packs "payeeNo;kind". The chosen group index is
 * kept in a hidden field and reapplied before each render.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Core.BaseForm;
using Unity;
using tsbPayeeGroupDataT.Interface.Service;
using tsbPayeeGroupNameT.Interface.Service;
using tsbPayeeGroupNameT.Domain.DTOs;
using tsbPayeeT.Interface.Service;
using tsbPayeeGroupDataT.Web.ViewModels.FrmtsbPayeeGroupDataT_tsbPayeeGroupData;
using ToolsFun;
using MyLibrary;
using tsbPayeeT.Domain.DTOs;
using System.Transactions;
using System.Data;
using tsbPayeeGroupDataT.Domain.DTOs;
using ShareTable.DAO;

namespace tsbPayeeGroupDataT.Web.FrmtsbPayeeGroupDataT_tsbPayeeGroupData
{
    public partial class Default : basePage
    {
        /// <summary>
        /// Marked for property injection by the Unity container.
        /// </summary>
        [Dependency]
        public ItsbPayeeGroupNameService _tsbPayeeGroupNameService { get; set; }

        [Dependency]
        public ItsbPayeeGroupDataService _tsbPayeeGroupDataService { get; set; }

        [Dependency]
        public ItsbPayeeService _tsbPayeeService { get; set; }

        /// <summary>
        /// Backed by ViewState, so it lasts across postbacks and its value must be serializable.
        /// </summary>
        public tsbPayeeGroupNameDTO Keys
        {
            get { return ViewState["Keys"] != null ? ViewState["Keys"] as tsbPayeeGroupNameDTO : null; }
            set { ViewState["Keys"] = value; }
        }

        private bool isRefresh { get; set; }

        /// <summary>
        /// PreRender runs after the event handlers, so the group selection restored here is the one
        /// the browser sees.
        /// </summary>
        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            ReLoad(false);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Lists are filled only on the first request; on postbacks their items come back from
            // view state, which keeps unsaved changes to the group list.
            if (!IsPostBack)
            {
                BindControlsData();
                // Start read-only: add and remove are disabled, Save and Cancel are hidden, and
                // Edit is shown.
                Set_BtnStatus(false);//關閉按鈕
            }
        }

        /// <summary>
        /// 重新套用群組的選取狀態
        /// </summary>
        /// <param name="isResetIndex">是否要重新調整修改的選取狀態</param>
        public void ReLoad(bool isResetIndex = false)
        {

            // Only an index of zero or more is applied; list_group_name_SelectedIndexChanged
            // writes it.
            if (StrFun.atoi(hdfListSelect.Value) > -1)
                list_group_name.SelectedIndex = StrFun.atoi(hdfListSelect.Value);
        }

        /// <summary>
        /// 頁面資料綁定
        /// </summary>
        private void BindControlsData()
        {
            Bind_GroupName_Data();
            Bind_Payee_Data("");

        }
        #region 資料綁定
        protected void Bind_GroupName_Data()
        {
            // Clearing first keeps repeated binds from duplicating items; each item's text is the
            // group name and its value is the group number.
            list_group_name.Items.Clear();
            list_group_name.Enabled = true;
            //找群組名
            IEnumerable<tsbPayeeGroupNameDTO> dataRows = _tsbPayeeGroupNameService.SelectAllData();
            foreach (tsbPayeeGroupNameDTO dataRow in dataRows)
            {
                ListItem li = new ListItem(dataRow.tsbPayeeGroupName, dataRow.tsbPayeeGroupNo);
                list_group_name.Items.Add(li);
            }

        }
        /// <summary>
        /// 受款人 Data
        /// </summary>
        /// <param name="key">搜尋關鍵字</param>
        protected void Bind_Payee_Data(string key)
        {
            list_payee.Items.Clear();
            list_payee.Enabled = true;
            IEnumerable<tsbPayeeDTO> dataRows = _tsbPayeeService.SelectAllData();
            // Filtering happens only when the key has non-whitespace text; Contains is a
            // case-sensitive substring match.
            if (!string.IsNullOrWhiteSpace(key))
                dataRows = dataRows.Where(x => x.tsbPayeeName.Contains(key));
            foreach (tsbPayeeDTO dataRow in dataRows)
            {

                // TrimEnd drops trailing padding, so a stored kind of "1 " becomes "1".
                string temKind = dataRow.tsbPayeeKind.TrimEnd();
                string temKindName = "";
                switch (temKind)
                {
                    case "1":
                        temKindName = "受補助單位";
                        break;
                    case "2":
                        temKindName = "承轉單位";
                        break;
                    case "3":
                        temKindName = "一般廠商";
                        break;
                }
                // The value is "number;kind", for example "P001;1"; btnSave_Click splits it on ';'
                // and reads parts 0 and 1.
                ListItem li = new ListItem(dataRow.tsbPayeeName, dataRow.tsbPayeeNo + ";" + temKind);
                list_payee.Items.Add(li);
            }

            Refresh_Count();
        }
        /// <summary>
        /// 群組資料
        /// </summary>
        /// <param name="tsbPayeeGroupNo">tsbPayeeGroupNo</param>
        protected void Bind_PayeeGroup_Data(string tsbPayeeGroupNo)
        {
            list_group_data.Items.Clear();
            list_group_data.Enabled = true;
            // Only the group number is passed as a key, so the rows come back for this group.
            IEnumerable<tsbPayeeGroupDataDTO> dataList = _tsbPayeeGroupDataService.SelectDataByKeys(null, tsbPayeeGroupNo, null);
            // One DAO is opened for the whole loop and disposed after it; each member's display
            // name is looked up by payee number.
            using(tsbPayeeDAO dao = new tsbPayeeDAO())
            foreach (tsbPayeeGroupDataDTO dataItem in dataList)
            {
                string payeeName = dao.getData(dataItem.tsbPayeeNo).tsbPayeeName;
                // Same "number;kind" format as list_payee, so IS_Add can spot duplicates by
                // comparing values.
                ListItem li = new ListItem(payeeName, dataItem.tsbPayeeNo + ";" + dataItem.tsbPayeeKind.TrimEnd());
                list_group_data.Items.Add(li);
            }
              
            Refresh_Count();
        }
        #endregion


        #region 資料操作區
        protected void btn_add_Click(object sender, ImageClickEventArgs e)
        {
            // A SelectedIndex above -1 means at least one item is selected; the loop then takes
            // every selected item.
            if (list_payee.SelectedIndex > -1)
            {
                foreach (ListItem li in list_payee.Items)
                {
                    if (li.Selected)
                    {
                        // A new ListItem is built so the same object is not shared between
                        // list_payee and list_group_data.
                        ListItem copy = new ListItem();
                        copy.Text = li.Text;
                        copy.Value = li.Value;
                        // A payee whose value is already in the group list is skipped.
                        if (!IS_Add(copy.Value))
                            list_group_data.Items.Add(copy);
                    }
                }
                list_group_data.DataBind();
                Refresh_Count();
            }
            else
            {
                JavaScriptExt.Alert("未選擇項目");
            }
        }
        protected void btn_remove_Click(object sender, ImageClickEventArgs e)
        {
            if (list_group_data.SelectedIndex > -1)
            {
                // Selected items are collected first and removed afterward, because changing Items
                // while enumerating it would throw.
                var temList = new List<ListItem>();
                foreach (ListItem li in list_group_data.Items)
                {
                    if (li.Selected)
                    {
                        temList.Add(li);
                    }
                }
                foreach (ListItem li in temList)
                    list_group_data.Items.Remove(li);
                list_group_data.DataBind();
                Refresh_Count();
            }
            else
            {
                JavaScriptExt.Alert("未選擇項目");
            }
        }
        #endregion

        protected void list_group_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is saved so ReLoad can restore it at PreRender.
            hdfListSelect.Value = list_group_name.SelectedIndex.ToString();
            // Reloading from the database replaces any unsaved edits shown for the group that was
            // selected before.
            Bind_PayeeGroup_Data(list_group_name.SelectedItem.Value);
        }
        /// <summary>
        /// Returns true when list_group_data already holds an item with exactly this value; the
        /// same number with a different kind counts as a different item.
        /// </summary>
        private bool IS_Add(string tsbPayeeNo)
        {
            bool flag = false;

            foreach (ListItem li in list_group_data.Items)
            {
                if (li.Value == tsbPayeeNo)
                {
                    flag = true;
                    break;
                }

            }
            return flag;
        }

        /// <summary>
        /// True turns on edit mode: add, remove, Save and Cancel become usable and Edit is hidden;
        /// false turns it back off.
        /// </summary>
        private void Set_BtnStatus(bool flag)
        {
            btn_add.Enabled = flag;
            btn_remove.Enabled = flag;
            btnSave.Visible = flag;
            btnCancel.Visible = flag;
            btnEdit.Visible = !flag;
        }
        private void Refresh_Count()
        {
            lblGroupDataCount.Text = list_group_data.Items.Count.ToString();
            lblPayeeCount.Text = list_payee.Items.Count.ToString();

        }

        protected void btnEdit_Click(object sender, EventArgs e)
        {
            // A group must be selected, because Save and Cancel read list_group_name.SelectedItem.
            if (list_group_name.SelectedIndex > -1)
        { Set_BtnStatus(true); }
            else 
            {  JavaScriptExt.Alert("請先選取群組項目"); }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Bind_Payee_Data(txtSearchKey.Text);
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // The delete and the insert commit together only if Complete is reached; otherwise
            // disposing the scope rolls back whatever work enlisted in it.
            using (TransactionScope scope = new TransactionScope())
            {
                try
                {
                    // If no item is selected, this throws, and the catch below reports the error.
                    string tsbPayeeGroupNo = list_group_name.SelectedItem.Value;
                    //先刪掉
                   _tsbPayeeGroupDataService.DeleteDataByKeys(null, tsbPayeeGroupNo, null);
                   //加進去
                   var addList = new List<tsbPayeeGroupDataDTO>();
                   foreach (ListItem li in list_group_data.Items)
                   {
                       tsbPayeeGroupDataDTO add=new tsbPayeeGroupDataDTO();
                       add.tsbPayeeGroupNo=tsbPayeeGroupNo;
                       string tsbPayeeNo=li.Value.Split(';')[0];
                       string tsbPayeeKind=li.Value.Split(';')[1];
                       add.tsbPayeeNo=tsbPayeeNo;
                       add.tsbPayeeKind=tsbPayeeKind;

                       addList.Add(add);
                   }
                   _tsbPayeeGroupDataService.NewData(addList);
                   scope.Complete();
                   JavaScriptExt.Alert("資料更新成功！");
                }
                catch (Exception ex)
                {
                    string ErrMsg = "資料儲存發生錯誤！" + Environment.NewLine;
                    // When an inner exception exists, its message is shown instead of the outer
                    // one's.
                    if (ex.InnerException != null)
                    {
                        ex = ex.InnerException;
                        ErrMsg += DBConver.ToErrorMsg(ex.Message);
                    }
                    else
                        ErrMsg += DBConver.ToErrorMsg(ex.Message);
                    JavaScriptExt.Alert(ErrMsg);
                }
            
            }
            // Read-only mode comes back after both success and failure; after a failure the list
            // still shows the unsaved edits.
            Set_BtnStatus(false);
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Set_BtnStatus(false);
            // Reloading from the database drops any unsaved adds and removes.
            Bind_PayeeGroup_Data(list_group_name.SelectedItem.Value);
        }
    }

}
