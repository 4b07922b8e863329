/*
 * Defines the option lists for combo-box properties. Each subclass of YBComboBoxItemTypeConvert
 * overrides GetConvertHash and adds integer keys, paired with label strings, to the inherited
 * myhash. Most labels are English phrases passed through GobalData.allcatalog.GetString, while
 * number, percentage and sign labels are added as literal text. Keys usually run from 0 upward in
 * list order, but some lists start at 1 and one uses the key as a position rather than the shown
 * value. The three format classes do not derive from the base type and only expose static string
 * arrays.
 */
using System;
using System.Text;

namespace ValneFen.UIDesignAttri
{
    public class YBComboBoxItem_Program_PlayMode : YBComboBoxItemTypeConvert
    {

        /// <summary>
        /// Key 0 is play-by-count and key 1 is play-by-duration in seconds, going by the labels.
        /// </summary>
        public override void GetConvertHash()
        {
            myhash.Add(0, GobalData.allcatalog.GetString("Order Play(times)"));
            myhash.Add(1,GobalData.allcatalog.GetString("Play Time(second)"));
        }
    }

    public class YBComboBoxItem_Bool : YBComboBoxItemTypeConvert
    {

        /// <summary>
        /// Maps 0 to "No" and 1 to "Yes", so a number other than 0 or 1 has no label in this list.
        /// </summary>
        public override void GetConvertHash()
        {
            myhash.Add(0,GobalData.allcatalog.GetString("No"));
            myhash.Add(1,GobalData.allcatalog.GetString("Yes"));
        }
    }

    public class YBComboBoxItem_TimeDiff : YBComboBoxItemTypeConvert
    {

        /// <summary>
        /// The sign labels are added as literal strings without going through
        /// GobalData.allcatalog.GetString; key 0 is minus and key 1 is plus.
        /// </summary>
        public override void GetConvertHash()
        {
            myhash.Add(0, "-");
            myhash.Add(1, "+");
        }
    }

    public class YBComboBoxItem_Rightangle_Shape : YBComboBoxItemTypeConvert
    {

        /// <summary>
        /// Holds the same five keys and labels as YBComboBoxItem_Integle_Shape, so a key reads the
        /// same in either list; change both together to keep them matching.
        /// </summary>
        public override void GetConvertHash()
        {
            myhash.Add(0,GobalData.allcatalog.GetString("Linear"));
            myhash.Add(1,GobalData.allcatalog.GetString("Round"));
            myhash.Add(2,GobalData.allcatalog.GetString("Square"));
            myhash.Add(3,GobalData.allcatalog.GetString("Figure"));
            myhash.Add(4,GobalData.allcatalog.GetString("Roman"));
        }
    }




    public class YBComboBoxItem_Integle_Shape : YBComboBoxItemTypeConvert
    {

        /// <summary>
        /// Same entries, keys 0 to 4, as the right-angle shape list above.
        /// </summary>
        public override void GetConvertHash()
        {
            myhash.Add(0,GobalData.allcatalog.GetString("Linear"));
            myhash.Add(1,GobalData.allcatalog.GetString("Round"));
            myhash.Add(2,GobalData.allcatalog.GetString("Square"));
            myhash.Add(3,GobalData.allcatalog.GetString("Figure"));
            myhash.Add(4,GobalData.allcatalog.GetString("Roman"));
        }
    }

    public class YBComboBoxItem_Minute_Shape : YBComboBoxItemTypeConvert
    {
        /// <summary>
        /// Offers only keys 0 to 2 of the five shapes used by the two lists above, so keys 3 and 4
        /// have no label here.
        /// </summary>
        public override void GetConvertHash()
        {

            myhash.Add(0, GobalData.allcatalog.GetString("Linear"));
            myhash.Add(1,GobalData.allcatalog.GetString("Round"));
            myhash.Add(2,GobalData.allcatalog.GetString("Square"));
        }
    }

    public class YBComboBoxItem_H_M_S_Hand_Len : YBComboBoxItemTypeConvert
    {

        /// <summary>
        /// Keys start at 1, not 0, and each label is the key times ten as a percentage, so key 3
        /// shows "30%" and key 10 shows "100%"; there is no entry for 0.
        /// </summary>
        public override void GetConvertHash()
        {
            myhash.Add(1, "10%");
            myhash.Add(2, "20%");
            myhash.Add(3, "30%");
            myhash.Add(4, "40%");
            myhash.Add(5, "50%");
            myhash.Add(6, "60%");
            myhash.Add(7, "70%");
            myhash.Add(8, "80%");
            myhash.Add(9, "90%");
            myhash.Add(10, "100%");
        }
    }


