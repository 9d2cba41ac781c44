/*
 * Shared form helpers and data shapes. The common methods pull the token field out of a JSON
 * reply, show a single-file open dialog, and split a path at its last backslash. They also add a
 * trailing backslash through ncSystem.Right, count commas and copy a grid row together with its
 * cell values. The classes below only hold properties: company users, an item with header/type
 * options, question-and-answer records, and grid rows made of header/type/data cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace KonsultApp
{
    public class common
    {
        static string MySQL;

        /// <summary>
        /// Deserializes the JSON into the private mytoken shape and returns only its token field.
        /// For example {"token":"abc","expiresInMinutes":30} gives "abc", and a reply without a
        /// token field gives null.
        /// </summary>
        public static string gettoken(string lread)
        {
            string lreturn = "";
            mytoken mt = new mytoken();

            mt = JsonConvert.DeserializeObject<mytoken>(lread);
            lreturn = mt.token;

            return lreturn;
        }

        /// <summary>
        /// Shows a modal single-select open dialog. lfilter goes straight to the dialog, so it must
        /// follow the "Label|*.ext" pattern. Cancel yields an empty string; any other result yields
        /// the chosen path.
        /// </summary>
        public static string browseforfile(string ltitle, string lfilter)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();

            fileDialog.Title = ltitle;
            fileDialog.Filter = lfilter;
            fileDialog.FilterIndex = 1;
            fileDialog.Multiselect = false;
            fileDialog.RestoreDirectory = true;

            DialogResult result = fileDialog.ShowDialog();
            if (result == DialogResult.Cancel) return ""; else return fileDialog.FileName;
        }

        /// <summary>
        /// Returns the text after the last backslash, so C:\a\b.txt gives b.txt. A name with no
        /// backslash comes back unchanged, and null gives an empty string.
        /// </summary>
        public static string getfilename(string lfullfilename)
        {
            if (lfullfilename == null) return "";
            int i;
            i = lfullfilename.LastIndexOf("\\");
            if (i >= 0) return lfullfilename.Substring(i + 1); else return lfullfilename;
        }

        /// <summary>
        /// Counterpart of getfilename: C:\a\b.txt gives C:\a without the trailing backslash, and a
        /// name with no backslash gives an empty string. Unlike getfilename it has no null check.
        /// </summary>
        public static string getfoldername(string lfullfilename)
        {
            int i;
            i = lfullfilename.LastIndexOf("\\");
            if (i >= 0) return lfullfilename.Substring(0, i); else return "";
        }

        /// <summary>
        /// C:\data becomes C:\data\ while a path already ending in a backslash is returned as is.
        /// </summary>
        public static string fixfolder(string lfolder)
        {
            if (ncSystem.Right(lfolder, 1) != "\\") lfolder = lfolder + "\\";
            return lfolder;
        }

        /// <summary>
        /// Counts comma characters only, so "a,b,c" gives 2 and a list of n items gives n-1.
        /// </summary>
        public static int countcommas(string swhat)
        {
            char cc = ',';
            int commaCount = swhat.Count(c => c == cc);
            return commaCount;
        }

        /// <summary>
        /// DataGridViewRow.Clone copies the row's cells and styles but not their values, so each
        /// Value is copied across by index. The clone belongs to no grid until the caller adds it.
        /// </summary>
        public static DataGridViewRow CloneWithValues(DataGridViewRow row)
        {
            var clonedRow = (DataGridViewRow)row.Clone();
            for (Int32 index = 0; index < row.Cells.Count; index++)
            {
                clonedRow.Cells[index].Value = row.Cells[index].Value;
            }
            return clonedRow;
        }

        /// <summary>
        /// Target shape for gettoken; only token is read afterwards.
        /// </summary>
        private class mytoken
        {
            public string token { get; set; }
            public string schema { get; set; }
            public int expiresInMinutes { get; set; }
        }
    }
    public class companyusers
    {
        public int id { get; set; }
        public string username { get; set; }
        public string uname { get; set; }
        public string cell { get; set; }
        public string email { get; set; }
        public string urights { get; set; }
        public string campuses { get; set; }
        public bool active { get; set; }
        public bool lecturer { get; set; }
    }
    public class mp
    {
        public string pid { get; set; }
        public string pno { get; set; }
        public string ppurpose { get; set; }
        public DateTime pdate { get; set; }
        public string instrumentation { get; set; }
        public string client { get; set; }
    }
    public class myobject
    {
        public string header { get; set; }
        public string itype { get; set; }
        public string[] ioptions { get; set; }
    }
    public class mydata
    {
        public string id { get; set; }
        public string sid { get; set; }
        public string siid { get; set; }
        public string question { get; set; }
        public string itype { get; set; }
        public string answer { get; set; }
        public int row { get; set; }
    }
    public class mydatarow
    {
        public List<mydatacell> grid { get; set; }
    }
    public class mydatacell
    {
        public string header { get; set; }
        public string type { get; set; }
        public string data { get; set; }
    }
}
