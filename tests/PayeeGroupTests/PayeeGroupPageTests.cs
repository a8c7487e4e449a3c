/*
 * xUnit tests that drive the running payee-group page through PageClient and compare what it shows
 * and saves with rows read straight from PostgreSQL under the same tsbDB connection string.
 * Helpers read a first column as strings, list a group's stored members in the page's
 * "number;kind" value format, and open a group in edit mode. The tests rely on seeded groups G01,
 * G02 and G03 and on payees such as P006 to P008; some write to the database.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Npgsql;
using tsbPayeeGroupDataT.Domain.DTOs;
using tsbPayeeGroupDataT.Service;
using Xunit;

namespace PayeeGroupTests
{
    /// <summary>
    /// The jobs of the payee-group page, worked over HTTP on the started program (Save also through its service alone) and checked against PostgreSQL.
    /// </summary>
    public class PayeeGroupPageTests
    {
        private static readonly string ConnectionString = ConfigurationManager.ConnectionStrings["tsbDB"].ConnectionString;

        /// <summary>
        /// Returns column 0 of each row as text; also used for INSERT and DELETE, which simply
        /// return no rows.
        /// </summary>
        private static List<string> Query(string sql)
        {
            var rows = new List<string>();
            using (var conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                using (var reader = new NpgsqlCommand(sql, conn).ExecuteReader())
                    while (reader.Read())
                        rows.Add(reader.GetValue(0).ToString());
            }
            return rows;
        }

        private static List<string> GroupRows(string groupNo)
        {
            // Same "number;kind" shape as the list_payee and list_group_data values, ordered by
            // payee number like the page.
            return Query("SELECT tsbPayeeNo || ';' || tsbPayeeKind FROM tsbPayeeGroupData WHERE tsbPayeeGroupNo = '" + groupNo + "' ORDER BY tsbPayeeNo");
        }

        private static PageClient EditGroup(string groupNo)
        {
            // Choosing posts back with the list as event target, loading the members before Edit
            // is clicked.
            return new PageClient().Choose("list_group_name", groupNo).Click("btnEdit");
        }

        /// <summary>
        /// Outside edit mode only Edit is shown and both move buttons are disabled.
        /// </summary>
        private static void AssertNotEditing(PageClient page)
        {
            Assert.True(page.Shows("btnEdit"));
            Assert.False(page.Shows("btnSave"));
            Assert.False(page.Shows("btnCancel"));
            Assert.False(page.Enabled("btn_add"));
            Assert.False(page.Enabled("btn_remove"));
        }

        [Fact]
        public void Open_ListsGroupsAndPayees()
        {
            var page = new PageClient();
            Assert.Equal(Query("SELECT tsbPayeeGroupName FROM tsbPayeeGroupName ORDER BY tsbPayeeGroupNo"), page.Texts("list_group_name"));
            List<string> payees = Query("SELECT tsbPayeeNo || ';' || tsbPayeeKind FROM tsbPayee ORDER BY tsbPayeeNo");
            Assert.Equal(payees, page.Values("list_payee"));
            Assert.Equal(payees.Count.ToString(), page.Label("lblPayeeCount"));
            Assert.Equal("0", page.Label("lblGroupDataCount"));
            Assert.Empty(page.SelectedValues("list_group_name"));
            AssertNotEditing(page);
        }

        [Fact]
        public void ChooseGroup_ListsItsMembersByName()
        {
            // Members are expected by payee name, ordered by payee number.
            List<string> members = Query("SELECT p.tsbPayeeName FROM tsbPayeeGroupData d JOIN tsbPayee p USING (tsbPayeeNo)"
                + " WHERE d.tsbPayeeGroupNo = 'G01' ORDER BY d.tsbPayeeNo");
            Assert.NotEmpty(members);
            var page = new PageClient().Choose("list_group_name", "G01");
            Assert.Equal(members, page.Texts("list_group_data"));
            Assert.Equal(members.Count.ToString(), page.Label("lblGroupDataCount"));
            // A later unrelated postback must keep G01 selected.
            page.Click("btnSearch");
            Assert.Equal(new[] { "G01" }, page.SelectedValues("list_group_name"));
        }

        [Fact]
        public void Search_ListsPayeesWhoseNameHoldsTheText()
        {
            // Search is a substring match on the payee name.
            List<string> found = Query("SELECT tsbPayeeName FROM tsbPayee WHERE tsbPayeeName LIKE '%銀行%' ORDER BY tsbPayeeNo");
            Assert.NotEmpty(found);
            var page = new PageClient().Type("txtSearchKey", "銀行").Click("btnSearch");
            Assert.Equal(found, page.Texts("list_payee"));
            Assert.Equal(found.Count.ToString(), page.Label("lblPayeeCount"));
            // Empty text restores the full list.
            page.Type("txtSearchKey", "").Click("btnSearch");
            Assert.Equal(Query("SELECT count(*) FROM tsbPayee")[0], page.Label("lblPayeeCount"));
        }

        [Fact]
        public void Edit_WithGroupChosen_EnablesChanges()
        {
            PageClient page = EditGroup("G01");
            Assert.True(page.Enabled("btn_add"));
            Assert.True(page.Enabled("btn_remove"));
            Assert.True(page.Shows("btnSave"));
            Assert.True(page.Shows("btnCancel"));
            Assert.False(page.Shows("btnEdit"));
        }

        [Fact]
        public void Add_JoinsSelectedPayeesNotAlreadyMembers()
        {
            PageClient page = EditGroup("G01");
            string[] before = page.Values("list_group_data");
            // Needs G01 to hold a member and some payee outside it.
            string outsider = page.Values("list_payee").First(v => !before.Contains(v));
            // Selecting an existing member along with the outsider checks that Add skips members
            // and appends only new ones at the end.
            page.Select("list_payee", before[0], outsider).Click("btn_add");
            Assert.Equal(before.Concat(new[] { outsider }), page.Values("list_group_data"));
            Assert.Equal((before.Length + 1).ToString(), page.Label("lblGroupDataCount"));
        }

        [Fact]
        public void Remove_DropsSelectedMembers()
        {
            PageClient page = EditGroup("G01");
            string[] before = page.Values("list_group_data");
            page.Select("list_group_data", before[0]).Click("btn_remove");
            Assert.Equal(before.Skip(1), page.Values("list_group_data"));
            Assert.Equal((before.Length - 1).ToString(), page.Label("lblGroupDataCount"));
        }

        [Fact]
        public void Save_StoresTheListAsTheGroup()
        {
            // Two rounds on G03: the second drops P006 and adds P008, so the final rows show Save
            // replaces the group's members rather than adding to them, whatever G03 held before.
            foreach (var payees in new[] { new[] { "P006;3", "P007;3" }, new[] { "P007;3", "P008;3" } })
            {
                PageClient page = EditGroup("G03");
                // Removing every shown member first leaves exactly the chosen payees.
                page.Select("list_group_data", page.Values("list_group_data")).Click("btn_remove")
                    .Select("list_payee", payees).Click("btn_add").Click("btnSave");
                Assert.Equal("資料更新成功！", page.Alert);
                AssertNotEditing(page);
            }
            Assert.Equal(new[] { "P007;3", "P008;3" }, GroupRows("G03"));
            // A fresh page reading G03 must show the stored rows.
            Assert.Equal(new[] { "P007;3", "P008;3" }, new PageClient().Choose("list_group_name", "G03").Values("list_group_data"));
        }

        [Fact]
        public void Cancel_ReloadsStoredMembers()
        {
            PageClient page = EditGroup("G01");
            string[] stored = page.Values("list_group_data");
            // Removing all members and then cancelling must bring the stored list back.
            page.Select("list_group_data", stored).Click("btn_remove").Click("btnCancel");
            Assert.Equal(stored, page.Values("list_group_data"));
            AssertNotEditing(page);
        }

        [Fact]
        public void NothingSelected_AlertsAndChangesNothing()
        {
            var page = new PageClient().Click("btnEdit");
            Assert.Equal("請先選取群組項目", page.Alert);
            AssertNotEditing(page);
            page = EditGroup("G01");
            string[] members = page.Values("list_group_data");
            // Nothing is selected in either list, so add and remove only alert.
            page.Click("btn_add");
            Assert.Equal("未選擇項目", page.Alert);
            page.Click("btn_remove");
            Assert.Equal("未選擇項目", page.Alert);
            Assert.Equal(members, page.Values("list_group_data"));
        }

        [Fact]
        public void Save_RefusedByDatabase_KeepsStoredRows()
        {
            // ON CONFLICT keeps this setup working when T99 already exists.
            Query("INSERT INTO tsbPayee VALUES ('T99', '已刪除的受款人', '3') ON CONFLICT DO NOTHING");
            List<string> stored = GroupRows("G02");
            PageClient page = EditGroup("G02");
            // Dropping a member as well means the stored-rows check also shows the failed save
            // deleted nothing.
            page.Select("list_group_data", page.Values("list_group_data")[0]).Click("btn_remove")
                .Select("list_payee", "T99;3").Click("btn_add");
            // T99 disappears after being listed, so saving must fail with the reference error
            // checked next.
            Query("DELETE FROM tsbPayee WHERE tsbPayeeNo = 'T99'");
            page.Click("btnSave");
            // The page's error prefix followed by DBConver's text for that refusal.
            Assert.Equal("資料儲存發生錯誤！" + Environment.NewLine + "資料關聯錯誤：參照的資料不存在或仍被其他資料使用。", page.Alert);
            Assert.Equal(stored, GroupRows("G02"));

            // Direct service call: the free payee's insert runs first, then T99's fails.
            string free = Query("SELECT tsbPayeeNo || ';' || tsbPayeeKind FROM tsbPayee WHERE tsbPayeeNo NOT IN"
                + " (SELECT tsbPayeeNo FROM tsbPayeeGroupData WHERE tsbPayeeGroupNo = 'G02')")[0];
            var rows = new[] { free, "T99;3" }.Select(v => new tsbPayeeGroupDataDTO { tsbPayeeNo = v.Split(';')[0], tsbPayeeGroupNo = "G02", tsbPayeeKind = v.Split(';')[1] });
            Assert.Throws<PostgresException>(() => new tsbPayeeGroupDataService().NewData(rows.ToList()));
            // The earlier insert must not remain, showing NewData's transaction rolled it back.
            Assert.Equal(stored, GroupRows("G02"));
        }
    }
}
