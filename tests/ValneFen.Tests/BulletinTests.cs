using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValneFen.YBProgram;
using XPTable.Models;
using Xunit;

namespace ValneFen.Tests
{
    // Bulletin management (main menu › bulletins: Fm_Bulletins, its XPTable of bulletins and
    // Fm_AddBulletin), driven by clicks on the dialogs' buttons and the table's cells.
    [Collection("FmMain_v2")]
    public class BulletinTests
    {
        // Two bulletins added through Fm_AddBulletin show as two rows; row 2's Edit button opens the
        // second bulletin and its Delete button removes row 2, so closing keeps only the first one.
        [Fact]
        public void TwoAddedBulletinsShowAsTwoRowsAndRow2sButtonsActOnRow2()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                string first = "t7_first_" + Guid.NewGuid().ToString("N").Substring(0, 6), second = first.Replace("first", "second");
                string[] shown = null, left = null;
                string edited = null;
                Once<Fm_Bulletins>(fm =>
                {
                    Table table = (Table)fm.Controls.Find("table_Bulletins", true)[0];
                    Add(fm, first);
                    Add(fm, second);
                    shown = Names(table);
                    Once<Fm_AddBulletin>(ed => { edited = ed.Controls.Find("txtBox_BulletinName", true)[0].Text; ed.Close(); },
                        () => ClickCell(table, 1, 4));
                    ClickCell(table, 1, 6);
                    left = Names(table);
                    fm.Close();
                }, () => Invoke(main, "bulletinManageToolStripMenuItem_Click"));

