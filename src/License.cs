/*
 * Loads application settings from a local Jet settings database into PublicSettings, and checks
 * that the software licence is still valid for this machine. getSettings builds both connection
 * strings and must run before ValidateLicense, which opens PublicSettings.ConnectionStr1 and
 * titles its messages with PublicSettings.sCompany. ValidateLicense decrypts the stored serial and
 * licence, and binds the licence to the volume serial that GetHDDSerialNumber returns. It also
 * guards against the clock being set back and enforces an expiry date. When the licence expires,
 * it writes the lock value back so that later runs take the locked path at once.
 */
using System;



using System.Windows.Forms;

using System.Data.OleDb;

using System.Data;

using System.Management;



namespace QuaveNex

{
    class License

    {
        /// <summary>
        /// Returns false only on a machine mismatch, a clock rollback or an exception. A locked or
        /// expired product still returns true, with PublicSettings.ProductStatus set to "LOCK".
        /// </summary>
        public bool ValidateLicense()

        {

            string conStr;


            conStr = PublicSettings.ConnectionStr1;

            OleDbConnection MyCon = new OleDbConnection();


            OleDbDataAdapter Sda;

            OleDbCommand MyCommand;


            try

            {

                clsCryptology objClsCrypto;
                objClsCrypto = new clsCryptology();


                string Key;
                // The encrypted lock value is prepared up front but is written to the database
                // only on the expiry path.
                Key = objClsCrypto.Encrypt("<LICENSE_LOCK_KEY>");


                MyCon = new OleDbConnection(conStr);

                MyCon.Open();


                string LicenceSerial;

                // Uses the drive letter the application was started from, so moving the install to
                // another drive changes the serial being compared.
                LicenceSerial = GetHDDSerialNumber(Application.StartupPath.Substring(0, 1));

                // Only the first returned row is read below. An empty Settings table makes Rows[0]
                // throw, and the catch block then returns false.
                Sda = new OleDbDataAdapter("Select Serial,License,LastViewed,Company from Settings", MyCon);


                DataSet DsMain;

                DsMain = new DataSet();

                Sda.Fill(DsMain);



                string OriLicence;

                string sSerial;

                string sLastViewed;

                string sCompanyName;



                OriLicence = "";

                sSerial = "";

                sLastViewed = "";

                sCompanyName = "";


                sCompanyName = DsMain.Tables[0].Rows[0]["Company"].ToString();

                sLastViewed = DsMain.Tables[0].Rows[0]["LastViewed"].ToString();

                sSerial = objClsCrypto.Decrypt(DsMain.Tables[0].Rows[0]["Serial"].ToString());


                // The licence is decrypted only when not locked, using the company name as an
                // extra input to Decrypt1.
                if (sSerial != "<LICENSE_LOCK_KEY>")
                {

                    OriLicence = objClsCrypto.Decrypt1(DsMain.Tables[0].Rows[0]["License"].ToString(), sCompanyName);

                }

                // A locked product skips the machine, date and expiry checks entirely.
                if (sSerial == "<LICENSE_LOCK_KEY>")
                {

                    PublicSettings.ProductStatus = "LOCK";

                    return true;

                }


                ThethiMatram oThethi;


                // The ThethiMatram is built from the decrypted licence text. Its KaniniMugavari is
                // compared with the volume serial, and its Mudivu is parsed as the expiry date.
                oThethi = new ThethiMatram(OriLicence);


                // If GetHDDSerialNumber failed it returns "", which mismatches unless the stored
                // value is also empty.
                if (LicenceSerial != oThethi.KaniniMugavari)
                {

                    MessageBox.Show("You Can't Use This Copy With More Than One System" + Environment.NewLine + "Please contact your vendor for the Activation",PublicSettings.sCompany);
                    return false;
                }


                if (LicenceSerial == oThethi.KaniniMugavari)
                {
                    DateTime dLastViewed;

                    dLastViewed = Convert.ToDateTime(sLastViewed);

                    // A stored LastViewed later than today means the system clock went backwards
                    // since the last run, so use is refused. Since today is recorded on every
                    // successful run, the date can only move forward.
                    if (DateTime.Now.Date < dLastViewed)
                    {

                        MessageBox.Show("System and Software Dates MISMATCH!",PublicSettings.sCompany);

                        return false;
                    }

                    // The stored format is a two-digit day, an abbreviated month name, a comma and
                    // a four-digit year. Convert.ToDateTime on the next run parses it back using
                    // the current culture.
                    sLastViewed = DateTime.Now.Date.ToString("dd MMM,yyyy");

                    // OleDb binds "?" placeholders by position, so the parameter name is ignored.
                    // With no WHERE clause, every row in Settings is updated.
                    MyCommand = new OleDbCommand("Update Settings set LastViewed=?", MyCon);

                    MyCommand.Parameters.AddWithValue("@LastViewed", sLastViewed);

                    MyCommand.ExecuteNonQuery();


                    DateTime dValidity;

                    dValidity = Convert.ToDateTime(oThethi.Mudivu);

                    // The product stays usable through the whole expiry day and locks from the
                    // following day.
                    if (DateTime.Now.Date > dValidity)
                    {

                        MessageBox.Show("Your Product Has EXPIRED" + Environment.NewLine + "Please contact your vendor for the Activation",PublicSettings.sCompany);
                        PublicSettings.ProductStatus = "LOCK";

                        // Overwriting Serial with the encrypted lock value makes the next run's
                        // decrypted serial equal the lock value, so it takes the locked branch
                        // early.
                        MyCommand = new OleDbCommand("Update Settings set Serial=?", MyCon);

                        MyCommand.Parameters.AddWithValue("@Serial", Key);

                        MyCommand.ExecuteNonQuery();

                        return true;
                    }

                    return true;
                }

                else
                {

                    return true;
                }


            }
            catch (Exception ex1)
            {

                // An exception whose message contains "not find" gets a registration prompt. Any
                // other shows the raw exception text, and both return false.
                if (ex1.Message.Contains("not find"))
                    MessageBox.Show("Pls Register the Application First",PublicSettings.sCompany);

                else

                    MessageBox.Show("Error" + ex1.Message);

                return false;
            }

            finally
            {
                // Runs on every return path, but closes and disposes the connection only if it
                // reached the open state.
                if (MyCon.State == ConnectionState.Open)
                {

                    MyCon.Close();

                    MyCon.Dispose();

                }
            }
        }

