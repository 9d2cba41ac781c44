/*
 * Covers startup and the service layer: a full login that must open the main window with its grids
 * and status labels filled from the web service, the login refusals, the generic add, find, update
 * and delete helpers, and the SMS gateway. Controls are found and handlers invoked by name through
 * the Ui helpers, and the last message shown is read from Ui.Last. Being in the "Konsult"
 * collection, these tests don't run in parallel with the report tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KonsultApp.BusinessObjects.DTO;
using Xunit;

namespace KonsultApp.Tests
{
    [Collection("Konsult")]
    public class StartTests
    {
        [Fact]
        public void Login_opens_the_main_window_filled_from_the_service()
        {
            Client client = WebserviceHelper.AddItem(new Client { ClientName = "Acme Mining", CompanyId = 1, Active = true });
            WebserviceHelper.AddItem(new Project { ProjectNumber = "P-START", ClientId = client.Id, StartDate = DateTime.Today, Completed = false });
            // Has no StartDate, to show that undated projects are still listed.
            WebserviceHelper.AddItem(new Project { ProjectNumber = "P-UNDATED", ClientId = client.Id, Completed = false });

            var login = new frmLogin();
            login.Show();
            Ui.Get<TextBox>(login, "txtUser").Text = "admin";
            Ui.Get<TextBox>(login, "txtPassword").Text = "admin";
            Ui.Click(login, "btnLogin_Click");

            // Last() picks the window this login opened, since earlier tests can leave hidden
            // MainForms open.
            MainForm main = Application.OpenForms.OfType<MainForm>().Last();
            Assert.False(login.Visible);
            Assert.False(File.Exists(ncSystem.GetCurrDir() + "momentum.dat")); // read and removed by the main window
            Assert.Contains(Ui.Column(Ui.Get<DataGridView>(main, "gClients"), 1), v => v == "Acme Mining");
            Assert.Contains(Ui.Column(Ui.Get<DataGridView>(main, "gUsers"), 4), v => v == "admin");
            Assert.Contains(Ui.Column(Ui.Get<DataGridView>(main, "gProjects"), 1), v => v == "P-START");
            Assert.Contains(Ui.Column(Ui.Get<DataGridView>(main, "gProjects"), 1), v => v == "P-UNDATED");
            // The count is taken from the service rather than fixed, because other tests add
            // surveys.
            Assert.Equal(WebserviceHelper.GetItem(new Survey()).Count + " Surveys", Ui.Get<ToolStripStatusLabel>(main, "SL3").Text);
            Assert.EndsWith(" Templates", Ui.Get<ToolStripStatusLabel>(main, "SL5").Text);
            // The same 250 balance the SMS test expects from the gateway.
            Assert.Equal("250 SMS credits", Ui.Get<ToolStripStatusLabel>(main, "SL7").Text);

            // Each show button makes its panel visible and hides the one shown before.
            Ui.Click(main, "btnShowUsers_Click");
            Assert.True(Ui.Get<Panel>(main, "pusers").Visible);
            Assert.False(Ui.Get<Panel>(main, "pProjects").Visible);
            Ui.Click(main, "btnShowClients_Click");
            Assert.True(Ui.Get<Panel>(main, "pClients").Visible);
            Ui.Click(main, "btnShowReports_Click");
            Assert.True(Ui.Get<Panel>(main, "pReports").Visible);
            Ui.Click(main, "btnShowProjects_Click");
            Assert.True(Ui.Get<Panel>(main, "pProjects").Visible);
            Assert.False(Ui.Get<Panel>(main, "pReports").Visible);
            main.Hide();
            login.Dispose();
        }

        [Fact]
        public void Login_refuses_a_wrong_password_and_an_empty_field()
        {
            var login = new frmLogin();
            login.Show();
            Ui.Get<TextBox>(login, "txtUser").Text = "admin";
            // The password is left empty.
            Ui.Click(login, "btnLogin_Click");
            Assert.Equal("Invalid: Enter user name and password please", Ui.Last);

            Ui.Get<TextBox>(login, "txtPassword").Text = "wrong";
            Ui.Click(login, "btnLogin_Click");
            Assert.Equal("LOGIN FAILED: Login failed, check user name and password", Ui.Last);
            Assert.True(login.Visible);
            login.Dispose();
            // Checks that the right credentials still log in after the failed attempts.
            Assert.True(ServiceFixture.Login("admin", "admin"));
        }

        [Fact]
        public void Webservice_items_are_found_by_field_added_updated_and_deleted()
        {
            Instrument added = WebserviceHelper.AddItem(new Instrument { InstrumentName = "Lux meter", SerialNumber = "LX-1", DateCalibrated = new DateTime(2026, 3, 1) });
            // The & = # characters check that a lookup by these fields still finds exactly this
            // item.
            Instrument noise = WebserviceHelper.AddItem(new Instrument { InstrumentName = "Noise & vibration meter", SerialNumber = "NM=1 #2" });
            Assert.True(added.Id > 0);
            Assert.Equal(noise.Id, Assert.Single(WebserviceHelper.GetItem(new Instrument { InstrumentName = noise.InstrumentName, SerialNumber = noise.SerialNumber })).Id);

            added.SerialNumber = "LX-2";
            // Passing an item that already has an Id updates it, keeping the same Id, rather than
            // inserting a new one.
            Instrument updated = WebserviceHelper.AddItem(added);
            Assert.Equal(added.Id, updated.Id);

            var found = WebserviceHelper.GetItem(new Instrument { Id = added.Id });
            Assert.Equal("LX-2", Assert.Single(found).SerialNumber);
            // Compared in UTC, so a local-to-UTC conversion on the way through doesn't fail the
            // check.
            Assert.Equal(new DateTime(2026, 3, 1).ToUniversalTime(), found[0].DateCalibrated.Value.ToUniversalTime());

            Assert.True(WebserviceHelper.DeleteItem(new Instrument { Id = added.Id }).DeleteStatus);
            Assert.Empty(WebserviceHelper.GetItem(new Instrument { Id = added.Id }));
            // A second delete of the same Id reports false.
            Assert.False(WebserviceHelper.DeleteItem(new Instrument { Id = added.Id }).DeleteStatus);
        }

        [Fact]
        public void Sms_gateway_gives_a_token_and_the_balance_and_refuses_a_wrong_key()
        {
            var account = new settings { smskey = Properties.Settings.Default.smskey, smspwd = Properties.Settings.Default.smspwd };
            account.smstoken = SMS.gettoken(account);
            // Failure is reported as a string starting with "error", not as an exception.
            Assert.False(account.smstoken.StartsWith("error"));
            Assert.Equal(250m, SMS.CheckBalance(account));

            Assert.StartsWith("error", SMS.gettoken(new settings { smskey = "other", smspwd = account.smspwd }));
            // An unknown token gives a balance of 0.
            Assert.Equal(0m, SMS.CheckBalance(new settings { smstoken = "unknown" }));
        }
    }
}
