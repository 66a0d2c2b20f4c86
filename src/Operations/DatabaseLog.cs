/*
 * Writes one row to the Dataload_Log table for each call. The row holds the message, the success
 * flag, the row count and the local time. Each call uses its own database context and saves
 * straight away.
 */
using VELBEZA.CPOS.DAL.DBHelper;
using System;

namespace Cpos.XmlCore.Operations
{
    public class DatabaseLog
    {
        public static void LoadLog(string message, bool isSuccess, int count)
        {
            using (var dbContext = new CPOSEntities())
            {
                dbContext.Dataload_Log.Add(new Dataload_Log()
                {
                    IsSuccess = isSuccess,
                    Row_Count = count,
                    Log_Text = message,
                    Log_Date = DateTime.Now
                });

                // Each call commits on its own before its context is disposed, so one log row does
                // not wait on any other.
                dbContext.SaveChanges();
            }
        }
    }
}
