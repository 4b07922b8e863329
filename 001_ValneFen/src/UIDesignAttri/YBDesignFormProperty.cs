/*
 * Holds the size, position and controller connection settings of a designed form as an object
 * meant for a property grid. Each value is kept once in a private field and usually exposed twice.
 * A browsable read-only property carries an IdAttribute, a display name, a category and a
 * description. A hidden Browsable(false) "Display" twin has a setter that writes the same field.
 * Code changes values through the Display properties, and the grid shows the result through the
 * read-only ones.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DynamicTypeDescriptor;

namespace ValneFen.UIDesignAttri
{
    /// <summary>
    /// Inherits GlobalizedObject; the DisplayName, GlobalizedCategory and Description attributes on
    /// each property below set how it is labelled and grouped in a grid.
    /// </summary>
    class YBDesignFormProperty:GlobalizedObject
    {
        /// <summary>
        /// Holds the descriptor that ProviderInstaller.Install returns for this instance; it stays
        /// null when the four-argument constructor is used, because that path never calls Install.
        /// </summary>
        public DynamicCustomTypeDescriptor m_dctd;

        public YBDesignFormProperty()
        {
            m_dctd = ProviderInstaller.Install(this);
        }

        /// <summary>
        /// Overwrites the four size and location field initializers, since those run before this
        /// body; new YBDesignFormProperty(10, 20, 300, 400) gives left 10, top 20, width 300,
        /// height 400. It does not chain to the parameterless constructor.
        /// </summary>
        public YBDesignFormProperty(int yb_left,int yb_top,int yb_width,int yb_height)
        {
            this.yb_form_left = yb_left;
            this.yb_form_top = yb_top;
            this.yb_form_width = yb_width;
            this.yb_form_height = yb_height;
        }

        #region custom events
        /// <summary>
        /// Each event is typed by a delegate declared below whose single parameter carries one
        /// value: an int for position, size and port events, a Color for colour events, a bool for
        /// visibility and autosize. The layout event is spelled YB_BackgroudImageLayout_Changed,
        /// unlike its delegate, so subscribers must use that name.
        /// </summary>
        public event YB_Top_ChangedHandler YB_Top_Changed;
        public event YB_Left_ChangedHandler YB_Left_Changed;
        public event YB_Width_ChangedHandler YB_Width_Changed;
        public event YB_Height_ChangedHandler YB_Height_Changed;
        public event YB_AutoSize_ChangedHandler YB_AutoSize_Changed;
        public event YB_BackColor_ChangedHandler YB_BackColor_Changed;
        public event YB_BackgroundImage_ChangedHandler YB_BackgroundImage_Changed;
        public event YB_BackgroundImageVisable_ChangedHandler YB_BackgroundImageVisable_Changed;
        public event YB_BackgroundImageLayout_ChangedHandler YB_BackgroudImageLayout_Changed;
        public event YB_GridVisable_ChangedHandler YB_GridVisable_Changed;
        public event YB_GridColor_ChangedHandler YB_GridColor_Changed;
        public event YB_IP_ChangedHandler YB_IP_Changed;
        public event YB_TcpPort_ChangedHandler YB_TcpPort_Changed;
        public event YB_UdpPort_ChangedHandler YB_UdpPort_Changed;
        public event YB_FtpPort_ChangedHandler YB_FtpPort_Changed;

        public delegate void YB_Top_ChangedHandler(int yb_top);
        public delegate void YB_Left_ChangedHandler(int yb_left);
        public delegate void YB_Width_ChangedHandler(int yb_width);
        public delegate void YB_Height_ChangedHandler(int yb_height);
        public delegate void YB_AutoSize_ChangedHandler(bool yb_autosize);
        public delegate void YB_BackColor_ChangedHandler(Color yb_color);
        public delegate void YB_BackgroundImage_ChangedHandler(string yb_backimage_path);
        public delegate void YB_BackgroundImageVisable_ChangedHandler(bool yb_visable);
        public delegate void YB_BackgroundImageLayout_ChangedHandler(ImageLayout yb_image_layout);
        public delegate void YB_GridVisable_ChangedHandler(bool yb_visable);
        public delegate void YB_GridColor_ChangedHandler(Color yb_color);
        public delegate void YB_IP_ChangedHandler(string yb_ip);
        public delegate void YB_TcpPort_ChangedHandler(int yb_tcp_port);
        public delegate void YB_UdpPort_ChangedHandler(int yb_udp_port);
        public delegate void YB_FtpPort_ChangedHandler(int yb_ftp_port);
        #endregion

        /// <summary>
        /// Defaults apply when no constructor argument replaces them: an 800 by 200 form at left
        /// 80, top 120. The ports default to TCP 5005, UDP 5007 and FTP 21, the standard FTP
        /// control port.
        /// </summary>
        int yb_form_left=80;
        int yb_form_top=120;
        int yb_form_width=800;
        int yb_form_height=200;
        Image yb_form_background_image = null;
        bool yb_form_autosize=false;
        /// <summary>
        /// With no initializer this takes the enum's zero value, ImageLayout.None.
        /// </summary>
        ImageLayout yb_form_backgroud_image_layout;
        String yb_ip="192.168.0.199";
        int yb_tcp_port = 5005;
        int yb_udp_port = 5007;
        int yb_ftp_port = 21;

	    Color yb_form_backcolor = Color.Black;
	    bool yb_form_backgroud_image_visable = true;
	    bool yb_form_grid_visable = true;
	    Color yb_form_grid_color = Color.White;


        #region define  global Form properties

        /// <summary>
        /// Left and Top have only hidden properties, so position never appears in the grid but can
        /// still be read and written in code.
        /// </summary>
        [Browsable(false)]
        [DisplayName("Display Left")]
        [GlobalizedCategory("Size Location")]
        [Description("Display Left")]
        public int YB_Display_Left
        {
            get
            {
                return this.yb_form_left;
            }
            set
            {
                this.yb_form_left = value;
            }
        }

        [Browsable(false)]
        [DisplayName("Display Top")]
        [GlobalizedCategory("Size Location")]
        [Description("Display Top")]
        public int YB_Display_Top
        {
            get
            {
                return this.yb_form_top;
            }
            set
            {
                this.yb_form_top = value;

            }
        }

        /// <summary>
        /// There is no setter, so the grid cannot edit the width. It changes only through
        /// YB_Display_Width, which writes the same field.
        /// </summary>
        [IdAttribute(3, 1)]
        [DisplayName("Width")]
        [GlobalizedCategory("Size Location")]
        [Description("Width")]
        public int YB_Width
        {
            get
            {
                return this.yb_form_width;

            }
        }

        /// <summary>
        /// This is the write path for the width. It has no range check, so a zero or negative value
        /// is stored and then reported by YB_Width.
        /// </summary>
        [Browsable(false)]
        [DisplayName("Display Width")]
        [GlobalizedCategory("Size Location")]
        [Description("Display Width")]
        public int YB_Display_Width
        {
            get
            {
                return this.yb_form_width;

            }
            set
            {
                this.yb_form_width = value;

            }
        }

        /// <summary>
        /// Read-only counterpart of YB_Display_Height; both read yb_form_height.
        /// </summary>
        [IdAttribute(4, 1)]
        [DisplayName("Height")]
        [GlobalizedCategory("Size Location")]
        [Description("Height")]
        public int YB_Height
        {
            get
            {
                return this.yb_form_height;

            }
        }

        /// <summary>
        /// Stores any int unchecked, as YB_Display_Width does.
        /// </summary>
        [Browsable(false)]
        [DisplayName("Display Height")]
        [GlobalizedCategory("Size Location")]
        [Description("Display Height")]
        public int YB_Display_Height
        {
            get
            {
                return this.yb_form_height;

            }
            set
            {
                this.yb_form_height = value;
            }
        }

        /// <summary>
        /// Shows the controller IP as stored, with no parsing or format validation.
        /// </summary>
        [IdAttribute(1, 2)]
        [DisplayName("IP")]
        [GlobalizedCategory("Controller Info")]
        [Description("IP")]
        public string YB_IP
        {
            get
            {
                return this.yb_ip;
            }

        }

        /// <summary>
        /// Write path for the IP. Any string, including null or an empty string, is stored and then
        /// returned unchanged by YB_IP.
        /// </summary>
        [Browsable(false)]
        [DisplayName("IP")]
        [GlobalizedCategory("Controller Info")]
        [Description("IP")]
        public string YB_Display_IP
        {
            get { return this.yb_ip; }
            set { this.yb_ip = value; }
        }

        /// <summary>
        /// Read-only view of yb_tcp_port; edits go through YB_Display_TcpPort.
        /// </summary>
        [IdAttribute(1, 2)]
        [DisplayName("TCP Port")]
        [GlobalizedCategory("Controller Info")]
        [Description("TCP Port")]
        public int YB_TcpPort
        {
            get
            {
                return this.yb_tcp_port;
            }
        }

        /// <summary>
        /// Accepts any int, including values outside the 0 to 65535 port range, with no validation.
        /// </summary>
        [Browsable(false)]
        [DisplayName("TCP Port")]
        [GlobalizedCategory("Controller Info")]
        [Description("TCP Port")]
        public int YB_Display_TcpPort
        {
            get
            {
                return this.yb_tcp_port;
            }
            set
            {
                this.yb_tcp_port=value;
            }
        }

        /// <summary>
        /// Read-only view of yb_udp_port; edits go through YB_Display_UdpPort.
        /// </summary>
        [IdAttribute(2, 2)]
        [DisplayName("UDP Port")]
        [GlobalizedCategory("Controller Info")]
        [Description("UDP Port")]
        public int YB_UdpPort
        {
            get
            {
                return this.yb_udp_port;
            }
        }

        /// <summary>
        /// Write path for the UDP port, with the same unchecked int range as the TCP setter.
        /// </summary>
        [Browsable(false)]
        [DisplayName("UDP Port")]
        [GlobalizedCategory("Controller Info")]
        [Description("UDP Port")]
        public int YB_Display_UdpPort
        {
            get
            {
                return this.yb_udp_port;
            }
            set
            {
                this.yb_udp_port = value;
            }
        }

        /// <summary>
        /// Read-only view of yb_ftp_port; edits go through YB_Display_FtpPort.
        /// </summary>
        [IdAttribute(3, 2)]
        [DisplayName("FTP Port")]
        [GlobalizedCategory("Controller Info")]
        [Description("FTP Port")]
        public int YB_FtpPort
        {
            get
            {
                return this.yb_ftp_port;
            }
        }

        /// <summary>
        /// Write path for the FTP port. It replaces the default of 21 with any int given, without a
        /// range check.
        /// </summary>
        [Browsable(false)]
        [DisplayName("FTP Port")]
        [GlobalizedCategory("Controller Info")]
        [Description("FTP Port")]
        public int YB_Display_FtpPort
        {
            get
            {
                return this.yb_ftp_port;
            }
            set
            {
                this.yb_ftp_port=value;
            }
        }
        
        #endregion

    }
}
