/*
 * Holds four integers for a control's position and size, shown as grid-editable properties under
 * one globalized category, and notifies listeners whenever a value is assigned. Each property
 * writes its backing field first and then invokes its own private delegate with the stored value,
 * so subscribers attached through the matching event receive the new number. Subscribers are added
 * or removed through explicit event accessors that combine handlers onto those private delegate
 * fields.
 */
using System.ComponentModel;

namespace ValneFen.UIDesignAttri
{
    class YBTextProperty : GlobalizedObject
    {
        /// <summary>
        /// Top值变化委托事件
        /// </summary>
        /// <param name="yb_top"></param>
        public delegate void YB_Top_ChangedHandler(int yb_top);
        /// <summary>
        /// Private multicast backing field; the explicit accessors below add and remove handlers on
        /// it, and the setter invokes it directly, which outside code cannot do through the event
        /// itself.
        /// </summary>
        YB_Top_ChangedHandler YB_Top_Changed_Event;
        public event YB_Top_ChangedHandler YB_Top_Changed
        {
            add { YB_Top_Changed_Event += value; }
            remove { YB_Top_Changed_Event -= value; }
        }
        

        /// <summary>
        /// Left值变化委托事件
        /// </summary>
        /// <param name="yb_left"></param>
        public delegate void YB_Left_ChangedHandler(int yb_left);
        YB_Left_ChangedHandler YB_Left_Changed_Event;
        public event YB_Left_ChangedHandler YB_Left_Changed
        {
            add { YB_Left_Changed_Event += value; }
            remove { YB_Left_Changed_Event -= value; }
        }

        /// <summary>
        /// Width值变化委托事件
        /// </summary>
        /// <param name="yb_width"></param>
        public delegate void YB_Width_ChangedHandler(int yb_width);
        YB_Width_ChangedHandler YB_Width_Changed_Event;
        public event YB_Width_ChangedHandler YB_Width_Changed
        {
            add { YB_Width_Changed_Event += value; }
            remove { YB_Width_Changed_Event -= value; }
        }

        /// <summary>
        /// Height值变化委托事件
        /// </summary>
        /// <param name="yb_height"></param>
        public delegate void YB_Height_ChangedHandler(int yb_height);
        YB_Height_ChangedHandler YB_Height_Changed_Event;
        public event YB_Height_ChangedHandler YB_Height_Changed
        {
            add { YB_Height_Changed_Event += value; }
            remove { YB_Height_Changed_Event -= value; }
        }

        int g_yb_top;
        [Description("x")]
        [DisplayName("x")]
        [GlobalizedCategory("Size Location")]
        public int YB_Top
        {
            set
            {
                // Stored before the callback so a handler that reads YB_Top back sees the new
                // value; the callback fires on every assignment, even an unchanged one, so setting
                // 5 twice calls the handlers twice.
                g_yb_top = value;
                // Skipped when no handler is attached, since invoking a null delegate would throw.
                if (YB_Top_Changed_Event != null)
                    YB_Top_Changed_Event(g_yb_top);

            }
            get
            {
                return g_yb_top;
            }
        }

        int g_yb_left;
        [DisplayName("y")]
        [GlobalizedCategory("Size Location")]
        [Description("y")]
        public int YB_Left
        {
            set
            {
                g_yb_left = value;
                if (YB_Left_Changed_Event != null)
                    YB_Left_Changed_Event(g_yb_left);
            }
            get
            {
                return g_yb_left;
            }
        }

        int g_yb_width;
        [DisplayName("Width")]
        [Description("Width")]
        [GlobalizedCategory("Size Location")]
        public int YB_Width
        {
            set
            {
                // Same store-then-notify order as the other three setters.
                g_yb_width = value;
                if (YB_Width_Changed_Event != null)
                    YB_Width_Changed_Event(g_yb_width);
            }
            get
            {
                return g_yb_width;
            }
        }

        int g_yb_height;
        [DisplayName("Height")]
        [GlobalizedCategory("Size Location")]
        [Description("Height")]
        public int YB_Height
        {
            set
            {
                g_yb_height = value;
                if (YB_Height_Changed_Event != null)
                    YB_Height_Changed_Event(g_yb_height);
            }
            get
            {
                return g_yb_height;
            }
        }
    }
}
