/*
 * Checks the options window's starting values and how its radio button and check box change them,
 * reading and acting on every control through Ui on the one shared UI thread.
 */
using System.Windows.Forms;
using Xunit;

namespace BackupHelper.Tests
{
    public class FormOptionsTests
    {
        // Appliquer ends in Application.Restart, which would restart the test run: it is not pressed.
        [Fact]
        public void ShowsTheSettingsAndTheirToggles()
        {
            // Open returns only once the window is visible, so the reads below see it shown.
            FormOptions form = Ui.Open(() => new FormOptions());
            try
            {
                // The controls are fetched once by reflection, but their properties are read
                // afresh on the UI thread at each assert.
                TextBox ip = Ui.Field<TextBox>(form, "IPtextBox"), password = Ui.Field<TextBox>(form, "PasswdtextBox");
                Assert.True(Ui.On(form, () => Ui.Field<RadioButton>(form, "USBradioButton").Checked));
                Assert.Equal("127.0.0.1", Ui.On(form, () => ip.Text));
                Assert.False(Ui.On(form, () => ip.Enabled));
                Assert.Equal("alpine", Ui.On(form, () => password.Text));
                Assert.True(Ui.On(form, () => password.UseSystemPasswordChar));

                Ui.On(form, () => Ui.Field<RadioButton>(form, "WifiradioButton").PerformClick());
                Assert.True(Ui.On(form, () => ip.Enabled));
                Assert.Equal("", Ui.On(form, () => ip.Text));

                Ui.On(form, () => Ui.Field<CheckBox>(form, "PasswdcheckBox").Checked = true);
                Assert.False(Ui.On(form, () => password.UseSystemPasswordChar));
            }
            finally
            {
                // Closing in finally keeps a failed assert from leaving this window open among
                // Application.OpenForms for later tests.
                Ui.Close(form);
            }
        }
    }
}