    public class YBComboBoxItem_Font_Bold : YBComboBoxItemTypeConvert
    {

        /// <summary>
        /// Key 0 is the plain style and key 1 turns bold on.
        /// </summary>
        public override void GetConvertHash()
        {
            myhash.Add(0,GobalData.allcatalog.GetString("Normal"));
            myhash.Add(1,GobalData.allcatalog.GetString("Bold"));
        }
    }

    public class YBComboBoxItem_Font_Italic : YBComboBoxItemTypeConvert
    {
        /// <summary>
        /// Key 0 is the plain style and key 1 turns italic on, matching the bold list's layout.
        /// </summary>
        public override void GetConvertHash()
        {
            myhash.Add(0,GobalData.allcatalog.GetString("Normal"));
            myhash.Add(1,GobalData.allcatalog.GetString("Italic"));
        }
    }

    public class YBComboBoxItem_Font_Underline : YBComboBoxItemTypeConvert
    {

        /// <summary>
        /// Key 0 is the plain style and key 1 turns underline on, matching the bold and italic
        /// lists.
        /// </summary>
        public override void GetConvertHash()
        {
            myhash.Add(0,GobalData.allcatalog.GetString("Normal"));
            myhash.Add(1,GobalData.allcatalog.GetString("Underline"));
        }
    }

    public class YBComboBoxItem_Font_Align : YBComboBoxItemTypeConvert
    {

        /// <summary>
        /// Keys 0, 1 and 2 run left, center and right in that order.
        /// </summary>
        public override void GetConvertHash()
        {
            myhash.Add(0,GobalData.allcatalog.GetString("Align Left"));
            myhash.Add(1,GobalData.allcatalog.GetString("Align Center"));
            myhash.Add(2,GobalData.allcatalog.GetString("Align Right"));
        }
    }

    public class YBComboBoxItem_Text_Mutliline : YBComboBoxItemTypeConvert
    {
        /// <summary>
        /// Key 0 is single-line text and key 1 is multi-line.
        /// </summary>
        public override void GetConvertHash()
        {
            myhash.Add(0,GobalData.allcatalog.GetString("Single"));
            myhash.Add(1,GobalData.allcatalog.GetString("Multi-line"));
        }
    }

    /// <summary>
    /// Unlike the classes around it, this one has no base type and no GetConvertHash; it only
    /// exposes a static array shared by every user of the class.
    /// </summary>
    public class YBComboBoxItem_YMD_Format
    {
        /// <summary>
        /// The field has no initializer, so it is null until assigned, and reading an element
        /// before then throws NullReferenceException.
        /// </summary>
        public static string[] _ymd_format;
    }


    public class YBComboBoxItem_HMS_Format
    {

        /// <summary>
        /// Same pattern as _ymd_format: a shared static array with no initializer, null until
        /// assigned.
        /// </summary>
        public static string[] _hms_format;
    }

    public class YBComboBoxItem_Week_Format
    {

        /// <summary>
        /// Shared static array with no initializer, null until assigned, like the other two format
        /// fields.
        /// </summary>
        public static string[] _week_format;
    }


