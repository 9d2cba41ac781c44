/*
 * Static helpers used across the forms, plus two small classes. ncSystem opens OLE DB file
 * databases and runs SQL on them, and writes text or a grid as CSV into C:\temp for the shell to
 * open. It also pauses while pumping UI messages, tests connectivity, parses loosely formatted
 * numbers, styles DataGridViews, and AES-encrypts strings to Base64. itemData is a list item whose
 * display text is its first field, and projectreports builds a plain-text project report from
 * several web service lookups.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;

namespace KonsultApp
{
    public class ncSystem
    {
        /// <summary>
        /// Builds the connection string from the database file path and returns the opened
        /// connection. On any failure the error is shown in a message box and null is returned, so
        /// callers must check for null. Callers also own closing the connection.
        /// </summary>
        public static OleDbConnection DBConn(string DB) //DB + OleDbConnection ready to use or nothing
        {
            string p;
            p = "PROVIDER=Microsoft.ACE.OLEDB.12.0;Data Source=" + DB;

            try
            {
                OleDbConnection jcon = new OleDbConnection(p);
                jcon.Open();
                return jcon;
            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CANNOT OPEN DATABASE");
                return null;
            }
        }
        /// <summary>
        /// Runs a non-query command and returns errors as text rather than throwing them. An empty
        /// string means success; any other value is the exception message.
        /// </summary>
        public static string DBExec(OleDbConnection jcon, string lSQL) //Execute SQL on jcon connection .. blank if succeeds or error message
        {
            OleDbCommand jcmd;
            try
            {
                jcmd = new OleDbCommand(lSQL, jcon);
                jcmd.ExecuteNonQuery();
            } catch (Exception ex)
            {
                return ex.Message;
            }
            return "";
        }
        /// <summary>
        /// Unlike DBExec this catches nothing, so a bad statement or an unusable connection throws
        /// to the caller. The caller must close the returned reader.
        /// </summary>
        public static OleDbDataReader DBView(OleDbConnection jcon, string lSQL) //reads data into OleDbDataReader
        {
            OleDbDataReader jdr;

            OleDbCommand jcmd = new OleDbCommand(lSQL, jcon);
            jdr = jcmd.ExecuteReader();
            return jdr;
        }

        /// <summary>
        /// Joins the title and every list item into newline-separated text and writes it to
        /// C:\temp\temp.txt, overwriting any earlier copy. It then opens that file with its
        /// associated program.
        /// </summary>
        public static void openNotepad(ListBox LB, string ltitle)
        {
            string tempfile = "C:\\temp\\temp.txt";
            string itemstring;
            string smessage = ltitle;
            for (int i = 0; i < LB.Items.Count; i++)
            {
                itemstring = LB.Items[i].ToString();
                if (itemstring.Length > 0)
                {
                    // Drops one leading newline from an item so the joined text gets no blank line
                    // before it; only the first character is checked.
                    if (itemstring[0] == '\n') itemstring = itemstring.Substring(1);
                }
                // With an empty title the first item starts the text, so no leading newline is
                // written; after that, each item follows a newline.
                if (smessage == "") smessage = itemstring;
                else
                    smessage = smessage + Environment.NewLine + itemstring;
            }
            // Creates the folder if it is absent and checks again, because WriteAllText needs the
            // folder to exist. If it still does not exist, the user is told and nothing is
            // written.
            if (!(Directory.Exists("c:\\temp")))
            {
                Directory.CreateDirectory("C:\\temp");
                if (!Directory.Exists("c:\\temp"))
                {
                    MessageBox.Show("Cannot create TEMP folder?", "Contact your administrator");
                    return;
                }
            }
            File.WriteAllText(tempfile, smessage);
            Process.Start(tempfile);
        }

        /// <summary>
        /// The title, if non-empty, is the first line and textstring follows a newline. With an
        /// empty title the text still starts with a newline, giving a blank first line.
        /// </summary>
        public static void openNotepad(string textstring, string ltitle)
        {
            string tempfile = "C:\\temp\\temp.txt";
            string smessage = "";
            if (ltitle != "")
            {
                smessage = ltitle;
            }
            smessage = smessage + Environment.NewLine + textstring;
            if (!(Directory.Exists("c:\\temp")))
            {
                Directory.CreateDirectory("C:\\temp");
                if (!Directory.Exists("c:\\temp"))
                {
                    MessageBox.Show("Cannot create TEMP folder?", "Contact your administrator");
                    return;
                }
            }
            File.WriteAllText(tempfile, smessage);
            Process.Start(tempfile);
        }
        /// <summary>
        /// Waits by counting changes of DateTime.Now.Second while calling Application.DoEvents, so
        /// the UI keeps handling input. The first change can come at any point within the current
        /// second, so mySeconds = 3 returns after 2 to 3 seconds. A value of 0 or less still waits
        /// for one change, up to a second.
        /// </summary>
        public static void jPause(int mySeconds)
        {
            bool jb = false;
            int jc = 0;
            int before = DateTime.Now.Second;
            while (jb == false)
            {
                if (before != DateTime.Now.Second)
                {
                    jc++;
                    before = DateTime.Now.Second;
                    if (jc >= mySeconds) jb = true;
                }
                // Each pass pumps the message queue, so handlers for clicks and other events can
                // run, and can call back into this code, before the pause ends.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Returns true only if the chosen probe succeeds; any exception from either probe gives
        /// false.
        /// </summary>
        public static bool CheckForInternetConnection(bool useGoogleOrPing) //true = check by opening Google, false = use ping
        {
            bool ret=false;
            Application.DoEvents();
            if (useGoogleOrPing)
            {
                //Using GOOGLE
                try
                {
                    using (var client = new WebClient())
                    {
                        // Opening and disposing a read stream on a fixed web address is the whole
                        // test; no content is read.
                        using (client.OpenRead("http://www.google.com"))
                        {
                            ret = true;
                        }
                    }
                }
                catch
                {
                    ret = false;
                }
            } else
            {
                //Using Ping
                try
                {
                    // Pings a fixed IP address up to three times, with a 1000 ms timeout each. It
                    // pauses about a second between failed tries but not after the third, and the
                    // loop stops at the first success.
                    Ping myPing = new Ping();

                    int icounter = 0;
                    while (icounter<3 && ret==false)
                    {
                        icounter++;
                        PingReply reply = myPing.Send(IPAddress.Parse("8.8.8.8"), 1000);
                        if (reply.Status == IPStatus.Success) ret = true;
                        if (ret == false && icounter<3) jPause(1);
                    }
                    
                }
                catch
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Case-insensitive: "true", "TRUE" and "1" give "YES". Every other string, including "yes"
        /// or "0", gives "NO".
        /// </summary>
        public static string jsYN(string WhatTrueOrFalseOr1)
        {
            WhatTrueOrFalseOr1 = WhatTrueOrFalseOr1.ToUpper();
            if (WhatTrueOrFalseOr1=="TRUE" || WhatTrueOrFalseOr1=="1") return "YES"; else return "NO";
        }

        /// <summary>
        /// Returns the process working directory with a trailing backslash, so a file name can be
        /// appended directly. This directory can differ from the executable's folder.
        /// </summary>
        public static string GetCurrDir()
        {
            string lcurrentdir;

            lcurrentdir = Directory.GetCurrentDirectory();
            if (lcurrentdir.Substring(lcurrentdir.Length - 1, 1) != "\\")
            {
                lcurrentdir = lcurrentdir + "\\";
            }
            return lcurrentdir;
        }

        /// <summary>
        /// Applies fixed header styling (centred, 11 pt bold), sets the column count to lNOC and
        /// makes those columns visible, then sets the cell fonts. Setting ColumnCount adds or
        /// removes columns to match, so call this before filling rows.
        /// </summary>
        public static void setgridStyle(DataGridView dgv, string lheaderFont, string lcellFont, int lcellFontSize, int lrowheaderWidth, string lheaderAlignment_L_Left_C_Centre, int lNOC) // sets all the system stuff for a better grid display
        {
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font(lheaderFont, 11F, FontStyle.Bold);
            dgv.ColumnCount = lNOC;
            for (int i = 0; i < lNOC; i++) dgv.Columns[i].Visible = true;
            dgv.GridColor = Color.Blue;
            // A width of 3 or less hides row headers: 40 shows them 40 pixels wide, 0 hides them.
            if (lrowheaderWidth>3)
            {
                dgv.RowHeadersVisible = true;
                dgv.RowHeadersWidth = lrowheaderWidth;
            }
            else
                dgv.RowHeadersVisible = false;
            dgv.RowHeadersDefaultCellStyle.Font = new Font(lheaderFont, 11F, FontStyle.Regular);
            dgv.DefaultCellStyle.Font = new Font(lcellFont, lcellFontSize);
        }

        /// <summary>
        /// Character i sets the alignment of column i, so "LRC" makes column 0 left, 1 right and 2
        /// centred. Any other character leaves that column as it was. The string must not be longer
        /// than the grid's column count.
        /// </summary>
        public static void setgridAlignments(DataGridView DGV, string sAlignments) //can be things like "LC" ... L = left, etc
        {
            char ca;
            for (int i=0;i<sAlignments.Length;i++)
            {
                ca = sAlignments[i];
                if (ca == 'L') DGV.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                if (ca == 'R') DGV.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                if (ca == 'C') DGV.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
        /// <summary>
        /// Leaves exactly one row, whose cells hold empty strings rather than null, so calling
        /// Value.ToString on row 0 still works.
        /// </summary>
        public static void ClearGrid(DataGridView DG)
        {
            DG.RowCount = 1;
            for (int i = 0; i<DG.ColumnCount;i++) DG[i, 0].Value = "";
        }

        /// <summary>
        /// Returns the last length characters, or the whole string when length exceeds it:
        /// Right("abc", 2) gives "bc" and Right("abc", 5) gives "abc".
        /// </summary>
        public static string Right(string param, int length)
        {
            string result;
            if (length > param.Length) result = param; else
                result = param.Substring(param.Length - length, length);
            return result;
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, so
        /// it's becomes it''s.
        /// </summary>
        public static string jRepIC(string S)
        {
            S = S.Replace("'", "''"); //single quotes with two single quotes
            return S;
        }
        /// <summary>
        /// Removes every occurrence of What, not just the first.
        /// </summary>
        public static string jRemWhat(string S, string What)
        {
            S = S.Replace(What, "");
            return S;
        }
        /// <summary>
        /// Lenient integer parse: spaces and commas are stripped first, so " 1,250 " gives 1250.
        /// Null, empty or unparseable text gives 0, which callers cannot tell apart from a real
        /// zero.
        /// </summary>
        public static int StrInt(string What)
        {
            if (What == null) return 0;
            What = jRemWhat(What, " "); //remove spaces
            What = jRemWhat(What, ","); //remove commas
            bool t = int.TryParse(What, out int result);
            if (t) return result; else return 0;
        }
        /// <summary>
        /// Same as StrInt but also strips an uppercase R, so "R 1,250.50" gives 1250.50 under a
        /// point-decimal culture. The rest is parsed with the current culture. Because commas are
        /// removed first, a comma decimal mark is lost: "12,5" gives 125.
        /// </summary>
        public static decimal StrDecimal(string What)
        {
            if (What == null) return 0;
            What = jRemWhat(What, " "); //remove spaces
            What = jRemWhat(What, ","); //remove commas
            What = jRemWhat(What, "R"); //remove R
            bool t = decimal.TryParse(What, out decimal result);
            if (t) return result; else return 0;
        }

        /// <summary>
        /// Writes 1-based numbers into the row headers, so row 0 shows "1". Call it again after
        /// rows are added, removed or sorted.
        /// </summary>
        public static void renumgrid(DataGridView dgv)
        {
            for (int i=0;i<dgv.RowCount; i++)
            {
                dgv.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Uses the invariant culture, so the decimal mark must be a point. NumberStyles.Number
        /// also allows surrounding spaces, a leading or trailing sign and thousands commas:
        /// "1,234.5" passes, "1e3" does not.
        /// </summary>
        public static bool IsValidNumericInput(string What) //true for a number such as 12.5 or -3
        {
            return decimal.TryParse(What, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal result);
        }

        /// <summary>
        /// Writes only visible columns, in column index order, as comma-separated lines with an
        /// optional header line. It then opens the file with the program associated with .csv. PB
        /// and lstatus may be null; when given, they are updated for each row.
        /// </summary>
        public static void OpenInExcel(DataGridView dgv, bool lheaders, string ltitle, ProgressBar PB, Label lstatus) //grid to CSV in c:\temp, opened with Excel
        {
            if (!(Directory.Exists("c:\\temp"))) Directory.CreateDirectory("C:\\temp");
            // Each character not allowed in file names becomes an underscore, so the title "Sales:
            // March" gives C:\temp\Sales_ March.csv. A file of that name is overwritten.
            string tempfile = "C:\\temp\\" + string.Join("_", ltitle.Split(Path.GetInvalidFileNameChars())) + ".csv";
            StringBuilder sb = new StringBuilder();
            List<int> cols = new List<int>();
            for (int i = 0; i < dgv.ColumnCount; i++) if (dgv.Columns[i].Visible) cols.Add(i);
            if (lheaders) sb.AppendLine(string.Join(",", cols.Select(i => CsvField(dgv.Columns[i].HeaderText))));
            // Maximum is RowCount + 1 so the bar only reaches the end after the file is written
            // below.
            if (PB != null) { PB.Value = 0; PB.Maximum = dgv.RowCount + 1; }
            for (int r = 0; r < dgv.RowCount; r++)
            {
                // Null cells become empty fields, and every value goes through CsvField for
                // quoting.
                sb.AppendLine(string.Join(",", cols.Select(i => CsvField(dgv[i, r].Value == null ? "" : dgv[i, r].Value.ToString()))));
                if (PB != null) PB.Value = r + 1;
                if (lstatus != null) lstatus.Text = (r + 1).ToString() + " / " + dgv.RowCount.ToString();
            }
            File.WriteAllText(tempfile, sb.ToString());
            if (PB != null) PB.Value = PB.Maximum;
            Process.Start(tempfile);
        }

        /// <summary>
        /// A field is left as is unless it contains a comma, double quote, CR or LF. In that case
        /// it is wrapped in quotes with inner quotes doubled, so a"b becomes "a""b".
        /// </summary>
        private static string CsvField(string S)
        {
            if (S.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) == -1) return S;
            return "\"" + S.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Encrypts with AES in CBC mode, using the SHA-256 hash of a fixed passphrase as the key
        /// and a fixed 16-byte IV, and returns Base64. DecryptString repeats the same passphrase,
        /// hash and IV. Any change here must be made there too, or earlier values will no longer
        /// decrypt.
        /// </summary>
        public static string EncryptString(string plainText, bool useURLCoding)
        {
            byte[] encrypted;

            string s = "<ENCRYPTION_PASSPHRASE>";
            // Hash the password with SHA256
            SHA256 sha256Hash = SHA256.Create();

            byte[] passwordbyteSHA256 = sha256Hash.ComputeHash(Encoding.ASCII.GetBytes(s));
            //iv 16 bytes 128 bits
            byte[] IV = new byte[16] { 55,87,46,23,74,87,33,49,32,78,11,6,99,3,121,119 };

            Aes aes = Aes.Create();

            aes.Mode = CipherMode.CBC;
            byte[] key = new byte[32];
            
            // SHA-256 output is exactly 32 bytes, the AES-256 key size, so the whole hash becomes
            // the key.
            Array.Copy(passwordbyteSHA256,0,key,0,32);

            aes.Key = key;
            aes.IV = IV;

            // Create a memory stream
            using (var ms = new MemoryStream())
            {
                // Create a CryptoStream using the memory stream and the AES key
                using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    // ASCII encoding turns any non-ASCII character into '?', so such text does not
                    // survive a round trip.
                    byte[] plainTextBytes = Encoding.ASCII.GetBytes(plainText);
                    cs.Write(plainTextBytes, 0, plainTextBytes.Length);

                    // Writes the final padded block; without it ms would miss the last block and
                    // decryption would fail.
                    cs.FlushFinalBlock();

                    // Encrypt it!
                    encrypted = ms.ToArray();
                }
            }

            string encryptedes = Convert.ToBase64String(encrypted, 0, encrypted.Length);

            // Replaces the three Base64 characters that clash in URLs with word tokens, so
            // "ab+c/d=" becomes "ab_PLUS_c_SLASH_d_EQUALS_". DecryptString must be called with the
            // same flag to undo this.
            if (useURLCoding)
            {
                encryptedes = encryptedes.Replace("+", "_PLUS_");
                encryptedes = encryptedes.Replace("/", "_SLASH_");
                encryptedes = encryptedes.Replace("=", "_EQUALS_");
            }
            return encryptedes;

        }

        /// <summary>
        /// Reverses EncryptString with the same key and IV. Failures such as bad Base64 or a wrong
        /// key are not thrown; they come back as text starting with "ERROR:", so callers must check
        /// for that prefix.
        /// </summary>
        public static string DecryptString(string cipherText, bool useURLCoding)
        {
            // Instantiate a new Aes object to perform string encryption

            // Set a password
            string s = "<ENCRYPTION_PASSPHRASE>";
            // Hash the password with SHA256
            SHA256 sha256Hash = SHA256.Create();

            byte[] passwordbyteSHA256 = sha256Hash.ComputeHash(Encoding.ASCII.GetBytes(s));
            //iv 16 bytes 128 bits
            byte[] IV = new byte[16] { 55, 87, 46, 23, 74, 87, 33, 49, 32, 78, 11, 6, 99, 3, 121, 119 };

            Aes aes = Aes.Create();

            aes.Mode = CipherMode.CBC;

            byte[] key = new byte[32];

            Array.Copy(passwordbyteSHA256, 0, key, 0, 32);

            aes.Key = key;
            aes.IV = IV;

            // Restores the Base64 characters before decoding; the flag must match the one used
            // when encrypting.
            if (useURLCoding)
            {
                cipherText = cipherText.Replace("_PLUS_", "+");
                cipherText = cipherText.Replace("_SLASH_", "/");
                cipherText = cipherText.Replace("_EQUALS_", "=");
            }

            // Create a new MemoryStream for the decrypted data
            using (MemoryStream ms = new MemoryStream())
            {
                // Create a CryptoStream using the memory stream and the
                // AES key
                ICryptoTransform iict = aes.CreateDecryptor();
                using (CryptoStream cs = new CryptoStream(ms, iict, CryptoStreamMode.Write))
                {
                    string plainText = String.Empty;
                    try
                    {
                        byte[] cipherTextbytes = Convert.FromBase64String(cipherText);

                        //64 base string to bytes
                        cs.Write(cipherTextbytes, 0, cipherTextbytes.Length);
                        
                        // Completing the final block checks and strips the padding, so mismatched
                        // keys or damaged data usually fail here and land in the catch.
                        cs.FlushFinalBlock();

                        byte[] caes = ms.ToArray();

                        plainText = Encoding.ASCII.GetString(caes, 0, caes.Length);
                    }
                    catch (Exception ex)
                    {
                        plainText = "ERROR:"+ex.Message;
                    }
                    finally
                    {
                        cs.Close();
                        ms.Close();
                    }
                    return plainText;
                }
            }
        }

    }
    /// <summary>
    /// List item whose ToString returns _item, so a ListBox or ComboBox shows that text while the
    /// other fields carry numbers and strings for the selected entry. Fields the chosen constructor
    /// does not take stay null or 0.
    /// </summary>
    public class itemData
    {
        public string _item;
        public int _itemData;
        public int _itemData2;
        public string _itemString;
        public string _itemString2;
        public string _itemString3;
        public string _itemString4;
        public string _itemString5;
        public itemData(string item, int itemdata)
        {
            _item = item;
            _itemData = itemdata;
        }
        public itemData(string item, int itemdata, string itemstring)
        {
            _item = item;
            _itemData = itemdata;
            _itemString = itemstring;
        }
        public itemData(string item, int itemdata, string itemstring, string itemstring2)
        {
            _item = item;
            _itemData = itemdata;
            _itemString = itemstring;
            _itemString2 = itemstring2;
        }
        public itemData(string item, int itemdata, string itemstring, string itemstring2, int itemdata2)
        {
            _item = item;
            _itemData = itemdata;
            _itemData2 = itemdata2;
            _itemString = itemstring;
            _itemString2 = itemstring2;
        }
        public itemData(string item, int itemdata, string itemstring, string itemstring2, int itemdata2, string itemstring3)
        {
            _item = item;
            _itemData = itemdata;
            _itemData2 = itemdata2;
            _itemString = itemstring;
            _itemString2 = itemstring2;
            _itemString3 = itemstring3;
        }
        public itemData(string item, int itemdata, string itemstring, string itemstring2, int itemdata2, string itemstring3, string itemstring4)
        {
            _item = item;
            _itemData = itemdata;
            _itemData2 = itemdata2;
            _itemString = itemstring;
            _itemString2 = itemstring2;
            _itemString3 = itemstring3;
            _itemString4 = itemstring4;
        }
        public itemData(string item, int itemdata, string itemstring, string itemstring2, int itemdata2, string itemstring3, string itemstring4, string itemstring5)
        {
            _item = item;
            _itemData = itemdata;
            _itemData2 = itemdata2;
            _itemString = itemstring;
            _itemString2 = itemstring2;
            _itemString3 = itemstring3;
            _itemString4 = itemstring4;
            _itemString5 = itemstring5;
        }

        public override string ToString()
        {
            return _item;
        }
    }

    public class projectreports
    {
        /// <summary>
        /// Builds a plain-text report for project lpid from web service lookups. The project and
        /// its client must each come back as exactly one item; otherwise "No data" is shown and an
        /// empty string returned. Surveys, instruments and team members follow in sections, each
        /// numbered from 1 with the number padded to three characters, such as "1  " before a name.
        /// </summary>
        public static string getprojectreport(int lpid) //report text or blank if no data
        {
            string s = "";
            string vbc = Environment.NewLine;
            string dash = "-".PadRight(50, '-');

            int i;

            // Passes a Project with only Id set to the lookup; the result is a list even though
            // one item is expected.
            List<KonsultApp.BusinessObjects.DTO.Project> lp = WebserviceHelper.GetItem<KonsultApp.BusinessObjects.DTO.Project>(
                new KonsultApp.BusinessObjects.DTO.Project
                    {
                        Id = lpid
                    }
                    
                    );

            if (lp == null || lp.Count != 1)
            {
                MessageBox.Show("No data");
                return "";
            }

            // Uses the ClientId of the project found above, so this lookup must come after the
            // project check.
            List<KonsultApp.BusinessObjects.DTO.Client> lo = WebserviceHelper.GetItem<KonsultApp.BusinessObjects.DTO.Client>(
                new KonsultApp.BusinessObjects.DTO.Client
                {
                    Id = lp[0].ClientId
                }

                );
            if (lo==null || lo.Count!=1)
            {
                MessageBox.Show("No data");
                return "";
            }

            s = "PROJECT REPORT" + vbc + dash + vbc;
            s = s + "Project: " + lp[0].ProjectNumber + vbc;
            s = s + "Client: " + lo[0].ClientName + " (" + lo[0].Contact + ")" + vbc;
            s = s + "Purpose: " + lp[0].Purpose + vbc;
            s = s + "Description: " + lp[0].Description + vbc;
            s = s + "PO Number: " + lp[0].PONumber + vbc;
            s = s + "Province: " + lp[0].Province + vbc;
            s = s + "Address: " + lp[0].Address + vbc;
            s = s + dash + vbc;
            s = s + "SURVEYS" + vbc;
            s = s +dash + vbc;

            List<KonsultApp.BusinessObjects.DTO.Survey> li = WebserviceHelper.GetItem<KonsultApp.BusinessObjects.DTO.Survey>(
                new KonsultApp.BusinessObjects.DTO.Survey
                {
                    ProjectId = lpid
                }

                );

            if (li == null || li.Count == 0) s = s + "No surveys linked" + vbc; else
            {
                // Sorts surveys with SortSurveyByName before numbering, so the numbers follow that
                // order.
                li.Sort(new KonsultApp.BusinessObjects.DTO.SortSurveyByName()); //sort by name
                i = 0;
                foreach (KonsultApp.BusinessObjects.DTO.Survey li_ in li)
                {
                    i++;
                    s = s + i.ToString().PadRight(3) + li_.SurveyName + vbc;
                    s = s + "   Type: " + li_.Type + vbc;
                    // A start year of 2021 or later is printed in dd MMM yyyy form; an earlier
                    // year is reported as not started. StartDate must have a value here.
                    if (li_.StartDate.Value.Year > 2020) s = s + "   Data date: " + li_.StartDate.Value.ToString("dd MMM yyyy") + vbc; else
                        s = s + "   Data date: Not started" + vbc;
                }
            }

            s = s + dash + vbc;
            s = s + "INSTRUMENTS USED ON SURVEY" + vbc;
            s = s + dash + vbc;

            List<KonsultApp.BusinessObjects.DTO.SurveyInstrument> lk = WebserviceHelper.GetItem<KonsultApp.BusinessObjects.DTO.SurveyInstrument>(
    new KonsultApp.BusinessObjects.DTO.SurveyInstrument
    {
        ProjectId = lpid
    }

    );

            if (lk==null || lk.Count==0) s = s + "No instruments linked" + vbc; else
            {
                i = 0;
                foreach (KonsultApp.BusinessObjects.DTO.SurveyInstrument lk_ in lk)
                {
                    i++;
                    s = s + i.ToString().PadRight(3) + "Instrument: " + lk_.Instrument + vbc;
                    s = s + "   Serial number: " + lk_.SerialNumber + vbc;
                }
            }

            s = s + dash + vbc;
            s = s + "CONSULTANTS WORKING ON SURVEY" + vbc;
            s = s + dash + vbc;

            List<KonsultApp.BusinessObjects.DTO.ProjectTeam> li2 = WebserviceHelper.GetItem<KonsultApp.BusinessObjects.DTO.ProjectTeam>(
new KonsultApp.BusinessObjects.DTO.ProjectTeam
{
    ProjectId = lpid
}

);

            if (li2 == null || li2.Count == 0) s = s + "No consultants linked" + vbc; else
            {
                // Users and roles are fetched once with empty templates, then matched in memory to
                // each team entry by id.
                List<KonsultApp.BusinessObjects.DTO.User> li3 = WebserviceHelper.GetItem<KonsultApp.BusinessObjects.DTO.User>(
                    new KonsultApp.BusinessObjects.DTO.User
                    {}

                    );
                List<KonsultApp.BusinessObjects.DTO.UserRole> li4 = WebserviceHelper.GetItem<KonsultApp.BusinessObjects.DTO.UserRole>(
                   new KonsultApp.BusinessObjects.DTO.UserRole
                   { }

                   );

                string lname;
                string lrole;
                i = 0;
                foreach (var item in li2)
                {
                    // A team entry with no matching user or role, or a null list, gives an empty
                    // name or role, so the line reads like "2   (Role)" or "2  Name ()".
                    lname = li3?.Where(p => p.Id == item.UserId).FirstOrDefault()?.Name;
                    lrole = li4?.Where(p => p.Id == item.UserRoleId).FirstOrDefault()?.Role;
                    i++;
                    s = s + i.ToString().PadRight(3) + lname + " (" + lrole + ")" + vbc;
                }
                
            }

            return s;     
        }

    }
}
