/*
 * Checks the pages a user passes before any connection: the start tab, Next and Back, the About
 * you fields read from the registry, and how the server type and authentication change the
 * connection boxes. Parallel runs are turned off for the assembly because each Wizard answers
 * every open form in the process, so two wizards at once would catch each other's dialogs. Every
 * test opens its own Wizard and disposes it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Database_Storage_Analyzer.Tests
{
    //Start, navigation, About you and the connection settings: the pages that need no database.
    public class WizardTests
    {
        [Fact]
        public void StartShowsOnlyTheIntroduction()
        {
            using (Wizard wizard = new Wizard())
            {
                TabControl tabs = wizard.Get<TabControl>("mainTab");
                // Only the introduction exists at start; later pages are added as Next is clicked.
                Assert.Single(tabs.TabPages);
                Assert.Equal("Introduction", wizard.Page);
                Assert.StartsWith("Welcome", wizard.Text("Intro"));
            }
        }

        [Fact]
        public void NextAndBackWalkThePagesInOrder()
        {
            using (Wizard wizard = new Wizard())
            {
                wizard.Raise("introNext_Click");
                Assert.Equal("About you", wizard.Page);
                wizard.Raise("aboutNext_Click");
                Assert.Equal("Connection details", wizard.Page);
                wizard.Raise("connectionBack_Click");
                Assert.Equal("About you", wizard.Page);
                wizard.Raise("aboutBack_Click");
                Assert.Equal("Introduction", wizard.Page);
                // Going back keeps the pages already added, so three remain.
                Assert.Equal(3, wizard.Get<TabControl>("mainTab").TabPages.Count);
            }
        }

        [Fact]
        public void AboutYouComesFromTheRegistry()
        {
            const string key = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
            // Opens the key under HKEY_LOCAL_MACHINE, creating it if absent; this needs write
            // access there.
            using (RegistryKey values = Registry.LocalMachine.CreateSubKey(key))
            {
                values.SetValue("RegisteredOwner", "Ada Lovelace");
                // false keeps it from throwing when the value is already gone.
                values.DeleteValue("RegisteredOrganization", false);
            }
            using (Wizard wizard = new Wizard())
            {
                Assert.Equal("Ada Lovelace", wizard.Text("name"));
                Assert.Equal("", wizard.Text("company"));
            }
            // With the whole key removed, a new wizard has no owner name to show.
            Registry.LocalMachine.DeleteSubKeyTree(key);
            using (Wizard wizard = new Wizard())
                Assert.Equal("", wizard.Text("name"));
        }

        [Fact]
        public void DatabaseTypeAndAuthenticationSetTheConnectionBoxes()
        {
            using (Wizard wizard = new Wizard())
            {
                wizard.Raise("introNext_Click");
                wizard.Raise("aboutNext_Click");
                ComboBox dataserver = wizard.Get<ComboBox>("dataserver");
                ComboBox authentication = wizard.Get<ComboBox>("authentication");
                Assert.Equal("1433", wizard.Text("port"));
                Assert.True(authentication.Visible);

                // Index 0 is Windows authentication, which disables the username and password
                // boxes.
                authentication.SelectedIndex = 0;
                Assert.False(wizard.Get<TextBox>("username").Enabled);
                Assert.False(wizard.Get<TextBox>("password").Enabled);
                Assert.Equal("Windows", wizard.Get<string>("mode"));

                // Server type 1 switches the port to 1521, hides the authentication box and
                // enables the username again.
                dataserver.SelectedIndex = 1;
                Assert.Equal("1521", wizard.Text("port"));
                Assert.False(authentication.Visible);
                Assert.True(wizard.Get<TextBox>("username").Enabled);

                // Switching back restores port 1433 and resets the mode to "SQL Server".
                dataserver.SelectedIndex = 0;
                Assert.Equal("1433", wizard.Text("port"));
                Assert.True(authentication.Visible);
                Assert.Equal("SQL Server", wizard.Get<string>("mode"));
            }
        }
    }
}
