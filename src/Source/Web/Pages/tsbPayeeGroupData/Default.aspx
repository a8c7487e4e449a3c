<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="tsbPayeeGroupDataT.Web.FrmtsbPayeeGroupDataT_tsbPayeeGroupData.Default" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>受款人群組維護</title>
</head>
<body>
    <form id="form1" runat="server">
        <input type="hidden" id="hdfMenuID" runat="server" />
        <input type="hidden" id="hdfListSelect" runat="server" value="-1" />
        <table>
            <tr>
                <th>群組名稱</th>
                <th>群組成員（<asp:Label ID="lblGroupDataCount" runat="server" Text="0" />）</th>
                <th></th>
                <th>受款人（<asp:Label ID="lblPayeeCount" runat="server" Text="0" />）</th>
            </tr>
            <tr>
                <td><asp:ListBox ID="list_group_name" runat="server" Rows="15" AutoPostBack="true" OnSelectedIndexChanged="list_group_name_SelectedIndexChanged" /></td>
                <td><asp:ListBox ID="list_group_data" runat="server" Rows="15" SelectionMode="Multiple" /></td>
                <td>
                    <asp:ImageButton ID="btn_add" runat="server" AlternateText="← 加入" OnClick="btn_add_Click" /><br />
                    <asp:ImageButton ID="btn_remove" runat="server" AlternateText="移除 →" OnClick="btn_remove_Click" />
                </td>
                <td>
                    <asp:Panel ID="pnlSearch" runat="server" DefaultButton="btnSearch">
                        <asp:TextBox ID="txtSearchKey" runat="server" />
                        <asp:Button ID="btnSearch" runat="server" Text="搜尋" OnClick="btnSearch_Click" />
                    </asp:Panel>
                    <asp:ListBox ID="list_payee" runat="server" Rows="14" SelectionMode="Multiple" />
                </td>
            </tr>
        </table>
        <asp:Button ID="btnEdit" runat="server" Text="編輯" OnClick="btnEdit_Click" />
        <asp:Button ID="btnSave" runat="server" Text="儲存" OnClick="btnSave_Click" />
        <asp:Button ID="btnCancel" runat="server" Text="取消" OnClick="btnCancel_Click" />
    </form>
</body>
</html>
