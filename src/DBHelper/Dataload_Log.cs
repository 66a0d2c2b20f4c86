using System;

namespace VELBEZA.CPOS.DAL.DBHelper
{
    /// <summary>
    /// One row per data load, written by DatabaseLog.
    /// </summary>
    public class Dataload_Log
    {
        public Int64 Id { get; set; }
        public Boolean IsSuccess { get; set; }
        public Int32 Row_Count { get; set; }
        public String Log_Text { get; set; }
        public DateTime Log_Date { get; set; }
    }
}