    public class YBComboBoxItem_RunStyle : YBComboBoxItemTypeConvert
    {
        /// <summary>
        /// Keys 0 to 38 give 39 transition styles. The push, slide, build-up and reveal entries
        /// come in runs by direction. Because each label is tied to a fixed key, inserting an entry
        /// partway through means renumbering every later key.
        /// </summary>
        public override void GetConvertHash()
        {
            myhash.Add(0,GobalData.allcatalog.GetString("Quick Type")); //  快速类型
            myhash.Add(1,GobalData.allcatalog.GetString("Random"));  // 随机
            myhash.Add(2,GobalData.allcatalog.GetString("Static Display")); // 静止显示
            myhash.Add(3,GobalData.allcatalog.GetString("Push Up"));// 向上移入
            myhash.Add(4,GobalData.allcatalog.GetString("Push Down"));// 向下移入
            myhash.Add(5,GobalData.allcatalog.GetString("Push Left"));// 向左移入             
            myhash.Add(6,GobalData.allcatalog.GetString("Push Right")); // 向右移入
            myhash.Add(7,GobalData.allcatalog.GetString("Slide In From Top"));// 从上移入
            myhash.Add(8,GobalData.allcatalog.GetString("Slide In From Bottom"));// 从下移入 
            myhash.Add(9,GobalData.allcatalog.GetString("Slide In From Left"));//  从左移入
            myhash.Add(10,GobalData.allcatalog.GetString("Slide In From Right"));//从右移入

            myhash.Add(11,GobalData.allcatalog.GetString("Build Up From Down"));// 由下向上推移
            myhash.Add(12,GobalData.allcatalog.GetString("Build Up From Up"));//  由上向下推移
            myhash.Add(13,GobalData.allcatalog.GetString("Build Up From Right"));//由右向左推移
            myhash.Add(14,GobalData.allcatalog.GetString("Build Up From Left"));// 由左向右推移

            myhash.Add(15,GobalData.allcatalog.GetString("Reveal From Bottom")); //由下向上拉开
            myhash.Add(16,GobalData.allcatalog.GetString("Reveal From Up"));  //由上向下拉开
            myhash.Add(17,GobalData.allcatalog.GetString("Reveal From Right")); //由右向左拉开
            myhash.Add(18,GobalData.allcatalog.GetString("Reveal From Left"));//由左向右拉开
            myhash.Add(19,GobalData.allcatalog.GetString("Reveal From Top Left")); // 从左上角拉开
            myhash.Add(20,GobalData.allcatalog.GetString("Reveal From Top Right")); // 从右上角拉开
            myhash.Add(21,GobalData.allcatalog.GetString("Reveal From Bottom Left")); //从左下角拉开
            myhash.Add(22,GobalData.allcatalog.GetString("Reveal From Bottom Right"));   // 从右下角拉开 

            myhash.Add(23,GobalData.allcatalog.GetString("Reveal In To Center"));// 由中间伸开
            myhash.Add(24,GobalData.allcatalog.GetString("Four Corner In"));  // 四角向中间展开
            myhash.Add(25,GobalData.allcatalog.GetString("Four Corner Out"));  // 中间向四角展开
            myhash.Add(26,GobalData.allcatalog.GetString("Bars From Both Sides")); // 由两侧向中间展开
            myhash.Add(27,GobalData.allcatalog.GetString("Bars From Top And Bottom")); //从上下向中间展开
            myhash.Add(28,GobalData.allcatalog.GetString("Blind Vertically")); //由上而下百叶窗式
            myhash.Add(29,GobalData.allcatalog.GetString("Blind Horizontally")); // 由左向右百叶窗式
            myhash.Add(30,GobalData.allcatalog.GetString("Slind In From Top And Bottom"));// 从上下两端百叶窗式

            myhash.Add(31,GobalData.allcatalog.GetString("Reveal From Middle")); //中间拉开式
            myhash.Add(32,GobalData.allcatalog.GetString("Reveal Out From Middle")); //从中间往上下展开
            myhash.Add(33,GobalData.allcatalog.GetString("Reveal In From Sides")); // 从上下合到中间
            myhash.Add(34,GobalData.allcatalog.GetString("Expand Out From Center")); // 中间往四周展开
            myhash.Add(35,GobalData.allcatalog.GetString("Random Squares Appear")); //  矩块状一块块出现
            myhash.Add(36,GobalData.allcatalog.GetString("Fade")); //淡出淡入
            myhash.Add(37,GobalData.allcatalog.GetString("Expand From Left")); //  从左边往右展开
            myhash.Add(38,GobalData.allcatalog.GetString("Box Line Wipe")); //  线条展示
                    
        }
    }