                Assert.Equal(new[] { first, second }, shown);
                Assert.Equal(second, edited);
                Assert.Equal(new[] { first }, left);
                string xml = (string)typeof(FmMain_v2).GetField("g_yb_appsoft_project_program_soft_xml_file", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                string bulletins = Path.Combine(Path.GetDirectoryName(xml.Replace('\\', '/')), "resource", "bulletin");
                Assert.True(File.Exists(Path.Combine(bulletins, first + ".bull")));
                Assert.False(File.Exists(Path.Combine(bulletins, second + ".bull")));
                main.Dispose();
            });
        }

        // A bulletin edited under a new name shows that name in its row, and closing keeps the
        // renamed file.
        [Fact]
        public void ARenamedBulletinKeepsItsRowAndFile()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                string name = "t36_" + Guid.NewGuid().ToString("N").Substring(0, 6), renamed = name + "_renamed";
                string[] shown = null;
                Once<Fm_Bulletins>(fm =>
                {
                    Table table = (Table)fm.Controls.Find("table_Bulletins", true)[0];
                    Add(fm, name);
                    Once<Fm_AddBulletin>(ed =>
                    {
                        ed.Controls.Find("txtBox_BulletinName", true)[0].Text = renamed;
                        ((Button)ed.Controls.Find("btn_Enter", true)[0]).PerformClick();
                    }, () => ClickCell(table, table.TableModel.Rows.Count - 1, 4));
                    shown = Names(table);
                    fm.Close();
                }, () => Invoke(main, "bulletinManageToolStripMenuItem_Click"));

                Assert.Contains(renamed, shown);
                Assert.DoesNotContain(name, shown);
                string xml = (string)typeof(FmMain_v2).GetField("g_yb_appsoft_project_program_soft_xml_file", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(xml.Replace('\\', '/')), "resource", "bulletin", renamed + ".bull")));
                main.Dispose();
            });
        }

        // Two bulletins sent to the screens ticked for them land on the card of Screen-1
        // (127.0.0.1); Screen-2 (127.0.0.3, no card) fails, and Send failed sends to it alone again.
        // Sending the second bulletin to Screen-1 neither uploads the first one again nor leaves it
        // on the card.
        [Fact]
        public void BulletinsReachTheTickedScreenAndSendFailedRetriesOnlyTheFailedOne()
        {
            ProgramHost.OnMain((main, tree) =>
            {
                tree.SelectedNode = tree.Nodes[0];
                ProgramHost.Call(main, "FmMain_Add_Screen_Click");
                ((YBScreen)tree.Nodes[0].Nodes[1].Tag).ip = "127.0.0.3";
                main.GetType().GetMethod("FmMain_Save_Group_Node_Info", ProgramHost.Any, null, Type.EmptyTypes, null).Invoke(main, null);
                string first = "t20_first_" + Guid.NewGuid().ToString("N").Substring(0, 6), second = first.Replace("first", "second");
                Func<string, bool> on_card = name => Directory.GetFiles(ProgramHost.Card, name + ".bull", SearchOption.AllDirectories).Length > 0;
                bool sent = false, failed = false, resent = true, retried = false, alone = false;
                Once<Fm_Bulletins>(fm =>
                {
                    Table bulletins = (Table)fm.Controls.Find("table_Bulletins", true)[0];
                    Table screens = (Table)fm.Controls.Find("table_Screens", true)[0];
                    Func<int, string> result = row => screens.TableModel.Rows[row].Cells[5].Text;
                    Add(fm, first);
                    Add(fm, second);
                    Tick(bulletins, 0, 2);
                    ProgramHost.Click(fm, "btn_Send_Bulletins");
                    sent = ProgramHost.WaitFor(() => result(0) == "Success" && result(1) == "Failed") && on_card(first);
                    failed = result(1) == "Failed";
                    foreach (string file in Directory.GetFiles(ProgramHost.Card, first + ".bull", SearchOption.AllDirectories))
                    {
                        File.Delete(file);
                    }
                    ProgramHost.Click(fm, "btn_Send_Faild_Bulletin");
                    retried = ProgramHost.WaitFor(() => result(1) == "Failed");
                    resent = on_card(first) || result(0) != "Success";
                    Tick(bulletins, 1, 1);
                    File.WriteAllText(Path.Combine(ProgramHost.Card, "bulletin", first + ".bull"), "");
                    ProgramHost.Click(fm, "btn_Send_Bulletins");
                    alone = ProgramHost.WaitFor(() => result(0) == "Success" && on_card(second)) && !on_card(first);
                    fm.Close();
                }, () => Invoke(main, "bulletinManageToolStripMenuItem_Click"));
                Assert.True(sent);
                Assert.True(failed);
                Assert.True(retried);
                Assert.False(resent);
                Assert.True(alone);
            });
        }

        // The row's Screen button, ticking the first count screens of the project in Fm_Screen.
        private static void Tick(Table bulletins, int row, int count)
        {
            Once<Fm_Screen>(fm =>
            {
                TreeView list = (TreeView)fm.Controls.Find("treeView_group_screen", true)[0];
                foreach (TreeNode node in list.Nodes[0].Nodes)
                {
                    node.StateImageIndex = node.Index < count ? 2 : 3;
                }
                ((Button)fm.Controls.Find("btn_Enter", true)[0]).PerformClick();
            }, () => ClickCell(bulletins, row, 5));
        }

        private static string[] Names(Table table)
        {
            return table.TableModel.Rows.Cast<Row>().Select(r => r.Cells[1].Text).ToArray();
        }

        // Add Bulletin, then fills the name and text of Fm_AddBulletin and presses OK.
        private static void Add(Form fm, string name)
        {
            Once<Fm_AddBulletin>(add =>
            {
                add.Controls.Find("txtBox_BulletinName", true)[0].Text = name;
                add.Controls.Find("richTextBox_Context", true)[0].Text = "text of " + name;
                ((Button)add.Controls.Find("btn_Enter", true)[0]).PerformClick();
            }, () => ((Button)fm.Controls.Find("btn_AddBulletin", true)[0]).PerformClick());
        }

        // A left click in the middle of the cell (row, column), as the table receives it.
        private static void ClickCell(Table table, int row, int column)
        {
            Column[] columns = table.ColumnModel.Columns;
            int x = columns.Take(column).Sum(c => c.Width) + columns[column].Width / 2;
            int y = (row + 1) * table.TableModel.RowHeight + table.TableModel.RowHeight / 2;
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        private static void Invoke(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        // Runs open (which shows the modal dialog T) and acts once on T when it shows; unlike
        // ProgramHost.OnDialog it leaves the other dialogs open, as these nest.
        private static void Once<T>(Action<T> act, Action open) where T : Form
        {
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (form != null)
                    {
                        timer.Stop();
                        act(form);
                    }
                };
                timer.Start();
                open();
            }
        }
    }
}
