using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DynamicTypeDescriptor;
using ValneFen.YBProgram;
using YBUIDesignControl_v2;
using Xunit;
using static ValneFen.Tests.ProgramHost;

namespace ValneFen.Tests
{
    // The design jobs of the main window on the default project (Group-1 › Screen-1 › Program-1):
    // areas added the way the toolbar adds them, then shown in the property grid or moved with the
    // mouse on the design canvas.
    [Collection("FmMain_v2")]
    public class DesignTests
    {
        private static object Call(FmMain_v2 main, string name, params object[] args)
        {
            return typeof(FmMain_v2).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, args);
        }

        // Selects Program-1 and clicks the toolbar button of the given area; returns the new node.
        private static TreeNode AddArea(FmMain_v2 main, string button_handler)
        {
            TreeView tree = ProgramHost.FindTree(main);
            TreeNode program = tree.Nodes[0].Nodes[0].Nodes[0];
            tree.SelectedNode = program;
            Call(main, button_handler, null, EventArgs.Empty);
            Application.DoEvents();
            Assert.Equal(program, tree.SelectedNode.Parent);
            return tree.SelectedNode;
        }

        // The program a first start makes has no play-aging dates yet: selecting it (as every area
        // job begins) shows today to a year on, as for a program added later.
        [Fact]
        public void SelectingTheDefaultProgramShowsItsPlayAgingFromToday()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeView tree = ProgramHost.FindTree(main);
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal(DateTime.Today, Field<DateTimePicker>(main, "dtPik_program_PlayAging_Start").Value.Date);
                Assert.Equal(DateTime.Today.AddYears(1), Field<DateTimePicker>(main, "dtPik_program_PlayAging_End").Value.Date);
                main.Dispose();
            });
        }

        // The property grid of the main window's property area shows a time area's properties
        // category by category in the order of their Id attributes. Nothing in the program calls
        // YB_FmMain_Init_Set_UI_PropertyGrid, which makes that grid (without it every
        // YB_FmMain_PropertyGrid_Set_* does nothing), so the test calls it first.
        [Fact]
        public void TimeAreaPropertiesComeInTheOrderOfTheirIds()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                Call(main, "YB_FmMain_Init_Set_UI_PropertyGrid");
                TreeNode node = AddArea(main, "toolStripButton_Add_Time_Click");
                YBTimePanel time = Assert.IsType<YBTimePanel>(node.Tag);
                Call(main, "YB_FmMain_PropertyGrid_Set_YBTimePanelProperty", time, (YBScreen)node.Parent.Parent.Tag);

                PropertyGrid grid = Field<PropertyGrid>(main, "g_YB_PropertyGrid");
                GridItem root = grid.SelectedGridItem;
                while (root.Parent != null)
                {
                    root = root.Parent;
                }
                List<string> labels = new List<string>();
                List<IdAttribute> ids = new List<IdAttribute>();
                foreach (GridItem category in root.GridItems)
                {
                    labels.Add("[" + category.Label.Trim('\u200B') + "]");
                    foreach (GridItem item in category.GridItems)
                    {
                        labels.Add(item.Label.Trim('\u200B'));
                        ids.Add((IdAttribute)item.PropertyDescriptor.Attributes[typeof(IdAttribute)]);
                    }
                }
                Assert.Equal(new[] { "[Size Location]", "x", "y", "Width", "Height", "[Background Setup]", "Background Color", "Transparency", "[Font Properties]" },
                    labels.Take(9));
                Assert.Equal(ids.OrderBy(i => i.CategoryId).ThenBy(i => i.PropertyId), ids);
                main.Dispose();
            });
        }

        // A picture area dragged with the mouse on the canvas (through the canvas's move control)
        // by 10 screen pixels at the canvas zoom moves 10 pixels right in the program.
        [Fact]
        public void DraggingAPictureAreaMovesItInTheProgram()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeNode node = AddArea(main, "toolStripButton_Add_Picture_Click");
                YBPicture picture = Assert.IsType<YBPicture>(node.Tag);
                int dx = (int)Math.Round(10 * ((YBScreen)node.Parent.Parent.Tag).soft_zoom_times);
                YBDesignCtrlPicture area = Field<YBDesignForm>(main, "g_YB_Current_DesignForm").Controls
                    .OfType<YBDesignCtrlPicture>().Single(c => c.YB_CsGuid == picture.csGuid);
                int x = picture.x;

                Mouse(area, "OnMouseDown", 5, 5);
                Mouse(area, "OnMouseMove", 5 + dx, 5);
                Mouse(area, "OnMouseUp", 5, 5);
                Assert.Equal(x + 10, ((YBPicture)node.Tag).x);
                main.Dispose();
            });
        }

        private static void Mouse(Control control, string name, int x, int y)
        {
            typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }
    }
}
