/*
 * Checks that GobalData.allcatalog translates message ids by the current thread's UI culture and
 * that Localizer translates a whole form, menus included, then puts it back. Both tests change
 * Thread.CurrentThread.CurrentUICulture and restore the saved culture in a finally block, because
 * that culture is thread state that later tests on the same thread would also see. The second test
 * depends on the order Localize, Revert, Localize, all with one ObjectPropertiesStore, which is
 * what lets Revert bring back the English texts.
 */
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using GNU.Gettext;
using GNU.Gettext.WinForms;
using Xunit;

namespace ValneFen.Tests
{
    public class TranslationTests
    {
        // GobalData.allcatalog is a GettextResourceManager made with no arguments in the assembly that
        // holds the 002 catalogs; messages go through GetString, often through a ResourceManager cast.
        [Fact]
        public void MessagesComeFromTheCatalogOfTheUICulture()
        {
            GettextResourceManager catalog = GobalData.allcatalog;
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            // The finally block runs even when an assertion throws, so a failed check cannot leave
            // "de" or "zh-CHT" as the thread's UI culture.
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                Assert.Equal("Programminfo prüfen", catalog.GetString("CheckCurrProgramInfo"));
                Assert.Equal("Verbindung", ((ResourceManager)catalog).GetString("Connect"));
                // An id that no catalog holds comes back from GetString unchanged rather than as
                // null or an error.
                Assert.Equal("No such message", catalog.GetString("No such message"));
                // ValneFen_de holds "Text Mode" with an empty translation: the English text stays.
                Assert.Equal("Text Mode", catalog.GetString("Text Mode"));

                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CHT");
                Assert.Equal("節目管理", catalog.GetString("Program Management"));
                // Under "en" the expected text is the id itself.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                Assert.Equal("Program Management", catalog.GetString("Program Management"));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }

        // Each form calls Localizer.Localize(this, GobalData.allcatalog, store); FmMain_v2 calls
        // Revert before localising again when the language changes.
        [Fact]
        public void LocalizeTranslatesAFormWithItsMenuAndRevertPutsItBack()
        {
            GettextResourceManager catalog = GobalData.allcatalog;
            // Localize records the texts it replaces in this store and Revert reads them back, so
            // the same instance must be passed to both.
            ObjectPropertiesStore store = new ObjectPropertiesStore();
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            using (Form form = new Form { Text = "Connect" })
            {
                MenuStrip menu = new MenuStrip();
                ToolStripMenuItem user = new ToolStripMenuItem("User Management");
                ToolStripMenuItem delete = new ToolStripMenuItem("User Delete");
                // The nested drop-down item shows that Localize reaches menu items below the
                // MenuStrip, not only the entries in Controls.
                user.DropDownItems.Add(delete);
                menu.Items.Add(user);
                Panel panel = new Panel();
                Button button = new Button { Text = "Logout" };
                // The button sits inside a panel, so its translation shows that Localize walks
                // into child controls.
                panel.Controls.Add(button);
                form.Controls.Add(panel);
                form.Controls.Add(menu);
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CHT");
                    Localizer.Localize(form, catalog, store);
                    Assert.Equal("連接", form.Text);
                    Assert.Equal("用戶管理", user.Text);
                    Assert.Equal("用戶刪除", delete.Text);
                    Assert.Equal("退出登錄", button.Text);

                    // The culture switches to German before Revert, yet Revert is expected to
                    // restore English, so it must take its texts from the store and not from the
                    // catalog.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                    Localizer.Revert(form, store);
                    Assert.Equal("Connect", form.Text);
                    Assert.Equal("User Delete", delete.Text);
                    Assert.Equal("Logout", button.Text);
                    // After Revert the controls hold the English ids again, so localising under
                    // "de" looks up "Connect" and "User Delete" rather than the Chinese texts.
                    Localizer.Localize(form, catalog, store);
                    Assert.Equal("Verbindung", form.Text);
                    Assert.Equal("Benutzer löschen", delete.Text);
                }
                finally
                {
                    Thread.CurrentThread.CurrentUICulture = saved;
                }
            }
        }
    }
}
