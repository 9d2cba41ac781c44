/*
 * Tests the main window and the dialogs for clients, users, instruments, settings, input boxes and
 * linked lists. Each test fills the dialog's controls from a Ui.OnDialog handler and clicks its
 * buttons. Each test then checks the message the code showed last (Ui.Last), the grids, and the
 * records read back through WebserviceHelper. Dispose clears the handler after each test, so no
 * handler carries over into the next test of the "Konsult" collection. Type, Enter and RowOf are
 * small helpers for an input box answer, an instrument entry and a grid row lookup.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KonsultApp.BusinessObjects.DTO;
using Xunit;

namespace KonsultApp.Tests
{
    /// <summary>
    /// Sharing the collection with CaptureTests keeps the two classes from running at the same
    /// time, since both set the static Ui.OnDialog.
    /// </summary>
    [Collection("Konsult")]
    public class DialogsTests : IDisposable
    {
        /// <summary>
        /// xUnit calls Dispose after each test of this class.
        /// </summary>
        public void Dispose()
        {
            Ui.OnDialog = null;
        }

        [Fact]
        public void Client_is_added_then_edited_and_shows_in_the_grid_and_combo_after_a_refresh()
        {
            MainForm main = Ui.OpenMain();
            // This handler serves the new-client dialog that btnNewClient opens, filling the name,
            // phone and contact and then saving.
            Ui.OnDialog = f =>
            {
                Ui.Get<TextBox>(f, "txtName").Text = "Delta Geotech";
                Ui.Get<TextBox>(f, "txtTel").Text = "011 555 0101";
                Ui.Get<TextBox>(f, "txtContact").Text = "J. Dube";
                Ui.Click(f, "btnSave_Click");
            };
            Ui.Click(main, "btnNewClient_Click");
            Assert.Equal("Finish: Added new client successfully", Ui.Last);
            Client added = Assert.Single(WebserviceHelper.GetItem(new Client { ClientName = "Delta Geotech" }));
            // The test expects CompanyId 1 and a creation date, although the dialog sets neither
            // field.
            Assert.Equal(1, added.CompanyId);
            Assert.NotNull(added.DateCreated);

            Ui.OnDialog = f =>
            {
                Ui.Get<TextBox>(f, "txtName").Text = "Delta Geotechnical";
                Ui.Click(f, "btnSave_Click");
            };
            // Column 1 of gClients holds the client name, which RowOf uses to find the row to
            // double-click.
            Ui.Call(main, "gClients_CellDoubleClick", null, new DataGridViewCellEventArgs(1, RowOf(main, "gClients", 1, "Delta Geotech")));
            Assert.Equal("Finish: Updated successfully", Ui.Last);

            Ui.Click(main, "btnRefreshClients_Click");
            int r = RowOf(main, "gClients", 1, "Delta Geotechnical");
            // The project is added straight to the store after the refresh, so the selection
            // change that follows must load the linked projects itself.
            WebserviceHelper.AddItem(new Project { ProjectNumber = "DG-1", ClientId = added.Id, StartDate = DateTime.Today.AddYears(-1), CompletedDate = DateTime.Today.AddDays(-1) });
            DataGridView gc = Ui.Get<DataGridView>(main, "gClients");
            gc.CurrentCell = gc[1, r];
            Ui.Click(main, "gClients_SelectionChanged");
            // The test expects true in column 5 of the linked project's row for a project that has
            // a completion date.
            Assert.Equal(true, Ui.Get<DataGridView>(main, "gLinkedProjects")[5, 0].Value);
            foreach (string grid in new[] { "gProjects", "gClients", "gUsers" }) // a header double-click does nothing
                Ui.Call(main, grid + "_CellDoubleClick", null, new DataGridViewCellEventArgs(1, -1));
            Assert.Equal("011 555 0101", Ui.Get<DataGridView>(main, "gClients")[2, r].Value);
            Assert.Contains("Delta Geotechnical", Ui.Get<ToolStripComboBox>(main, "cClientList").Items.Cast<object>().Select(i => i.ToString()));
            Client edited = WebserviceHelper.GetItem(new Client { Id = added.Id })[0];
            Assert.Equal("J. Dube", edited.Contact);
            // Editing keeps DateCreated and never makes DateEdited earlier.
            Assert.Equal(added.DateCreated, edited.DateCreated);
            Assert.True(edited.DateEdited >= added.DateEdited);
            main.Hide();
        }

        [Fact]
        public void Client_without_a_name_and_user_without_a_username_are_refused()
        {
            // The argument "0" opens an empty client form. Saving it without a name stores
            // nothing, and newclient keeps a null Id.
            var client = new frmClient("0");
            client.Show();
            Ui.Click(client, "btnSave_Click");
            Assert.Equal("Invalid: Client name required", Ui.Last);
            Assert.Null(client.newclient.Id);
            client.Dispose();

            var user = new frmUser("0");
            user.Show();
            Ui.Get<TextBox>(user, "txtName").Text = "Nameless";
            Ui.Click(user, "btnSave_Click");
            Assert.Equal("Invalid: Username required", Ui.Last);
            // A user with a name but no username is also refused, keeping Id 0 and storing no
            // record.
            Assert.Equal(0, user.newuser.Id);
            Assert.Empty(WebserviceHelper.GetItem(new User { Name = "Nameless" }));
            user.Dispose();
        }

        [Fact]
        public void User_is_added_edited_deactivated_and_deleted()
        {
            MainForm main = Ui.OpenMain();
            Ui.OnDialog = f =>
            {
                Ui.Get<TextBox>(f, "txtName").Text = "Thandi";
                Ui.Get<TextBox>(f, "txtSurname").Text = "Mokoena";
                Ui.Get<TextBox>(f, "txtUsername").Text = "thandi";
                Ui.Get<TextBox>(f, "txtPassword").Text = "pw1";
                Ui.Click(f, "btnSave_Click");
            };
            Ui.Click(main, "btnNewUser_Click");
            Assert.Equal("Finish: Successfully added new user", Ui.Last);
            DataGridView g = Ui.Get<DataGridView>(main, "gUsers");
            // Column 4 of gUsers holds the username. Column 6 shows "Yes" for an active user.
            int r = RowOf(main, "gUsers", 4, "thandi");
            Assert.Equal("Yes", g[6, r].Value);
            // The typed password must not appear in column 5.
            Assert.DoesNotContain("pw1", Ui.Column(g, 5));

            Ui.OnDialog = f =>
            {
                Ui.Get<TextBox>(f, "txtCell").Text = "0821112222";
                Ui.Get<CheckBox>(f, "chkActive").Checked = false;
                Ui.Click(f, "btnSave_Click");
            };
            Ui.Call(main, "gUsers_CellDoubleClick", null, new DataGridViewCellEventArgs(1, r));
            // The row is looked up again, since the grid is reloaded after the edit.
            r = RowOf(main, "gUsers", 4, "thandi");
            Assert.Equal("0821112222", g[3, r].Value);
            Assert.Equal("No", g[6, r].Value);
            // The edited row stays selected. btnDeleteUser then removes that selected user.
            Assert.True(g.Rows[r].Selected);
            User edited = Assert.Single(WebserviceHelper.GetItem(new User { Username = "thandi" }));
            Assert.Equal("Mokoena", edited.Surname);
            Assert.False(edited.Active);

            Ui.Click(main, "btnDeleteUser_Click");
            Assert.Equal("Success: Deleted user", Ui.Last);
            Assert.Empty(WebserviceHelper.GetItem(new User { Username = "thandi" }));
            Assert.DoesNotContain("thandi", Ui.Column(g, 4));
            main.Hide();
        }

        [Fact]
        public void Instruments_are_added_edited_deleted_and_counted_on_the_next_start()
        {
            var f = new frmInstruments();
            f.Show();
            Enter(f, "Theodolite", "T-100", new DateTime(2026, 1, 15));
            Enter(f, "Anemometer", "A-7", new DateTime(2025, 11, 3));
            DataGridView g = Ui.Get<DataGridView>(f, "gInstruments");
            // Anemometer was entered second yet is listed first.
            Assert.True(Ui.Column(g, 1).ToList().IndexOf("Anemometer") < Ui.Column(g, 1).ToList().IndexOf("Theodolite"));

            // Double-clicking loads the row's fields into the edit boxes. Saving then updates the
            // same record, so only one Theodolite is stored.
            Ui.Call(f, "gInstruments_CellDoubleClick", null, new DataGridViewCellEventArgs(1, Ui.Column(g, 1).ToList().IndexOf("Theodolite")));
            Assert.Equal("T-100", Ui.Get<TextBox>(f, "txtSerial").Text);
            Assert.Equal(new DateTime(2026, 1, 15), Ui.Get<DateTimePicker>(f, "dtCalibrated").Value.Date);
            Ui.Get<TextBox>(f, "txtSerial").Text = "T-200";
            Ui.Click(f, "btnSave_Click");
            Instrument edited = Assert.Single(WebserviceHelper.GetItem(new Instrument { InstrumentName = "Theodolite" }));
            Assert.Equal("T-200", edited.SerialNumber);
            Assert.Equal("T-200", g[3, Ui.Column(g, 1).ToList().IndexOf("Theodolite")].Value);

            g.CurrentCell = g[1, Ui.Column(g, 1).ToList().IndexOf("Anemometer")];
            Ui.Click(f, "btnDelete_Click");
            Assert.Equal("DELETE INSTRUMENT: Sure to delete 'Anemometer' ?", Ui.Last);
            Assert.DoesNotContain("Anemometer", Ui.Column(g, 1));
            Assert.Empty(WebserviceHelper.GetItem(new Instrument { InstrumentName = "Anemometer" }));
            f.Dispose();

            MainForm main = Ui.OpenMain();
            // A new main window shows the stored instrument count in its status bar, as in "3
            // Instrumentation".
            Assert.Equal(WebserviceHelper.GetItem(new Instrument()).Count + " Instrumentation", Ui.Get<ToolStripStatusLabel>(main, "SL4").Text);
            main.Hide();
        }

        [Fact]
        public void Changed_setting_holds_after_a_restart()
        {
            string old = Properties.Settings.Default.smsURL;
            try
            {
                var f = new frmConfig();
                f.Show();
                Ui.Get<TextBox>(f, "txtSmsURL").Text = "http://127.0.0.1:9/sms/";
                Ui.Click(f, "btnSave_Click");
                Assert.Equal("Config settings: Settings saved; they apply from the next start", Ui.Last);

                // An unsaved change followed by Reload replaces the in-memory value with the
                // stored one, so the new form must read the saved URL.
                Properties.Settings.Default.smsURL = "not saved";
                Properties.Settings.Default.Reload();
                var again = new frmConfig();
                again.Show();
                Assert.Equal("http://127.0.0.1:9/sms/", Ui.Get<TextBox>(again, "txtSmsURL").Text);
                again.Dispose();
            }
            finally
            {
                // Restores the old URL and saves it, so no later run starts with the test value.
                Properties.Settings.Default.smsURL = old;
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void Input_boxes_give_the_typed_text_on_OK_and_the_default_on_cancel()
        {
            bool multiline = false;
            Ui.OnDialog = f =>
            {
                // With true as the last argument, jInputBox shows a multiline box, and the text
                // returned on OK keeps its line break.
                multiline = Ui.Get<TextBox>(f, "txtInput").Multiline;
                Ui.Get<TextBox>(f, "txtInput").Text = "Cracked plaster\r\nin two rooms";
                Ui.Click(f, "btnOK_Click");
            };
            Assert.Equal("Cracked plaster\r\nin two rooms", MainForm.jInputBox("Finding", "TEXT INPUT", "old", true));
            Assert.True(multiline);

            Ui.OnDialog = f =>
            {
                Ui.Get<TextBox>(f, "txtInput").Text = "typed";
                Ui.Click(f, "btnCancel_Click");
            };
            // On cancel the default "12" is returned, not the typed text. The same handler is
            // still set for jInput, which also returns its default.
            Assert.Equal("12", MainForm.jInputBox("Value", "VALUE INPUT", "12", false));
            Assert.Equal("old", MainForm.jInput("Edit list", "EDIT", "old"));
        }

        [Fact]
        public void Linked_list_is_made_and_renamed()
        {
            // List id 0 opens the form without a list selected.
            var f = new frmLinkList(0);
            f.Show();
            Type("Soil types");
            Ui.Click(f, "btnNewList_Click");
            ListBox lists = Ui.Get<ListBox>(f, "lList");
            lists.SelectedIndex = lists.FindStringExact("Soil types");
            Assert.NotEqual(-1, lists.SelectedIndex);

            Type("Soil classes");
            // Double-clicking the selected list renames it from the next input box. The old name
            // must then be gone from the store.
            Ui.Click(f, "lList_DoubleClick");
            Assert.Equal("Soil classes", lists.SelectedItem.ToString());
            Assert.Empty(WebserviceHelper.GetItem(new LinkedList { LinkedListName = "Soil types" }));
            Assert.Single(WebserviceHelper.GetItem(new LinkedList { LinkedListName = "Soil classes" }));
            f.Dispose();
        }

        [Fact]
        public void Linked_list_item_is_added_edited_and_deleted()
        {
            LinkedList list = WebserviceHelper.AddItem(new LinkedList { LinkedListName = "Roof defects" });
            var f = new frmLinkList(list.Id.Value);
            f.Show();
            DataGridView g = Ui.Get<DataGridView>(f, "gListItems");

            // btnNew clears the item fields, and btnSubmit stores them as a new item of the form's
            // list.
            Ui.Click(f, "btnNew_Click");
            Ui.Get<TextBox>(f, "txtAbr").Text = "R1";
            Ui.Get<TextBox>(f, "txtFinding").Text = "Loose sheets";
            Ui.Get<TextBox>(f, "txtRecommendation").Text = "Fasten";
            Ui.Click(f, "btnSubmit_Click_1");
            Assert.Equal(new[] { "R1" }, Ui.Column(g, 1));

            // After double-clicking row 0, btnSubmit updates that item instead of adding one, so a
            // single item remains.
            Ui.Call(f, "gListItems_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 0));
            Ui.Get<TextBox>(f, "txtFinding").Text = "Loose roof sheets";
            Ui.Click(f, "btnSubmit_Click_1");
            Assert.Equal("Loose roof sheets", g[2, 0].Value);
            Assert.Equal("Loose roof sheets", Assert.Single(WebserviceHelper.GetItem(new LinkedListItem { LinkedListId = list.Id })).Finding);

            g.CurrentCell = g[1, 0];
            Ui.Click(f, "btnDelete_Click");
            Assert.Equal(0, g.RowCount);
            Assert.Empty(WebserviceHelper.GetItem(new LinkedListItem { LinkedListId = list.Id }));
            f.Dispose();
        }

        [Fact]
        public void Linked_list_items_are_imported_from_a_three_column_csv()
        {
            LinkedList list = WebserviceHelper.AddItem(new LinkedList { LinkedListName = "Wall defects" });
            string csv = Path.Combine(Directory.GetCurrentDirectory(), "walls.csv");
            // There are four lines after the header, and one of them has only two columns.
            File.WriteAllLines(csv, new[] { "Abr,Finding,Recommendation", "W1,Damp,Seal", "W2,Cracks,Fill", "bad,line", "W3,Peeling paint,Repaint" });
            var f = new frmLinkList(list.Id.Value);
            f.Show();
            Ui.OnDialog = d =>
            {
                Ui.PickFile(d, csv);
            };
            Ui.Click(f, "btnImportCSV_Click");
            // The confirmation counts all four lines, yet only the three lines with three columns
            // become items.
            Assert.Equal("IMPORT ITEMS: Sure to import 4 items to selected Wall defects ?", Ui.Last);
            Assert.Equal(new[] { "W1", "W2", "W3" }, Ui.Column(Ui.Get<DataGridView>(f, "gListItems"), 1));
            Assert.Equal(3, WebserviceHelper.GetItem(new LinkedListItem { LinkedListId = list.Id }).Count);
            f.Dispose();
        }

        /// <summary>The next input box gets this text and OK.</summary>
        static void Type(string text)
        {
            // This replaces any earlier handler, so it answers every input box that opens until it
            // is set again.
            Ui.OnDialog = f =>
            {
                Ui.Get<TextBox>(f, "txtInput").Text = text;
                Ui.Click(f, "btnOK_Click");
            };
        }

        /// <summary>
        /// Clicks New before filling the fields, so each call saves a separate instrument with the
        /// type "Survey".
        /// </summary>
        static void Enter(frmInstruments f, string name, string serial, DateTime calibrated)
        {
            Ui.Click(f, "btnNew_Click");
            Ui.Get<TextBox>(f, "txtName").Text = name;
            Ui.Get<TextBox>(f, "txtType").Text = "Survey";
            Ui.Get<TextBox>(f, "txtSerial").Text = serial;
            Ui.Get<DateTimePicker>(f, "dtCalibrated").Value = calibrated;
            Ui.Click(f, "btnSave_Click");
        }

        static int RowOf(MainForm main, string grid, int column, string value)
        {
            // Gives -1 when no cell in the column holds the value.
            return Array.IndexOf(Ui.Column(Ui.Get<DataGridView>(main, grid), column), value);
        }
    }
}
