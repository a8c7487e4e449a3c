/*
 * Turns a database error message that begins with one of two SQLSTATE codes into fixed user text;
 * any other message is returned unchanged.
 */
namespace ToolsFun
{
    public static class DBConver
    {
        /// <summary>
        /// 將 PostgreSQL 的錯誤訊息（開頭為 SQLSTATE）轉為使用者看得懂的說明
        /// </summary>
        public static string ToErrorMsg(string message)
        {
            if (message.StartsWith("23503"))
                return "資料關聯錯誤：參照的資料不存在或仍被其他資料使用。";
            if (message.StartsWith("23505"))
                return "資料重複：相同鍵值的資料已存在。";
            return message;
        }
    }
}
