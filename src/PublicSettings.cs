using System;
using System.Data.OleDb;

namespace QuaveNex
{
    /// <summary>
    /// Settings shared by every screen. License.getSettings fills them from the Settings table of
    /// GSMCommsrver and the Autoreply table of BeeSuiteV5.
    /// </summary>
    static class PublicSettings
    {
        public static string ConnectionStr, ConnectionStr1, RemoteConStr;
        public static string ProductStatus;
        public static int iPort, iBaudRate, iTimeOut, SMSTimeDelay;
        public static string MobileNumber, sMacID, sCompany, Status, strVersion, Prefixx;
        public static char Delimeter;
        public static string URL, UserID, SenderID, Password;
        public static bool Autoreply, Audio, Gateway, ARRemoteDB, Acknowledge, Signature, AutoForward, Subscription;
        public static string Defaultmsg, ARServer, ARdatabase, ARusername, ARpassword, ARinboxtable, ARtable;
        public static string Ackmessage, DBType, Sign, AutoReplyStatus, SubscriptionKey, SubscriptionMessage;

        /// <summary>
        /// Queues one message in the Outbox table of BeeSuiteV5. A locked (demo) copy holds at
        /// most 30 queued messages; past that it throws an error whose message starts with
        /// "Radical", which the sending screen shows as the demo limit.
        /// </summary>
        public static void SendToQue(string sNumber, string sMessage, string sStatus, int iPriority, string sVia, DateTime dtSend, string sType)
        {
            OleDbConnection MyCon = new OleDbConnection(ConnectionStr);
            try
            {
                MyCon.Open();
                OleDbCommand MyCommand = new OleDbCommand("SELECT count(*) FROM Outbox", MyCon);
                if (ProductStatus == "LOCK" && int.Parse(MyCommand.ExecuteScalar().ToString()) >= 30)
                {
                    throw new Exception("Radical: the demo version queues at most 30 messages");
                }
                MyCommand.CommandText = "Insert Into Outbox (Mobile,Message,Status,Priority,Via,SendOn,MessageType) values(?,?,?,?,?,?,?)";
                MyCommand.Parameters.AddWithValue("@Mobile", sNumber);
                MyCommand.Parameters.AddWithValue("@Message", sMessage);
                MyCommand.Parameters.AddWithValue("@Status", sStatus);
                MyCommand.Parameters.AddWithValue("@Priority", iPriority);
                MyCommand.Parameters.AddWithValue("@Via", sVia);
                MyCommand.Parameters.AddWithValue("@SendOn", dtSend);
                MyCommand.Parameters.AddWithValue("@MessageType", sType);
                MyCommand.ExecuteNonQuery();
            }
            finally
            {
                MyCon.Close();
            }
        }
    }
}