    public class YBComboBoxItem_RunSpeed : YBComboBoxItemTypeConvert
    {
        /// <summary>
        /// Keys 1 to 64 each map to their own number as text, so key 17 shows "17". There is no key
        /// 0, so the lowest choice is 1.
        /// </summary>
        public override void GetConvertHash()
        {
            myhash.Add(1,("1"));
            myhash.Add(2,("2"));
            myhash.Add(3,("3"));
            myhash.Add(4,("4"));
            myhash.Add(5, ("5"));
            myhash.Add(6, ("6"));
            myhash.Add(7, ("7"));
            myhash.Add(8, ("8"));
            myhash.Add(9,("9"));
            myhash.Add(10,("10"));
            myhash.Add(11, ("11"));
            myhash.Add(12, ("12"));
            myhash.Add(13, ("13"));
            myhash.Add(14, ("14"));
            myhash.Add(15,("15"));
            myhash.Add(16,("16"));
            myhash.Add(17, ("17"));
            myhash.Add(18, ("18"));
            myhash.Add(19, ("19"));
            myhash.Add(20, ("20"));
            myhash.Add(21,("21"));
            myhash.Add(22,("22"));
            myhash.Add(23, ("23"));
            myhash.Add(24, ("24"));
            myhash.Add(25, ("25"));
            myhash.Add(26, ("26"));
            myhash.Add(27,("27"));
            myhash.Add(28,("28"));
            myhash.Add(29, ("29"));
            myhash.Add(30, ("30"));
            myhash.Add(31, ("31"));
            myhash.Add(32, ("32"));
            myhash.Add(33,("33"));
            myhash.Add(34,("34"));
            myhash.Add(35, ("35"));
            myhash.Add(36, ("36"));
            myhash.Add(37, ("37"));
            myhash.Add(38, ("38"));
            myhash.Add(39,("39"));
            myhash.Add(40,("40"));
            myhash.Add(41, ("41"));
            myhash.Add(42, ("42"));
            myhash.Add(43, ("43"));
            myhash.Add(44, ("44"));
            myhash.Add(45,("45"));
            myhash.Add(46,("46"));
            myhash.Add(47, ("47"));
            myhash.Add(48, ("48"));
            myhash.Add(49, ("49"));
            myhash.Add(50, ("50"));
            myhash.Add(51,("51"));
            myhash.Add(52,("52"));
            myhash.Add(53, ("53"));
            myhash.Add(54, ("54"));
            myhash.Add(55, ("55"));
            myhash.Add(56, ("56"));
            myhash.Add(57,("57"));
            myhash.Add(58,("58"));
            myhash.Add(59, ("59"));
            myhash.Add(60, ("60"));
            myhash.Add(61, ("61"));
            myhash.Add(62, ("62"));
            myhash.Add(63,("63"));
            myhash.Add(64,("64"));
        }
    }

    public class YBComboBoxItem_Pic_ShowMode : YBComboBoxItemTypeConvert
    {
        public override void GetConvertHash()
        {
            // Key 0 shows no effect, key 1 picks an effect at random and key 2 uses a specific
            // one, going by the labels.
            myhash.Add(0,GobalData.allcatalog.GetString("No Effects"));
            myhash.Add(1,GobalData.allcatalog.GetString("Random Display"));
            myhash.Add(2,GobalData.allcatalog.GetString("Specific Effects"));
        }
    }


    public class YBComboBoxItem_Video_ScaleMode : YBComboBoxItemTypeConvert
    {
        public override void GetConvertHash()
        {
            // Key 0 keeps the video's own aspect ratio and key 1 follows the window's, going by
            // the labels.
            myhash.Add(0,GobalData.allcatalog.GetString("Original Ratio"));
            myhash.Add(1,GobalData.allcatalog.GetString("Window Ratio"));
        }

    }





    public class YBComboBoxItem_Font_Size : YBComboBoxItemTypeConvert
    {

        /// <summary>
        /// Here the key is a list position, not the point size: key 0 shows "8", key 5 shows "14"
        /// and key 15 shows "72". The sizes jump after 12 and again after 28. The size itself comes
        /// from the label for a key, not from the key.
        /// </summary>
        public override void GetConvertHash()
        {
            myhash.Add(0,("8"));
            myhash.Add(1,("9"));
            myhash.Add(2,("10"));
            myhash.Add(3,("11"));
            myhash.Add(4,("12"));
            myhash.Add(5,("14"));
            myhash.Add(6,("16"));
            myhash.Add(7,("18"));
            myhash.Add(8,("20"));
            myhash.Add(9,("22"));
            myhash.Add(10,("24"));
            myhash.Add(11,("26"));
            myhash.Add(12,("28"));
            myhash.Add(13,("36"));
            myhash.Add(14,("48"));
            myhash.Add(15, ("72"));
        }
    }

    public class YBComboBoxItem_Font_Name : YBComboBoxItemTypeConvert
    {

        public override void GetConvertHash()
        {
            // Keys 0 and 1 name the two font choices; each label goes through
            // GobalData.allcatalog.GetString as written.
            myhash.Add(0,GobalData.allcatalog.GetString("Simsum"));
            myhash.Add(1,GobalData.allcatalog.GetString("Unicode"));
        }
    }

    public class YBComboBoxItem_Effects_Mode : YBComboBoxItemTypeConvert
    {

        public override void GetConvertHash()
        {
            // Key 0 is no sequence and key 1 is sequence, going by the labels.
            myhash.Add(0,GobalData.allcatalog.GetString("No Sequence"));
            myhash.Add(1,GobalData.allcatalog.GetString("Sequence"));
        }
    }


    public class YBComboBoxItem_StretchImage : YBComboBoxItemTypeConvert
    {

        public override void GetConvertHash()
        {
            // Key 0 stretches the image and key 1 scales it, going by the labels.
            myhash.Add(0,GobalData.allcatalog.GetString("Stretch"));
            myhash.Add(1,GobalData.allcatalog.GetString("Scale"));
        }
    }
}
