/*
 * Drives the main window. On load it lays out four stacked panels, styles the grids, reads local
 * line storage and a one-shot settings file, then pulls clients, users, projects and the SMS
 * balance from the webservice into DataGridViews. The grids act as shared state: gProjects keeps
 * the project id in hidden column 0 and the client id in hidden column 8, and gLinkedSurveys holds
 * the surveys of the project row last selected. The capture, export and report handlers read both
 * grids back and check survey roles or captured dates before opening their dialogs. jLocal is
 * written back to disk when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KonsultApp.BusinessObjects.DTO;
using KonsultApp.DataAccess;


namespace KonsultApp
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Static, so other code can reach the SMS key, password and token; loadSettings replaces
        /// it with a fresh instance and loadSMStoken fills smstoken.
        /// </summary>
        public static settings jsettings = new settings();
        /// <summary>
        /// Lines of main.dat in the program's current directory. loadDAT fills it and saveDAT
        /// writes it back on closing, so values set during a session persist to the next start.
        /// </summary>
        public static string[] jLocal;
        public static string xCID = "1";
        public string jCurrentDir = "";
        public string jDAT = "";
        public static string xuser = "";
        public static string xpwd = "";
        public static string xmanagercell = "0820000000";
        /// <summary>
        /// Set on the first Activated event only, so the loading label is hidden once and later
        /// activations leave it alone.
        /// </summary>
        bool formloaded = false;
        List<Client> m_clients;
        bool xinternetok = false;
        /// <summary>
        /// Trace of lifecycle events appended in the order they happen (mainform, load, activated,
        /// closing); btnReports_Click shows it in a message box.
        /// </summary>
        string whereami = "";


        public MainForm()
        {
            InitializeComponent();
            // Appends Application.ProductVersion to the designer title before any data loads.
            this.Text = this.Text + "  [ version: " + Application.ProductVersion + "]";
            lblStatus.Refresh(); //force re-paint
            whereami += " mainform";
        }


        private void ExitBtn_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which saves jLocal and then ends the whole application.
            this.Close();
        }

        /// <summary>
        /// Puts all four panels at the same spot so that only their visibility decides which one
        /// shows.
        /// </summary>
        private void initPanels()
        {
            pusers.Left = 233;
            pusers.Top = 67;

            pReports.Left = 233;
            pReports.Top = 67;

            pClients.Left = 233;
            pClients.Top = 67;

            pProjects.Left = 233;
            pProjects.Top = 67;

            // Sizes follow the form at load time: with a height of 800 and a width of 1285, h is
            // 650 and w is 1285 - 270 = 1015.
            int h = this.Height - 150;
            int w = this.Width - (2 + 268);


            pusers.Height = h;
            pusers.Width = w;

            pReports.Height = h;
            pReports.Width = w;

            pClients.Height = h;
            pClients.Width = w;

            pProjects.Height = h;
            pProjects.Width = w;
        }

        /// <summary>
        /// Hides every panel first, then shows the one whose key matches; an unknown key leaves all
        /// four hidden.
        /// </summary>
        private void selectPanel(string what)
        {
            pusers.Visible = false;

            pReports.Visible = false;

            pClients.Visible = false;

            pProjects.Visible = false;


            if (what == "users")
                pusers.Visible = true;

            if (what == "reports")
                pReports.Visible = true;

            if (what == "clients")
                pClients.Visible = true;

            if (what == "projects")
                pProjects.Visible = true;

        }

        private void main_Load(object sender, EventArgs e)
        {
            whereami += " load";
            // Grids must get their columns in InitGrids before any loader writes to fixed column
            // indices. When loadSettings returns false, nothing is fetched and the status labels
            // keep their designer texts.
            initPanels();

            InitGrids();

            loadDAT();

            if (!loadSettings())
            {
                //do not proceeds
            }
            else
            {
                lblStatus.Refresh();
                // loadClients selects the first client, which fires
                // cClientList_SelectedIndexChanged and loads that client's projects; the
                // loadProjects("") call below then replaces them with all projects.
                loadClients();
                loadUsers();
                loadProjects("");
                loadSMStoken();

                selectPanel("projects");

                SL1.Text = DateTime.Today.ToString("dd MMM yyyy");
                // Read after loadProjects so it counts the full unfiltered list. Each of the three
                // counts below makes one more webservice call.
                SL2.Text = gProjects.RowCount.ToString() + " projects";
                SL3.Text = getSurveysCount().ToString() + " Surveys";
                SL4.Text = getInstrumentsCount().ToString() + " Instrumentation";
                SL5.Text = getTemplatesCount().ToString() + " Templates";

            }
        }

        /// <summary>
        /// Fetches every template only to count it; a null list counts as 0, as in the two counters
        /// below.
        /// </summary>
        private int getTemplatesCount()
        {
            int res = 0;

            List<SurveyTemplate> stlist = WebserviceHelper.GetItem(new SurveyTemplate());
            if (stlist != null)
            {
                res = stlist.Count;
            }

            return res;

        }

        private int getInstrumentsCount()
        {
            int res = 0;

            List<Instrument> inslist = WebserviceHelper.GetItem(new Instrument());
            if (inslist != null)
            {
                res = inslist.Count;
            }

            return res;
        }

        private int getSurveysCount()
        {
            int res = 0;

            List<Survey> surveylist = WebserviceHelper.GetItem(new Survey());
            if (surveylist != null)
            {
                res = surveylist.Count;
            }

            return res;
        }

   

        /// <summary>
        /// SMS.gettoken signals failure with text starting with "error". Otherwise the token is
        /// stored in jsettings before CheckBalance, which receives that same jsettings. SL7 turns
        /// green before the balance call, and the balance shows without decimals, so 1234.6 becomes
        /// 1235.
        /// </summary>
        private void loadSMStoken()
        {
            string tkn = SMS.gettoken(jsettings);
            if (tkn.Substring(0, 5) == "error")
            {
                MessageBox.Show("Cannot get SMS token?",
                    "ERROR");
            }
            else
            {
                jsettings.smstoken = tkn;

                //now check its operational:  
                SL7.BackColor = Color.Green;
                decimal res = SMS.CheckBalance(jsettings);
                SL7.Text = res.ToString("0") + " SMS credits";
            }
        }

        /// <summary>
        /// Refills both the client grid and cClientList from one fetch sorted by SortClientByName.
        /// Each combo entry carries the client id twice: as an int for btnNewProject and as text
        /// for loadProjects. Selecting index 0 at the end raises SelectedIndexChanged, so reloading
        /// clients also reloads the project grid for the first client.
        /// </summary>
        private void loadClients()
        {
            this.Cursor = Cursors.WaitCursor;

            cClientList.Items.Clear();


            ncSystem.ClearGrid(gClients);
            List<Client> clients = WebserviceHelper.GetItem(new Client());
            clients.Sort(new SortClientByName());

            int i = -1;
            foreach (Client client in clients)
            {
                i++;
                // The grid grows by one row per item, and the row header shows the 1-based
                // position, so the third client gets header 3.
                gClients.RowCount = i + 1;
                gClients[0, i].Value = client.Id;
                gClients[1, i].Value = client.ClientName;
                gClients[2, i].Value = client.Tel;
                gClients[3, i].Value = client.Address;
                gClients[4, i].Value = client.Contact;
                gClients[5, i].Value = client.Cell;
                gClients.Rows[i].HeaderCell.Value = (i + 1).ToString();

                cClientList.Items.Add(new itemData(client.ClientName, client.Id.Value, client.Id.ToString()));
            }

            if (cClientList.Items.Count > 0)
                cClientList.SelectedIndex = 0;

            this.Cursor = Cursors.Default;
        }

        private void main_Activated(object sender, EventArgs e)
        {
            whereami += " activated";

            lblStatus.Refresh(); //force re-paint

            // Only the first activation hides the loading label; Activated also fires on every
            // later return to this window.
            if (!formloaded)
            {

                formloaded = true;
                lblStatus.Visible = false;

            }
        }

        /// <summary>
        /// Column positions set here are the contract for every loader and handler. gProjects
        /// column 0 is the hidden project id and column 8 the hidden client id; gLinkedSurveys
        /// column 0 is the hidden survey id and column 4 the captured date. The last setgridStyle
        /// argument matches how many columns are then indexed: 6 for clients, 9 for projects.
        /// </summary>
        private void InitGrids()
        {
            ncSystem.setgridStyle(gClients, "Arial", "Arial", 10, 70, "C", 6);
            ncSystem.setgridAlignments(gClients, "CLCLLC");

            gClients.Columns[0].Name = "Acc";
            gClients.Columns[1].Name = "Company";
            gClients.Columns[2].Name = "Telephone";
            gClients.Columns[3].Name = "Address";
            gClients.Columns[4].Name = "Contact";
            gClients.Columns[5].Name = "Cell";

            gClients.Columns[0].Width = 100;
            gClients.Columns[1].Width = 200;
            gClients.Columns[2].Width = 120;
            gClients.Columns[3].Width = 250;
            gClients.Columns[4].Width = 150;
            gClients.Columns[5].Width = 120;

            ncSystem.setgridStyle(gProjects, "Arial", "Arial", 10, 70, "C", 9);
            ncSystem.setgridAlignments(gProjects, "CCLCLLCC");

            //PNo	client	PO no	Purpose	Started	Completed
            gProjects.Columns[0].Name = "ID";
            gProjects.Columns[0].Visible = false;
            gProjects.Columns[1].Name = "Project No";
            gProjects.Columns[2].Name = "Client";
            gProjects.Columns[3].Name = "PO No";
            gProjects.Columns[4].Name = "Purpose";
            gProjects.Columns[5].Name = "Province";
            gProjects.Columns[6].Name = "Started";
            gProjects.Columns[7].Name = "Completed";
            gProjects.Columns[8].Name = "CID";


            gProjects.Columns[0].Width = 100;
            gProjects.Columns[1].Width = 150;
            gProjects.Columns[2].Width = 200;
            gProjects.Columns[3].Width = 120;
            gProjects.Columns[4].Width = 250;
            gProjects.Columns[5].Width = 130;
            gProjects.Columns[6].Width = 110;
            gProjects.Columns[7].Width = 110;
            gProjects.Columns[8].Visible = false;

            //linked surveys
            ncSystem.setgridStyle(gLinkedSurveys, "Arial", "Arial", 10, 70, "C", 5);
            ncSystem.setgridAlignments(gLinkedSurveys, "CLCLC");

            gLinkedSurveys.Columns[0].Name = "SID";
            gLinkedSurveys.Columns[0].Visible = false;

            gLinkedSurveys.Columns[2].Visible = false;

            gLinkedSurveys.Columns[1].Name = "Survey";
            gLinkedSurveys.Columns[2].Name = "Type";
            gLinkedSurveys.Columns[2].Visible = false;

            gLinkedSurveys.Columns[3].Name = "Notes";
            gLinkedSurveys.Columns[4].Name = "Data captured";


            gLinkedSurveys.Columns[0].Width = 100;
            gLinkedSurveys.Columns[1].Width = 350;
            gLinkedSurveys.Columns[2].Width = 100;
            gLinkedSurveys.Columns[3].Width = 250;
            gLinkedSurveys.Columns[4].Width = 150;

            ncSystem.setgridStyle(gLinkedProjects, "Arial", "Arial", 10, 70, "C", 6);
            ncSystem.setgridAlignments(gLinkedProjects, "CLLCCC");

            gLinkedProjects.Columns[0].Name = "PNo";
            gLinkedProjects.Columns[1].Name = "Client";
            gLinkedProjects.Columns[2].Name = "Title";
            gLinkedProjects.Columns[3].Name = "Province";
            gLinkedProjects.Columns[4].Name = "Started";
            gLinkedProjects.Columns[5].Name = "Completed";


            gLinkedProjects.Columns[0].Width = 100;
            gLinkedProjects.Columns[1].Width = 200;
            gLinkedProjects.Columns[2].Width = 300;
            gLinkedProjects.Columns[3].Width = 200;
            gLinkedProjects.Columns[4].Width = 150;
            gLinkedProjects.Columns[5].Width = 120;

            //users (must be last)
            ncSystem.setgridStyle(gUsers, "Arial", "Arial", 10, 70, "C", 7);
            ncSystem.setgridAlignments(gUsers, "CCLCCCC");

            gUsers.Columns[0].Visible = false;
            gUsers.Columns[1].Name = "Name";
            gUsers.Columns[2].Name = "Surname";
            gUsers.Columns[3].Name = "Cell";
            gUsers.Columns[4].Name = "Username";
            gUsers.Columns[5].Name = "Password";
            gUsers.Columns[6].Name = "Active";

            gUsers.Columns[0].Width = 100;
            gUsers.Columns[1].Width = 150;
            gUsers.Columns[2].Width = 200;
            gUsers.Columns[3].Width = 120;
            gUsers.Columns[4].Width = 200;
            gUsers.Columns[5].Width = 200;
            gUsers.Columns[6].Width = 100;

        }

        
        /// <summary>
        /// On a first run without main.dat, it creates 100 lines of "0" and writes them at once, so
        /// later starts find the file. jCurrentDir is joined directly with the file name, so the
        /// file lands inside that directory only if GetCurrDir's result ends with a path separator.
        /// </summary>
        private void loadDAT()
        {
            jCurrentDir = ncSystem.GetCurrDir();
            jDAT = jCurrentDir + "main.dat";

            string f = jDAT;
            if (File.Exists(f))
                jLocal = File.ReadAllLines(f);
            else
            {
                Array.Resize(ref jLocal, 100);
                for (int i = 0; i < jLocal.Length; i++)
                {
                    jLocal[i] = "0";
                }

                for (int x = 0; x < jLocal.Length; x++)
                    jLocal[x] = "0";

                saveDAT();
            }

        }



        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves jLocal before exiting. Application.Exit then ends the message loop, closing
            // any other open forms, such as a login window opened from btnReports_Click.
            whereami += " closing";

            //save last data here

            saveDAT();


            // Application.Exit raises FormClosing again; that nested call must not exit again
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }

        private void btnShowConfig_Click(object sender, EventArgs e)
        {

        }

        private void btnShowUsers_Click(object sender, EventArgs e)
        {
            selectPanel("users");
        }

        private void btnShowClients_Click(object sender, EventArgs e)
        {
            selectPanel("clients");
        }

        private void btnShowProjects_Click(object sender, EventArgs e)
        {
            // Showing this panel also clears the client filter and reloads every project each
            // time.
            selectPanel("projects");

            btnLoadAllProjects_Click(null, null);
        }

        private void btnShowReports_Click(object sender, EventArgs e)
        {
            selectPanel("reports");
        }

     

        private void btnNewProject_Click(object sender, EventArgs e)
        {
            // Needs a client chosen in cClientList. Its display text and numeric id go to
            // frmProject with project id 0 for a new record.
            if (cClientList.SelectedIndex == -1)
            {
                MessageBox.Show("Select6 client please", "Invalid");
                return;
            }

            int cid = ((itemData)cClientList.SelectedItem)._itemData;

            frmProject f = new frmProject(0, cClientList.Text, cid);
            f.ShowDialog();

            // A non-zero f.result.Id is taken as a saved project, and the grid is reloaded
            // filtered to that project's client; otherwise the grid is left as it was.
            if (f.result.Id != 0)
            {
                loadProjects(f.result.ClientId.ToString());
                MessageBox.Show("New project created", "Success");
            }
        }

        private void btnRefreshClientList_Click(object sender, EventArgs e)
        {
            loadClients();
        }

        private void cClientList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the -1 raised when btnLoadAllProjects_Click clears the selection; otherwise
            // it filters projects by the client id stored as text.
            if (cClientList.SelectedIndex == -1) return;


            loadProjects(((itemData)cClientList.SelectedItem)._itemString);
        }



        /// <summary>
        /// An empty lcid fetches every project; any other value must parse as an int client id and
        /// filters the fetch. Rows are sorted by SortProjectByDateDesc, and client names come from
        /// a second, full client fetch.
        /// </summary>
        private void loadProjects(string lcid)
        {
            this.Cursor = Cursors.WaitCursor;

            ncSystem.ClearGrid(gProjects);

            List<Project> projects;
            if (lcid == "")
            {
                projects = WebserviceHelper.GetItem(new Project());
            }
            else
            {
                int cid = int.Parse(lcid);
                projects = WebserviceHelper.GetItem(new Project { ClientId = cid });
            }

            projects.Sort(new SortProjectByDateDesc());

            List<Client> clients = WebserviceHelper.GetItem(new Client());

            int i = -1;
            foreach (Project project in projects)
            {
                i++;
                gProjects.RowCount = i + 1;
                gProjects[0, i].Value = project.Id.ToString();
                gProjects[1, i].Value = project.ProjectNumber;
                gProjects[2, i].Value = clients.Where(p => p.Id == project.ClientId).FirstOrDefault().ClientName;
                gProjects[3, i].Value = project.PONumber;
                gProjects[4, i].Value = project.Purpose;
                gProjects[5, i].Value = project.Province;
                gProjects[6, i].Value = project.StartDate?.ToString("dd MMM yyyy");

                gProjects[7, i].Value = ncSystem.jsYN(project.Completed.ToString());
                gProjects[8, i].Value = project.ClientId;


                gProjects.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }


            this.Cursor = Cursors.Default;

            // After filling, the first row's surveys are loaded explicitly, so gLinkedSurveys
            // matches row 0 even when no SelectionChanged event fires.
            if (i >= 0)
            {
                loadLinkedSurveys(int.Parse(gProjects[0, 0].Value.ToString()));
            }

            this.Cursor = Cursors.Default;
        }

        private void btnLoadAllProjects_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex to -1 raises SelectedIndexChanged, which returns early, so
            // only the loadProjects("") call below fills the grid.
            cClientList.SelectedIndex = -1;
            loadProjects("");
        }


        /// <summary>
        /// Only columns 1 and 2 react. Column 1 reopens frmProject with the hidden ids from columns
        /// 0 and 8; a non-zero result patches the row in place rather than reloading, which keeps
        /// the sort order and selection. Column 2 opens the client form for the hidden client id.
        /// </summary>
        private void gProjects_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int r = e.RowIndex;
            int c = e.ColumnIndex;

            if (gProjects.RowCount == 0 || r < 0) return;
            if (gProjects[0, r].Value == null) return;

            if (c == 1) //project number
            {
                int pid = int.Parse(gProjects[0, r].Value.ToString());
                int cid = int.Parse(gProjects[8, r].Value.ToString());
                frmProject f = new frmProject(pid, gProjects[1, r].Value.ToString(), cid);
                f.ShowDialog();

                if (f.result.Id != 0)
                {
                    gProjects[1, r].Value = f.result.ProjectNumber;
                    gProjects[3, r].Value = f.result.PONumber;
                    gProjects[4, r].Value = f.result.Purpose;
                    gProjects[5, r].Value = f.result.Province;
                    gProjects[6, r].Value = f.result.StartDate.Value.ToString("dd MMM yyyy");

                    gProjects[7, r].Value = ncSystem.jsYN(f.result.Completed.ToString());
                    MessageBox.Show("Updated successfully", "Finish");
                }

                // Runs even when the dialog returned id 0, so the survey grid always follows the
                // row that was edited.
                loadLinkedSurveys(pid);
            }

            if (c == 2) //client
            {
                string cid = gProjects[8, r].Value.ToString();
                frmClient f = new frmClient(cid);
                f.ShowDialog();
            }

        }



        /// <summary>
        /// Opens frmUser for the id in hidden column 0. A positive newuser.Id triggers a full reload,
        /// after which the row with that id is found by string comparison, selected and scrolled
        /// into view.
        /// </summary>
        private void gUsers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int r = e.RowIndex;

            if (gUsers.RowCount == 0 || r < 0) return;
            if (gUsers[0, r].Value == null) return;

            string id = gUsers[0, r].Value.ToString();
            frmUser f = new frmUser(id);
            f.ShowDialog();

            User u = f.newuser;

            if (u.Id > 0)
            {
                loadUsers();

                //highlight that margin on screen
                gUsers.ClearSelection();
                for (int i = 0; i < gUsers.RowCount; i++)
                {
                    string xid = gUsers[0, i].Value.ToString();
                    if (xid == u.Id.ToString())
                    {
                        gUsers.Rows[i].Selected = true;
                        gUsers.FirstDisplayedScrollingRowIndex = i;
                        break;
                    }
                }
            }
        }

        private void btnLoadUsers_Click(object sender, EventArgs e)
        {
            loadUsers();
        }

        /// <summary>
        /// Refills gUsers from one fetch sorted by SortUsersByName. Active is shown as Yes or No,
        /// and reading .Value requires it to be set on every user.
        /// </summary>
        private void loadUsers()
        {
            this.Cursor = Cursors.WaitCursor;

            ncSystem.ClearGrid(gUsers);
            List<User> users = WebserviceHelper.GetItem(new User());
            users.Sort(new SortUsersByName());

            int i = -1;
            foreach (User user in users)
            {
                i++;
                gUsers.RowCount = i + 1;
                gUsers[0, i].Value = user.Id;
                gUsers[1, i].Value = user.Name;
                gUsers[2, i].Value = user.Surname;
                gUsers[3, i].Value = user.Cell;
                gUsers[4, i].Value = user.Username;
                gUsers[5, i].Value = "********"; // passwords are not shown

                if (user.Active.Value)
                    gUsers[6, i].Value = "Yes";
                else
                    gUsers[6, i].Value = "No";

                gUsers.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }

            this.Cursor = Cursors.Default;
        }

        private void btnNewUser_Click(object sender, EventArgs e)
        {
            // frmUser with id "0" creates a user. Any non-zero Id shows the success message, but only
            // a positive one reloads the grid and highlights the new row.
            frmUser f = new frmUser("0");
            f.ShowDialog();
            User u = f.newuser;

            if (u.Id != 0)
            {

                if (u.Id > 0)
                {
                    loadUsers();
                    //highlight that margin on screen
                    gUsers.ClearSelection();
                    for (int i = 0; i < gUsers.RowCount; i++)
                    {
                        string xid = gUsers[0, i].Value.ToString();
                        if (xid == u.Id.ToString())
                        {
                            gUsers.Rows[i].Selected = true;
                            gUsers.FirstDisplayedScrollingRowIndex = i;
                            break;
                        }
                    }
                }

                MessageBox.Show("Successfully added new user", "Finish");
            }
        }

        private void btnRefreshClients_Click(object sender, EventArgs e)
        {
            loadClients();
        }

    

        /// <summary>
        /// Edits the client through frmClient; the grid is not reloaded here, so edits show only
        /// after the next loadClients.
        /// </summary>
        private void gClients_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int r = e.RowIndex;

            if (gClients.RowCount == 0 || r < 0) return;
            if (gClients[0, r].Value == null) return;

            string id = gClients[0, r].Value.ToString();

            frmClient f = new frmClient(id);
            f.ShowDialog();
            if (f.newclient.Id > 0)
                MessageBox.Show("Updated successfully", "Finish");

        }

        /// <summary>
        /// Fills gLinkedProjects with the projects of the selected client, and skips while no cell
        /// is selected or the id cell is empty. Column 5 shows true once CompletedDate has
        /// passed. A client missing from the fetched list leaves column 1 empty
        /// through the ?. operator.
        /// </summary>
        private void gClients_SelectionChanged(object sender, EventArgs e)
        {
            if (gClients.SelectedCells.Count == 0)
                return;

            int row = gClients.SelectedCells[0].RowIndex;
            if (row == -1) return;

            if (gClients[0, row].Value == null || gClients[0, row].Value.ToString() == "")
            {
                return;
            }

            string cid = gClients[0, row].Value.ToString();

            ncSystem.ClearGrid(gLinkedProjects);

            List<Project> projects = WebserviceHelper.GetItem(new Project { ClientId = int.Parse(cid) });
            List<Client> clients = WebserviceHelper.GetItem(new Client());



            int i = -1;
            foreach (Project project in projects)
            {
                i++;
                gLinkedProjects.RowCount = i + 1;
                gLinkedProjects[0, i].Value = project.ProjectNumber;
                gLinkedProjects[1, i].Value = clients.Where(x => x.Id == project.ClientId).FirstOrDefault()?.ClientName;
                gLinkedProjects[2, i].Value = project.Description;
                gLinkedProjects[3, i].Value = project.Province;
                gLinkedProjects[4, i].Value = project.StartDate;
                gLinkedProjects[5, i].Value = project.CompletedDate <= DateTime.Now;
                gLinkedProjects.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }

        }

        private void gClients_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }


        private void btnRefreshUsers_Click(object sender, EventArgs e)
        {

        }

        private void saveDAT()
        {
            string f = jDAT;
            // Writes every jLocal entry as one line, and skips when jDAT is null.
            if (f == null) return;

            File.WriteAllLines(f, jLocal);
        }



        /// <summary>
        /// Keeps gLinkedSurveys in step with the selected project row. The capture, export and
        /// report handlers rely on this, because they read survey ids from gLinkedSurveys, not from
        /// the webservice.
        /// </summary>
        private void gProjects_SelectionChanged(object sender, EventArgs e)
        {
            if (gProjects.SelectedCells.Count == 0) return;
            int r = gProjects.SelectedCells[0].RowIndex;

            if (gProjects[0, r].Value == null || gProjects[0, r].Value.ToString() == "") return;

            loadLinkedSurveys(int.Parse(gProjects[0, r].Value.ToString()));
        }



        /// <summary>
        /// Clears first, so a null or empty result leaves an empty survey grid. Column 4 holds the
        /// captured date as dd MMM yyyy text, which btnCreateReport later parses back to decide
        /// whether data exists.
        /// </summary>
        private void loadLinkedSurveys(int lpid)
        {
            ncSystem.ClearGrid(gLinkedSurveys);


            List<Survey> surveys = WebserviceHelper.GetItem(new Survey { ProjectId = lpid });
            if (surveys == null || surveys.Count == 0)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            for (int i = 0; i < surveys.Count; i++)
            {
                gLinkedSurveys.RowCount = i + 1;
                gLinkedSurveys[0, i].Value = surveys[i].Id;
                gLinkedSurveys[1, i].Value = surveys[i].SurveyName;
                gLinkedSurveys[2, i].Value = surveys[i].Type;
                gLinkedSurveys[3, i].Value = surveys[i].Note;
                if (surveys[i].StartDate.Value.Year == 1961) //special code for not captured
                    gLinkedSurveys[4, i].Value = "";
                else
                    gLinkedSurveys[4, i].Value = surveys[i].StartDate.Value.ToString("dd MMM yyyy");
                gLinkedSurveys.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }


        }

        /// <summary>
        /// Acts on the first selected cell of gLinkedSurveys and, after confirmation, removes that
        /// row from the grid only; this method makes no webservice call.
        /// </summary>
        private void btnRemoveUser_Click(object sender, EventArgs e)
        {
            //assuming only one is selected
            int r = gLinkedSurveys.SelectedCells[0].RowIndex;
            if (gLinkedSurveys[0, r].Value == null ||
                gLinkedSurveys[0, r].Value.ToString() == "") return;



            DialogResult res = MessageBox.Show("Sure to remove the selected user from this project??",
                "REMOVE USER", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.No) return;

            gLinkedSurveys.Rows.RemoveAt(r);


        }

        private void cClientList_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Gate before data capture. It finds the role ids for Consultant and Team Leader by
        /// case-insensitive name, then requires that every survey row in gLinkedSurveys has a
        /// ProjectTeam entry for each role within this project. Any gap stops with a message;
        /// frmProjectData opens for the project id only when all surveys pass.
        /// </summary>
        private void btnUpdateSiteData_Click(object sender, EventArgs e)
        {
            if (gProjects.RowCount == 0) return;
            int r = gProjects.SelectedCells[0].RowIndex;
            if (gProjects[0, r].Value == null) return;

            int sid;


            int pid = ncSystem.StrInt(gProjects[0, r].Value.ToString()); //gets project id (NOT the project number!)

            int? usr_cons = 0; int? usr_leader = 0;

            //get roleid
            bool b1 = false, b2 = false;

            List<UserRole> roles = WebserviceHelper.GetItem(new UserRole());

            // If several roles share a name, the last one in the list wins.
            for (int i = 0; i < roles.Count; i++)
            {
                if (roles[i].Role.ToLower() == "consultant")
                {
                    usr_cons = roles[i].Id;
                }
                if (roles[i].Role.ToLower() == "team leader")
                {
                    usr_leader = roles[i].Id;
                }
            }

            // Either id left at 0 makes the product 0. With consultant 3 and team leader 5 the
            // product is 15 and the check passes; with no team leader it is 3 * 0 = 0 and the
            // method stops.
            if ((usr_cons * usr_leader) == 0)
            {
                MessageBox.Show("Existing roles do not contain 'Consultant' and 'Team Leader' ?",
                    "Invalid");
                return;
            }

            //check that each survey has required roles linked

            List<ProjectTeam> pteam = WebserviceHelper.GetItem(new ProjectTeam { ProjectId = pid });

            // b1 and b2 are reset for each survey, so one survey lacking either role fails the
            // whole check even when others are complete. With no survey rows the loop is skipped
            // and the dialog opens.
            for (int i = 0; i < gLinkedSurveys.RowCount; i++)
            {
                sid = ncSystem.StrInt(gLinkedSurveys[0, i].Value.ToString());
                b1 = false; b2 = false;
                for (int y = 0; y < pteam.Count; y++)
                {
                    //check for consultant
                    if (pteam[y].SurveyId == sid &&
                       pteam[y].UserRoleId == usr_cons)
                    {
                        b1 = true;
                    }
                    if (pteam[y].SurveyId == sid &&
                       pteam[y].UserRoleId == usr_leader)
                    {
                        b2 = true;
                    }
                }

                if (!b1 || !b2)
                {
                    MessageBox.Show("Not each survey has a Consultant and Team Leader linked?",
                        "Rectify in Projectr view");
                    return;
                }

            }

            //alles good then go

            frmProjectDataInput f = new frmProjectDataInput(pid);
            f.ShowDialog();


        }

        private void btnShowConfigSettings_Click(object sender, EventArgs e)
        {

            frmConfig f = new frmConfig();
            f.ShowDialog();

        }


        /// <summary>
        /// Reads the settings file left by the login step, decrypts it and splits it on '#': field
        /// 0 is the SMS key and field 1 the SMS password. The file is then deleted unless a marker
        /// file exists, so a second start without logging in again shows the re-login message and
        /// returns false. It also tests internet access for SL6 and blanks the labels that
        /// main_Load fills next.
        /// </summary>
        private bool loadSettings()
        {
            //method1 account based
            string fil = ncSystem.GetCurrDir() + "momentum.dat";

            if (!File.Exists(fil))
            {
                MessageBox.Show("No data settings received from login page?", "RE-LOGIN PLEASE");
                return false;
            }

            jsettings = new settings();
            string all = File.ReadAllText(fil);
            all = ncSystem.DecryptString(all, true);

            string[] fields = all.Split('#');
            jsettings.smskey = fields[0];
            jsettings.smspwd = fields[1];
            jsettings.smstoken = "";

            //now delete settings file:
            if (!File.Exists("c:\\temp\\jdoe.nol"))
                File.Delete(fil);


            xinternetok = ncSystem.CheckForInternetConnection(true);
            if (xinternetok)
            {
                SL6.BackColor = Color.Green;
                SL6.Text = "Internet OK";
            }
            else
            {
                SL6.BackColor = Color.Red;
                SL6.Text = "NO Internet";
            }


            SL2.Text = "no projects selected";
            SL3.Text = "";
            SL4.Text = "";
            SL5.Text = "";
            SL7.Text = "";

            return true;
        }

        private void btnNewClient_Click(object sender, EventArgs e)
        {
            // frmClient with id "0" adds a client. A positive Id reloads the list, then selects
            // and scrolls to the new row; selecting it also fires gClients_SelectionChanged, which
            // loads its linked projects.
            frmClient f = new frmClient("0");
            f.ShowDialog();

            Client p = f.newclient; //.Id == 0 if nothing happened

            if (p.Id > 0)
            {
                MessageBox.Show("Added new client successfully", "Finish");
                loadClients(); //reload full list and...

                //highlight that margin on screen
                gClients.ClearSelection();
                for (int i = 0; i < gClients.RowCount; i++)
                {
                    string xid = gClients[0, i].Value.ToString();
                    if (xid == p.Id.ToString())
                    {
                        gClients.Rows[i].Selected = true;
                        gClients.FirstDisplayedScrollingRowIndex = i;
                        break;
                    }
                }
            }
        }

        private void lInstrumentation_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

    

        private void btnAddNewInstrument_Click(object sender, EventArgs e)
        {

        }

        private void btnUpdateInstrument_Click(object sender, EventArgs e)
        {

        }

        private void btnLoadInstruments_Click(object sender, EventArgs e)
        {

        }

        private void btnRemoveInstrument_Click(object sender, EventArgs e)
        {

        }

        private void btnInstruments_Click(object sender, EventArgs e)
        {
            frmInstruments f = new frmInstruments();
            f.ShowDialog();
        }

        private void btnProjectReport_Click(object sender, EventArgs e)
        {
            if (gProjects.RowCount == 0) return;
            int r = gProjects.SelectedCells[0].RowIndex;
            if (gProjects[0, r].Value == null) return;

            int pid = int.Parse(gProjects[0, r].Value.ToString());
            // getprojectreport is given the project id from hidden column 0, and the file it
            // returns is shown through openNotepad.
            string file = projectreports.getprojectreport(pid);

            ncSystem.openNotepad(file, "PROJECT");

        }

        private void tsEmailManagement_Click(object sender, EventArgs e)
        {

        }

        private void tsSMSManagement_Click(object sender, EventArgs e)
        {

        }

     

        private void btnTemplates_Click_1(object sender, EventArgs e)
        {
            frmSurvey f = new frmSurvey();
            f.ShowDialog();
        }

        private void btnLists_Click(object sender, EventArgs e)
        {
            frmLinkList f = new frmLinkList(0);
            f.ShowDialog();
        }

        private void btnReports_Click(object sender, EventArgs e)
        {
            // Shows the whereami trace, then opens a new login form without waiting on it; this
            // form stays open behind it.
            MessageBox.Show(whereami);

            //close session
            frmLogin pm = new frmLogin();
            pm.Show();
        }

       

        /// <summary>
        /// Builds a four-line summary from the selected row (project number, client, purpose, start
        /// date) and a comma list of survey ids. Every survey must have a captured date: dd MMM
        /// yyyy text parses to its own year and passes. A blank cell fails TryParse, which sets log
        /// to DateTime.MinValue, year 1, so the 1950 starting value never reaches the check and the
        /// report is refused.
        /// </summary>
        private void btnCreateReport_Click(object sender, EventArgs e)
        {
            int r = gProjects.SelectedCells[0].RowIndex;
            if (r == -1 || gProjects[0, r].Value == null ||
                gProjects[0, r].Value.ToString() == "")
            {
                MessageBox.Show("Select valid project with linked surveys please", "Invalid Selection");
                return;
            }

            int pid = ncSystem.StrInt(gProjects[0, r].Value.ToString()); //gets project id (NOT the project number!)



            //get extra data
            string projectdata = "Project No " +
                gProjects[1, r].Value.ToString() + Environment.NewLine;

            projectdata += "Client " +
                gProjects[2, r].Value.ToString() + Environment.NewLine;

            projectdata += "Purpose " +
                gProjects[4, r].Value.ToString() + Environment.NewLine;

            projectdata += "Started " +
                gProjects[6, r].Value.ToString() + Environment.NewLine;



            //get the selected surveys
            if (gLinkedSurveys.RowCount == 0 || gLinkedSurveys[0, 0].Value == null ||
                gLinkedSurveys[0, 0].Value.ToString() == "")
            {
                // Only row 0 is tested here; the loop below checks the date of every row.
                MessageBox.Show("No surveys linked?", "Invalid Selection");
                return;
            }


            DateTime log;
            string sids = "";

            //ok then do it

            for (int i = 0; i < gLinkedSurveys.RowCount; i++)
            {

                // Ids gather with a leading comma: surveys 12 and 15 give ",12,15", which the
                // Substring(1) below trims to "12,15".
                sids = sids + "," + gLinkedSurveys[0, i].Value.ToString();

                //check data captured
                log = new DateTime(1950, 1, 1);
                DateTime.TryParse(gLinkedSurveys[4, i].Value.ToString(), out log);
                if (log.Year < 2000)  {  MessageBox.Show("Not all surveys have data?", "Invalid"); return; }
            }

            // sids is empty only when the grid has no rows, since each pass adds at least a comma.
            if (sids == "") { MessageBox.Show("No surveys?", "Invalid"); return; }

            //build string
            sids = sids.Substring(1); //strip comma

            frmCreateReport f = new frmCreateReport(pid, projectdata, "Report for: " + gProjects[2, r].Value.ToString(), sids);
            f.ShowDialog();


        }

        /// <summary>
        /// Runs the same role checks as btnUpdateSiteData, and also records the consultant and team
        /// leader user ids. Each id must resolve to exactly one User, whose full name goes into the
        /// header text. ExportProject receives that text, the client name, the project number, the
        /// project id and a .dt path named after the project number.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (gProjects.RowCount == 0) return;
            int r = gProjects.SelectedCells[0].RowIndex;
            if (gProjects[0, r].Value == null) return;

            int sid;


            int pid = ncSystem.StrInt(gProjects[0, r].Value.ToString()); //gets project id (NOT the project number!)

            int? usr_cons = 0; int? usr_leader = 0;

            //get roleid
            bool b1 = false, b2 = false;

            List<UserRole> roles = WebserviceHelper.GetItem(new UserRole());

            for (int i = 0; i < roles.Count; i++)
            {
                if (roles[i].Role.ToLower() == "consultant")
                {
                    usr_cons = roles[i].Id;
                }
                if (roles[i].Role.ToLower() == "team leader")
                {
                    usr_leader = roles[i].Id;
                }
            }

            if ((usr_cons * usr_leader) == 0)
            {
                MessageBox.Show("Existing roles do not contain 'Consultant' and 'Team Leader' ?",
                    "Invalid");
                return;
            }

            //check that each survey has required roles linked

            int? s1 = 0, s2 = 0;

            List<ProjectTeam> pteam = WebserviceHelper.GetItem(new ProjectTeam { ProjectId = pid });

            for (int i = 0; i < gLinkedSurveys.RowCount; i++)
            {
                sid = ncSystem.StrInt(gLinkedSurveys[0, i].Value.ToString());
                b1 = false; b2 = false;
                for (int y = 0; y < pteam.Count; y++)
                {
                    //check for consultant
                    if (pteam[y].SurveyId == sid &&
                       pteam[y].UserRoleId == usr_cons)
                    {
                        b1 = true;
                        // s1 and s2 are overwritten on every match, so after the loop they hold
                        // the users linked to the last survey row.
                        s1 = pteam[y].UserId;
                    }
                    if (pteam[y].SurveyId == sid &&
                       pteam[y].UserRoleId == usr_leader)
                    {
                        b2 = true;
                        s2 = pteam[y].UserId;
                    }
                }

                if (!b1 || !b2)
                {
                    MessageBox.Show("Not each survey has a Consultant and Team Leader linked?",
                        "Rectify in Projectr view");
                    return;
                }

            }

            //get user names
            List<User> users = WebserviceHelper.GetItem(new User { Id = s1 });
            // A count other than 1, whether none or several, stops the export before any dialog
            // opens.
            if (users.Count != 1)
            {
                MessageBox.Show("Cannot find consultant in database?", "Error"); return;
            }
            string consult = users[0].Name + " " + users[0].Surname;


            users = WebserviceHelper.GetItem(new User { Id = s2 });
            if (users.Count != 1)
            {
                MessageBox.Show("Cannot find team leader in database?", "Error"); return;
            }
            string leader = users[0].Name + " " + users[0].Surname;

            string header = "Project No: " + gProjects[1, r].Value.ToString() + Environment.NewLine +
                "Client: " + gProjects[2, r].Value.ToString() + Environment.NewLine +
                "PO No: " + gProjects[3, r].Value.ToString() + Environment.NewLine +
                "Consultant: " + consult + Environment.NewLine +
                "Team leader: " + leader + Environment.NewLine;

            string exportfile = "c:\\temp\\" + gProjects[1, r].Value.ToString() + ".dt";

            //alles good then go
            ExportProject f = new ExportProject(header, gProjects[2, r].Value.ToString(),
                gProjects[1, r].Value.ToString(),
                header, pid, exportfile);

            f.ShowDialog();

        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (gProjects.RowCount == 0) return;
            int r = gProjects.SelectedCells[0].RowIndex;
            if (gProjects[0, r].Value == null) return;

            // Passes the hidden project id and the visible project number to frmImportData; no
            // role check runs before an import.
            int pid = ncSystem.StrInt(gProjects[0, r].Value.ToString()); //gets project id (NOT the project number!)
            string pno = gProjects[1, r].Value.ToString();

            frmImportData f = new frmImportData(pid, pno);
            f.ShowDialog();

        }

        /// <summary>
        /// Needs a selected row. On a successful DeleteItem the row is removed locally and
        /// renumgrid renumbers the row headers, so no reload is needed.
        /// </summary>
        private void btnDeleteUser_Click(object sender, EventArgs e)
        {
            if (gUsers.RowCount == 0) return;

            if (gUsers.SelectedRows.Count == 0) return;

            int r = gUsers.SelectedCells[0].RowIndex;

            if (gUsers[0, r].Value == null) return;

            int xid = ncSystem.StrInt(gUsers[0, r].Value.ToString());
            string user = gUsers[1, r].Value.ToString();

            DialogResult xr = MessageBox.Show("Sure to delete '" + user + "' ?", "DELETE USER",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (xr == DialogResult.No) return;

            DeleteObject dr = WebserviceHelper.DeleteItem(new User { Id = xid });
            if (!dr.DeleteStatus)
            {
                MessageBox.Show("Cannot delete selected user", "Error");
            }
            else
            {
                MessageBox.Show("Deleted user", "Success");
                gUsers.Rows.RemoveAt(r);
                ncSystem.renumgrid(gUsers);
            }
        }

        /// <summary>
        /// Static helper usable from other forms: it returns the typed text only when the dialog
        /// closes with OK, else lDefault. jInputBox below relies on the dialog's own result flag
        /// instead of DialogResult.
        /// </summary>
        public static string jInput(string lPrompt, string lCaption, string lDefault)
        {
            frmInput input = new frmInput(lPrompt, lCaption, lDefault);
            if (input.ShowDialog() == DialogResult.OK)
                return input.InputText;
            else
                return lDefault;
        }

        public static string jInputBox(string lPrompt, string lCaption,
            string lDefault, bool showlarge)
        {
            frmInputBox input = new frmInputBox(lPrompt, lCaption, lDefault, showlarge);
            input.ShowDialog();

            if (input.result)
                return input.InputText;
            else
                return lDefault;
        }

        private void btnExportProjects_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Function not authorised", "Error");
        }
    }
}
