// Stand-in for the maker's YBUIDesignControl_v2 library: the colour drop-down
// (YBColorComBox.ColorComboBox). It lists the basic LED colours, or every named web colour when
// Extended is set, and raises ColorChanged whenever SelectedColor changes, by the user or by code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace YBUIDesignControl_v2.YBColorComBox
{
    public class ColorChangeArgs : EventArgs
    {
    }

    public delegate void ColorChangedHandler(object sender, ColorChangeArgs e);

    public class ColorComboBox : UserControl
    {
        private static readonly Color[] YB_BASIC_COLORS = { Color.Black, Color.White, Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Fuchsia, Color.Aqua };

        private readonly ComboBox g_yb_combo = new ComboBox();
        private Color g_yb_selected_color = Color.Black;
        private bool g_yb_extended;

        public event ColorChangedHandler ColorChanged;

        public ColorComboBox()
        {
            g_yb_combo.Dock = DockStyle.Fill;
            g_yb_combo.DropDownStyle = ComboBoxStyle.DropDownList;
            g_yb_combo.DrawMode = DrawMode.OwnerDrawFixed;
            g_yb_combo.DrawItem += YB_Combo_DrawItem;
            g_yb_combo.SelectedIndexChanged += YB_Combo_SelectedIndexChanged;
            Controls.Add(g_yb_combo);
            YB_Fill_Colors();
        }

        /// <summary>
        /// 扩展颜色: list every named web colour instead of the basic ones.
        /// </summary>
        public bool Extended
        {
            get { return g_yb_extended; }
            set { g_yb_extended = value; YB_Fill_Colors(); }
        }

        public Color SelectedColor
        {
            get { return g_yb_selected_color; }
            set
            {
                bool changed = value.ToArgb() != g_yb_selected_color.ToArgb();
                g_yb_selected_color = value;
                YB_Select_Color();
                if (changed && ColorChanged != null)
                {
                    ColorChanged(this, new ColorChangeArgs());
                }
            }
        }

        private void YB_Fill_Colors()
        {
            List<Color> colors = new List<Color>(YB_BASIC_COLORS);
            if (g_yb_extended)
            {
                foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
                {
                    Color c = Color.FromKnownColor(known);
                    if (!c.IsSystemColor && c.A == 255 && !colors.Exists(x => x.ToArgb() == c.ToArgb()))
                    {
                        colors.Add(c);
                    }
                }
            }
            g_yb_combo.Items.Clear();
            foreach (Color c in colors)
            {
                g_yb_combo.Items.Add(c);
            }
            YB_Select_Color();
        }

        // 选中当前颜色; 列表中没有的颜色加到列表末尾
        private void YB_Select_Color()
        {
            for (int i = 0; i < g_yb_combo.Items.Count; i++)
            {
                if (((Color)g_yb_combo.Items[i]).ToArgb() == g_yb_selected_color.ToArgb())
                {
                    g_yb_combo.SelectedIndex = i;
                    return;
                }
            }
            g_yb_combo.SelectedIndex = g_yb_combo.Items.Add(g_yb_selected_color);
        }

        private void YB_Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 代码选中时颜色不变, 保留调用者给的 Color 值
            if (g_yb_combo.SelectedIndex >= 0 && ((Color)g_yb_combo.SelectedItem).ToArgb() != g_yb_selected_color.ToArgb())
            {
                SelectedColor = (Color)g_yb_combo.SelectedItem;
            }
        }

        private void YB_Combo_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                Color c = (Color)g_yb_combo.Items[e.Index];
                Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 24, e.Bounds.Height - 4);
                using (SolidBrush brush = new SolidBrush(c))
                {
                    e.Graphics.FillRectangle(brush, swatch);
                }
                e.Graphics.DrawRectangle(Pens.Gray, swatch);
                TextRenderer.DrawText(e.Graphics, c.Name, e.Font, new Point(swatch.Right + 4, e.Bounds.Y), e.ForeColor);
            }
        }
    }
}