        /// <summary>
        /// Returns the WMI Win32_LogicalDisk VolumeSerialNumber for a drive letter such as "C",
        /// querying DeviceID "C:". An empty or null argument falls back to C. Any failure,
        /// including a missing property value, shows the error and returns "".
        /// </summary>
        public string GetHDDSerialNumber(string drive)
        {
            string serialNo = "";
            try
            {
                if (drive == "" || drive == null)
                {
                    drive = "C";
                }

                ManagementObject dsk = new ManagementObject(@"Win32_LogicalDisk.DeviceID=""" + drive + @":""");

                // Get() loads the object's properties from WMI before the indexer reads them.
                dsk.Get();

                serialNo = dsk["VolumeSerialNumber"].ToString();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return serialNo;
        }



        public void getSettings()
        {
            // Both databases are located relative to the startup folder: the main data file under
            // Data and the settings file directly beside the executable.
            PublicSettings.ConnectionStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath.ToString() + "\\Data\\BeeSuiteV5.mdb;Jet OLEDB:Database Password=<DB_PASSWORD>;";
            PublicSettings.ConnectionStr1 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath.ToString() + "\\GSMCommsrver;Jet OLEDB:Database Password=<SETTINGS_DB_PASSWORD>;";


            string conStr;
            conStr = PublicSettings.ConnectionStr1;
            
            OleDbConnection MyCon = new OleDbConnection();
            OleDbConnection MyCon1 = new OleDbConnection();
            OleDbCommand MyCommand;
            OleDbDataReader MyReader;


            try
            {
                MyCon.ConnectionString = conStr;
                MyCon.Open();


                MyCommand = new OleDbCommand();
                MyCommand.Connection = MyCon;
                conStr = "SELECT * FROM SETTINGS";
                MyCommand.CommandText = conStr;
                MyReader = MyCommand.ExecuteReader();


                // Each row overwrites the same static fields, so with several rows the last one
                // wins.
                while (MyReader.Read())
                {
                    try
                    {
                        // Only Port has a fallback (0) when it fails to parse. Any other bad
                        // numeric, boolean or delimiter value throws to the outer catch, leaving
                        // later fields unset and skipping the Autoreply lookup.
                        PublicSettings.iPort = int.Parse(MyReader["Port"].ToString());
                    }
                    catch
                    {
                        PublicSettings.iPort = 0;
                    }
                    PublicSettings.iBaudRate = int.Parse(MyReader["BaudeRate"].ToString());
                    PublicSettings.iTimeOut = int.Parse(MyReader["TimeOut"].ToString());
                    PublicSettings.MobileNumber = MyReader["MobileNumber"].ToString();
                    // Convert.ToChar on a string requires exactly one character, so an empty or
                    // longer Delimeter value throws.
                    PublicSettings.Delimeter = Convert.ToChar(MyReader["Delimeter"].ToString());
                    PublicSettings.sMacID = MyReader["MacID"].ToString();
                    PublicSettings.sCompany = MyReader["Company"].ToString();

                    PublicSettings.Status = MyReader["Status"].ToString();

                    // Autoreply, Audio and Gateway are fixed here regardless of the stored row.
                    PublicSettings.Autoreply = true;
                    PublicSettings.URL = MyReader["URL"].ToString();
                    PublicSettings.UserID = MyReader["UserID"].ToString();
                    PublicSettings.SenderID = MyReader["SenderID"].ToString();
                    PublicSettings.Password = MyReader["Password1"].ToString();
                    PublicSettings.Prefixx = MyReader["Prefixx"].ToString();
                    PublicSettings.Audio = true;
                    PublicSettings.strVersion = MyReader["Version"].ToString();

                    PublicSettings.Gateway = false;

                    PublicSettings.Defaultmsg = MyReader["Defaultmessage"].ToString();
                    // Convert.ToBoolean accepts "True" or "False" in any letter case. Access
                    // yes/no fields produce these strings through ToString.
                    PublicSettings.ARRemoteDB = Convert.ToBoolean(MyReader["ARRemote"].ToString());

                    PublicSettings.ARServer = MyReader["ARServer"].ToString();
                    PublicSettings.ARdatabase = MyReader["ARDatabase"].ToString();
                    PublicSettings.ARusername = MyReader["ARusername"].ToString();
                    PublicSettings.ARpassword = MyReader["ARpassword"].ToString();
                    PublicSettings.ARinboxtable = MyReader["ARInboxtable"].ToString();


                    PublicSettings.ARtable = MyReader["ARTable"].ToString();

                    PublicSettings.Acknowledge = Convert.ToBoolean(MyReader["Acknowledge"].ToString());

                    PublicSettings.Ackmessage = MyReader["Ackmessage"].ToString();

                    PublicSettings.DBType = MyReader["DBType"].ToString();


                    PublicSettings.Signature = Convert.ToBoolean(MyReader["Signature"].ToString());

                    PublicSettings.Sign = MyReader["Sign"].ToString();


                    PublicSettings.AutoForward = Convert.ToBoolean(MyReader["AutoForward"].ToString());

                    PublicSettings.SMSTimeDelay = int.Parse(MyReader["TimeDelay"].ToString());

                    PublicSettings.AutoReplyStatus = MyReader["AutoReplyStatus"].ToString();

                    PublicSettings.Subscription = Convert.ToBoolean(MyReader["Subscription"].ToString());
                    PublicSettings.SubscriptionKey = MyReader["Subscriptionkey"].ToString();
                    PublicSettings.SubscriptionMessage = MyReader["Subscriptionmessage"].ToString();


                }


                MyReader.Close();




                MyCon1.ConnectionString = PublicSettings.ConnectionStr;

                MyCon1.Open();


                MyCommand = new OleDbCommand();
                MyCommand.Connection = MyCon1;

                string sQueryMessage = "Select Message from Autoreply where Keyword='AUTOREPLY'";

                MyCommand.CommandText = sQueryMessage;

                // Convert.ToString turns a null scalar (no matching row) or DBNull into "". The
                // check below then substitutes a placeholder message.
                string sMessageReply = Convert.ToString(MyCommand.ExecuteScalar());

                if (sMessageReply == null || sMessageReply == "")
                {
                    sMessageReply = "::Keyword does not  Exist::";

                }

                // Replaces the Defaultmessage value read from SETTINGS above, so the Autoreply
                // table takes precedence.
                PublicSettings.Defaultmsg = sMessageReply;


                if (PublicSettings.ARRemoteDB == true)
                {

                    // Any DBType other than the exact string "MsSQL" gets the second format, which
                    // uses Network Address and single-quoted values.
                    if (PublicSettings.DBType == "MsSQL")
                    {

                        PublicSettings.RemoteConStr = "Data Source=" + PublicSettings.ARServer + ";" + "Initial Catalog=" + PublicSettings.ARdatabase + ";" + "User Id=" + PublicSettings.ARusername + ";" + "Password=" + PublicSettings.ARpassword + ";";

                    }

                    else

                        PublicSettings.RemoteConStr = "Network Address=" + PublicSettings.ARServer + ";" + "Initial Catalog='" + PublicSettings.ARdatabase + "';" + "UID='" + PublicSettings.ARusername + "';" + "Password='" + PublicSettings.ARpassword + "';";

                }

            }

            catch (Exception ex1)
            {

                // The catch swallows the exception, so execution continues to the cleanup below
                // either way.
                MessageBox.Show("Error: " + ex1.Message, "MyVelraro, Inc.");

            }

            // Each connection is closed independently. MyCon1 stays closed if the first phase
            // failed before opening it.
            if (MyCon.State == ConnectionState.Open)
            {
                MyCon.Close();

                MyCon.Dispose();
            }
            if (MyCon1.State == ConnectionState.Open)
            {
                MyCon1.Close();

                MyCon1.Dispose();
            }


        }
    }
}
