/*
 * Reorders the layered display elements on a design form by swapping the YB_Z_Index of the focused
 * element with its neighbour and then restacking the WinForms controls. Each method scans the
 * form's Controls for the focused element and reads its index. It then maps every element's index
 * to its control in a Hashtable and walks that table in index order, adjusting two indices and
 * calling BringToFront or SendToBack on the elements past the swapped pair. The indices are
 * expected to form a unique, gap-free run 0..n-1 across the Picture, Video, Clock, Time,
 * CountDown, Font, Luar and Sensor elements, because the table is filled with Add and read back by
 * every integer key. Each method moves at most one focused element per call and changes nothing
 * when that element is already at the end it would move toward.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using XPTable.Models;
using YBLedShowCommCSharp;
using GNU.Gettext;
using YBUIDesignControl_v2;
using DynamicTypeDescriptor;
using FtpClient;
using YQLedNetServerLib;
using FormsTimer = System.Windows.Forms.Timer;


namespace ValneFen
{
    /// <summary>主界面
    /// 
    /// </summary>
    public partial class FmMain_v2 : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
       
        /// <summary>设计窗口中上移当前选中控件的Z-Index
        /// 
        /// </summary>
        /// <param name="yb_design_form"></param>
        private void YB_FmMain_DesignCtrl_Seq_Up_2(YBUIDesignControl_v2.YBDesignForm yb_design_form)
        {
            // Z index of the focused element. It keeps its initial 0 only when nothing matching is
            // focused, and in that case the swap code below is never reached.
            int item_index = 0;
            // Scratch value holding each element's index while the lookup table is filled.
            int this_index = 0;
            Control ctrl;	//控件
            // The outer scan only searches for the focused element. All the work happens inside
            // it, and a break then leaves the loop, so controls after the focused one are never
            // examined.
            foreach (System.Windows.Forms.Control yb_designControl in yb_design_form.Controls)
            {
                // Only these eight element types take part in layering. Any other child control on
                // the form is ignored here and when the table is built, so it neither moves nor
                // uses up an index.
                if (yb_designControl is YBDesignCtrlPicture || yb_designControl is YBDesignCtrlVideo
                    || yb_designControl is YBDesignCtrlClockPanel || yb_designControl is YBDesignCtrlTimePanel
                    || yb_designControl is YBDesignCountDownPanel || yb_designControl is YBDesignCtrlFontPanel 
                    || yb_designControl is YBDesignCtrlLuarPanel || yb_designControl is YBDesignCtrlSensorPanel)
                {
                    // Control.Focused is true only for the control that itself holds input focus.
                    // If focus sits in a child inside an element, that element is not treated as
                    // selected and nothing moves.
                    if (yb_designControl.Focused)
                    {
                        // Each type is cast separately to read YB_Z_Index. A new element type must
                        // be added to every type chain in this file, or it will be left out of the
                        // count, the table and the restacking.
                        if (yb_designControl is YBDesignCtrlPicture)
                            item_index = ((YBDesignCtrlPicture)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlVideo)
                            item_index = ((YBDesignCtrlVideo)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlClockPanel)
                            item_index = ((YBDesignCtrlClockPanel)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlTimePanel)
                            item_index = ((YBDesignCtrlTimePanel)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCountDownPanel)
                            item_index = ((YBDesignCountDownPanel)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlFontPanel)
                            item_index = ((YBDesignCtrlFontPanel)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlLuarPanel)
                            item_index = ((YBDesignCtrlLuarPanel)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlSensorPanel)
                            item_index = ((YBDesignCtrlSensorPanel)yb_designControl).YB_Z_Index;
                        // Maps Z index to control so the elements can be visited in index order.
                        // Hashtable.Add throws ArgumentException when two elements share an index,
                        // so indices must be unique before this runs.
                        Hashtable ht = new Hashtable();
                        foreach (System.Windows.Forms.Control yb_designControl_1 in yb_design_form.Controls)
                        {
                            // Same eight-type filter as the outer scan. The focused control is
                            // added too, under its own index, so it is found again by key in the
                            // loop below.
                            if (yb_designControl_1 is YBDesignCtrlPicture || yb_designControl_1 is YBDesignCtrlVideo
                             || yb_designControl_1 is YBDesignCtrlClockPanel || yb_designControl_1 is YBDesignCtrlTimePanel
                            || yb_designControl_1 is YBDesignCountDownPanel || yb_designControl_1 is YBDesignCtrlFontPanel
                            || yb_designControl_1 is YBDesignCtrlLuarPanel || yb_designControl_1 is YBDesignCtrlSensorPanel)
                            {//显示控件
                                if (yb_designControl_1 is YBDesignCtrlPicture)
                                {
                                    this_index = ((YBDesignCtrlPicture)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlVideo)
                                {
                                    this_index = ((YBDesignCtrlVideo)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlClockPanel)
                                {
                                    this_index = ((YBDesignCtrlClockPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlTimePanel)
                                {
                                    this_index = ((YBDesignCtrlTimePanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCountDownPanel)
                                {
                                    this_index = ((YBDesignCountDownPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlFontPanel)
                                {
                                    this_index = ((YBDesignCtrlFontPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlLuarPanel)
                                {
                                    this_index = ((YBDesignCtrlLuarPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlSensorPanel)
                                {
                                    this_index = ((YBDesignCtrlSensorPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                            }
                        }

                        int i, max;
                        // max is the highest index, assuming the indices run 0..Count-1 with no
                        // gaps. For example, four elements with indices 0, 1, 2 and 3 give max 3.
                        max = ht.Count - 1;
                        // The focused element is already topmost, so break leaves the outer loop
                        // with no index or stacking changed.
                        if (item_index >= max)
                            break;
                        // Visits the indices in ascending order. The order matters because each
                        // BringToFront places its control above all earlier ones, so the last call
                        // ends on top. Example with indices 0..3 and the selected element at 1: it
                        // becomes 2 and goes to the front, the element at 2 becomes 1 and stays
                        // put, then the element at 3 goes to the front. If the stacking matched
                        // the indices before, front to back is now 3, selected, old 2, 0.
                        for (i = 0; i <= max; i++)
                        {
                            // The lookup relies on every index 0..max being present, since
                            // Hashtable returns null for a key it does not hold.
                            ctrl = (Control)ht[i];
                            // The selected element rises by one and is brought to the front first,
                            // so every element with a higher new index that is brought forward
                            // afterwards ends up over it.
                            if (i == item_index)
                            {  //设计控件上移
                                if (ctrl is YBDesignCtrlPicture)
                                    ((YBDesignCtrlPicture)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlVideo)
                                    ((YBDesignCtrlVideo)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlClockPanel)
                                    ((YBDesignCtrlClockPanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlTimePanel)
                                    ((YBDesignCtrlTimePanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCountDownPanel)
                                    ((YBDesignCountDownPanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlFontPanel)
                                    ((YBDesignCtrlFontPanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlLuarPanel)
                                    ((YBDesignCtrlLuarPanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlSensorPanel)
                                    ((YBDesignCtrlSensorPanel)ctrl).YB_Z_Index += 1;
                                // BringToFront moves the control to the top of the form's stacking
                                // order and index 0 of its Controls collection.
                                ctrl.BringToFront();
                            }
                            else if (i == item_index + 1)
                            {//设计控件下移
                                // The element just above swaps down into the selected element's
                                // old index. Its control is not restacked, so it keeps its depth,
                                // which after the BringToFront above is below the selected
                                // element.
                                if (ctrl is YBDesignCtrlPicture)
                                    ((YBDesignCtrlPicture)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlVideo)
                                    ((YBDesignCtrlVideo)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlClockPanel)
                                    ((YBDesignCtrlClockPanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlTimePanel)
                                    ((YBDesignCtrlTimePanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCountDownPanel)
                                    ((YBDesignCountDownPanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlFontPanel)
                                    ((YBDesignCtrlFontPanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlLuarPanel)
                                    ((YBDesignCtrlLuarPanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlSensorPanel)
                                    ((YBDesignCtrlSensorPanel)ctrl).YB_Z_Index -= 1;
                            }
                            else if (i >= item_index + 2)
                                ctrl.BringToFront();
                        }
                        // Ends the outer scan once the one focused element is handled.
                        // BringToFront has just reordered the Controls collection that scan is
                        // walking.
                        break;
                    }

                }
            }
        }

        /// <summary>设计窗口中下移当前选中控件的Z-Index
        /// 
        /// </summary>
        /// <param name="yb_design_form"></param>
        private void YB_FmMain_DesignCtrl_Seq_Down(YBUIDesignControl_v2.YBDesignForm yb_design_form)
        {
            // This counts, maps and renumbers all eight element types, but only the first six
            // can be selected and moved here.
            int item_index = 0;
            // Scratch value holding each element's index while the lookup table is filled.
            int this_index = 0;
            // Number of layered elements of all eight types, not only the six that can be selected
            // here. It sets the upper limit for the range check below.
            int itemIndex = 0;

            // The first pass only counts elements. It runs before the focus search so the limit is
            // known when the focused element's index is read.
            foreach (System.Windows.Forms.Control yb_designControl in yb_design_form.Controls)
            {
                if (yb_designControl is YBDesignCtrlPicture || yb_designControl is YBDesignCtrlVideo
                    || yb_designControl is YBDesignCtrlClockPanel || yb_designControl is YBDesignCtrlTimePanel
                    || yb_designControl is YBDesignCountDownPanel || yb_designControl is YBDesignCtrlFontPanel
                    || yb_designControl is YBDesignCtrlLuarPanel || yb_designControl is YBDesignCtrlSensorPanel)
                    itemIndex++;
            }
            foreach (System.Windows.Forms.Control yb_designControl in yb_design_form.Controls)
            {
                if (yb_designControl is YBDesignCtrlPicture || yb_designControl is YBDesignCtrlVideo
                    || yb_designControl is YBDesignCtrlClockPanel || yb_designControl is YBDesignCtrlTimePanel
                    || yb_designControl is YBDesignCountDownPanel || yb_designControl is YBDesignCtrlFontPanel)
                {
                    if (yb_designControl.Focused)
                    {
                        // Six casts are enough here because the filter above admits no Luar or
                        // Sensor element as the focused one.
                        if (yb_designControl is YBDesignCtrlPicture)
                            item_index = ((YBDesignCtrlPicture)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlVideo)
                            item_index = ((YBDesignCtrlVideo)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlClockPanel)
                            item_index = ((YBDesignCtrlClockPanel)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlTimePanel)
                            item_index = ((YBDesignCtrlTimePanel)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCountDownPanel)
                            item_index = ((YBDesignCountDownPanel)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlFontPanel)
                            item_index = ((YBDesignCtrlFontPanel)yb_designControl).YB_Z_Index;

                        // Stops when the focused element already holds the highest index, which is
                        // the count minus one. For example, five elements give a limit of 4, so an
                        // element at index 4 is left as it is. The break exits the whole scan
                        // without building the table.
                        if (item_index >= itemIndex - 1)//控件Z-Index已经最小
                            break;

                        // The table is built only after the range check passes. A duplicate index
                        // still makes Add throw ArgumentException.
                        Hashtable ht = new Hashtable();
                        foreach (System.Windows.Forms.Control yb_designControl_1 in yb_design_form.Controls)
                        {
                            // All eight types are mapped even though only six can be focused. This
                            // lets a Luar or Sensor element still swap or restack when a
                            // neighbouring element moves.
                            if (yb_designControl_1 is YBDesignCtrlPicture || yb_designControl_1 is YBDesignCtrlVideo
                                       || yb_designControl_1 is YBDesignCtrlClockPanel || yb_designControl_1 is YBDesignCtrlTimePanel
                                       || yb_designControl_1 is YBDesignCountDownPanel || yb_designControl_1 is YBDesignCtrlFontPanel
                                       || yb_designControl_1 is YBDesignCtrlLuarPanel || yb_designControl_1 is YBDesignCtrlSensorPanel)
                            {
                                if (yb_designControl_1 is YBDesignCtrlPicture)
                                {
                                    this_index = ((YBDesignCtrlPicture)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlVideo)
                                {
                                    this_index = ((YBDesignCtrlVideo)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlClockPanel)
                                {
                                    this_index = ((YBDesignCtrlClockPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlTimePanel)
                                {
                                    this_index = ((YBDesignCtrlTimePanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCountDownPanel)
                                {
                                    this_index = ((YBDesignCountDownPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlFontPanel)
                                {
                                    this_index = ((YBDesignCtrlFontPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlLuarPanel)
                                {
                                    this_index = ((YBDesignCtrlLuarPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlSensorPanel)
                                {
                                    this_index = ((YBDesignCtrlSensorPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                            }
                        }

                        Control ctrl;	//控件
                        int i, max;
                        // Highest index, valid only while the indices run 0..Count-1 with no gaps;
                        // a missing key reads back as null.
                        max = ht.Count - 1;
                        // Ascending walk. Each SendToBack puts its control behind all earlier
                        // ones, so here a larger index ends up further back, including the
                        // selected element's new index. Example with indices 0..3 and the selected
                        // element at 1: it becomes 2 and is sent back, the element at 2 becomes 1
                        // and keeps its depth, then the element at 3 is sent back. The element at
                        // 3 ends backmost with the selected element directly in front of it, and
                        // the elements at 0 and old 2 stay where they were.
                        for (i = 0; i <= max; i++)
                        {
                            ctrl = (Control)ht[i];//从Z-Index最小开始查
                            // The selected element's index rises by one and it is sent to the back
                            // first, so every higher-index element sent back afterwards lands
                            // behind it.
                            if (i == item_index)
                            {//设计控件下移 调整上层
                                if (ctrl is YBDesignCtrlPicture)
                                    ((YBDesignCtrlPicture)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlVideo)
                                    ((YBDesignCtrlVideo)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlClockPanel)
                                    ((YBDesignCtrlClockPanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlTimePanel)
                                    ((YBDesignCtrlTimePanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCountDownPanel)
                                    ((YBDesignCountDownPanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlFontPanel)
                                    ((YBDesignCtrlFontPanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlLuarPanel)
                                    ((YBDesignCtrlLuarPanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlSensorPanel)
                                    ((YBDesignCtrlSensorPanel)ctrl).YB_Z_Index += 1;
                                // SendToBack moves the control to the bottom of the form's
                                // stacking order and the end of its Controls collection.
                                ctrl.SendToBack();
                            }
                            else if (i == item_index + 1)//设计控件上移 调整下层
                            {
                                // The element at the next index takes the selected element's old
                                // index. It is not restacked, so it keeps its depth, which is now
                                // in front of the selected element.
                                if (ctrl is YBDesignCtrlPicture)
                                    ((YBDesignCtrlPicture)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlVideo)
                                    ((YBDesignCtrlVideo)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlClockPanel)
                                    ((YBDesignCtrlClockPanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlTimePanel)
                                    ((YBDesignCtrlTimePanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCountDownPanel)
                                    ((YBDesignCountDownPanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlFontPanel)
                                    ((YBDesignCtrlFontPanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlLuarPanel)
                                    ((YBDesignCtrlLuarPanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlSensorPanel)
                                    ((YBDesignCtrlSensorPanel)ctrl).YB_Z_Index -= 1;
                            }
                            else if (i >= item_index + 2)
                                ctrl.SendToBack();
                        }
                        // Ends the scan after the one focused element, since the Controls
                        // collection has just been reordered.
                        break;
                    }
                }
            }
        }


        /// <summary>设计窗口中下移当前选中控件的Z-Index
        /// 
        /// </summary>
        /// <param name="yb_design_form"></param>
        private void YB_FmMain_DesignCtrl_Seq_Down_2(YBUIDesignControl_v2.YBDesignForm yb_design_form)
        {
            // Z index of the focused element. It is read only after a matching focused control is
            // found.
            int item_index = 0;
            int this_index = 0;
            int itemIndex = 0;

            foreach (System.Windows.Forms.Control yb_designControl in yb_design_form.Controls)
            {
                if (yb_designControl is YBDesignCtrlPicture || yb_designControl is YBDesignCtrlVideo
                    || yb_designControl is YBDesignCtrlClockPanel || yb_designControl is YBDesignCtrlTimePanel
                    || yb_designControl is YBDesignCountDownPanel || yb_designControl is YBDesignCtrlFontPanel 
                    || yb_designControl is YBDesignCtrlLuarPanel || yb_designControl is YBDesignCtrlSensorPanel)
                    itemIndex++;
            }
            // Searches for the focused element. The swap runs inside the loop, and a break leaves
            // it right after, so at most one element moves.
            foreach (System.Windows.Forms.Control yb_designControl in yb_design_form.Controls)
            {
                // Unlike the six-type method above, all eight element types can be selected and
                // moved here.
                if (yb_designControl is YBDesignCtrlPicture || yb_designControl is YBDesignCtrlVideo
                    || yb_designControl is YBDesignCtrlClockPanel || yb_designControl is YBDesignCtrlTimePanel
                    || yb_designControl is YBDesignCountDownPanel || yb_designControl is YBDesignCtrlFontPanel
                   || yb_designControl is YBDesignCtrlLuarPanel || yb_designControl is YBDesignCtrlSensorPanel)
                {
                    if (yb_designControl.Focused)
                    {
                        // Reads the focused element's index through the cast that matches its
                        // type. A type added to the filter but not to this chain would keep
                        // item_index at 0 and hit the early exit below.
                        if (yb_designControl is YBDesignCtrlPicture)
                            item_index = ((YBDesignCtrlPicture)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlVideo)
                            item_index = ((YBDesignCtrlVideo)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlClockPanel)
                            item_index = ((YBDesignCtrlClockPanel)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlTimePanel)
                            item_index = ((YBDesignCtrlTimePanel)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCountDownPanel)
                            item_index = ((YBDesignCountDownPanel)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlFontPanel)
                            item_index = ((YBDesignCtrlFontPanel)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlLuarPanel)
                            item_index = ((YBDesignCtrlLuarPanel)yb_designControl).YB_Z_Index;
                        else if (yb_designControl is YBDesignCtrlSensorPanel)
                            item_index = ((YBDesignCtrlSensorPanel)yb_designControl).YB_Z_Index;

                        // There is nothing to do when the focused element is already at index 0,
                        // the bottom. A negative index takes the same exit, and the break ends the
                        // whole scan.
                        if (item_index <= 0)//控件Z-Index已经最小
                            break;

                        // Maps index to control for lookup by key. A duplicate index makes
                        // Hashtable.Add throw ArgumentException, and a gap leaves a null entry.
                        Hashtable ht = new Hashtable();
                        foreach (System.Windows.Forms.Control yb_designControl_1 in yb_design_form.Controls)
                        {
                            if (yb_designControl_1 is YBDesignCtrlPicture || yb_designControl_1 is YBDesignCtrlVideo
                                       || yb_designControl_1 is YBDesignCtrlClockPanel || yb_designControl_1 is YBDesignCtrlTimePanel
                                       || yb_designControl_1 is YBDesignCountDownPanel || yb_designControl_1 is YBDesignCtrlFontPanel
                                       || yb_designControl_1 is YBDesignCtrlLuarPanel || yb_designControl_1 is YBDesignCtrlSensorPanel)
                            {
                                if (yb_designControl_1 is YBDesignCtrlPicture)
                                {
                                    this_index = ((YBDesignCtrlPicture)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlVideo)
                                {
                                    this_index = ((YBDesignCtrlVideo)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlClockPanel)
                                {
                                    this_index = ((YBDesignCtrlClockPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlTimePanel)
                                {
                                    this_index = ((YBDesignCtrlTimePanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCountDownPanel)
                                {
                                    this_index = ((YBDesignCountDownPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlFontPanel)
                                {
                                    this_index = ((YBDesignCtrlFontPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlLuarPanel)
                                {
                                    this_index = ((YBDesignCtrlLuarPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                                else if (yb_designControl_1 is YBDesignCtrlSensorPanel)
                                {
                                    this_index = ((YBDesignCtrlSensorPanel)yb_designControl_1).YB_Z_Index;
                                    ht.Add(this_index, yb_designControl_1);
                                }
                            }
                        }

                        Control ctrl;	//控件
                        int i, max;
                        // Highest index, valid only while the indices are exactly 0..Count-1.
                        max = ht.Count - 1;
                        // Descending walk. Each SendToBack puts its control behind all earlier
                        // ones, so index 0 ends at the very back and a smaller index sits further
                        // back, the same direction as the up method. Example with indices 0..3 and
                        // the selected element at 2: it becomes 1 and is sent back, the element at
                        // 1 becomes 2 and keeps its depth, then the element at 0 is sent back.
                        // That leaves 0 at the very back, the selected element just in front of
                        // it, and 1 and 3 where they were.
                        for (i = max; i >= 0; i--)
                        {
                            ctrl = (Control)ht[i];//从Z-Index最大开始查
                            // The selected element drops to the index below and is sent back
                            // first, so the lower-index elements sent back after it end up behind
                            // it.
                            if (item_index == i)
                            {//设计控件下移 调整上层
                                if (ctrl is YBDesignCtrlPicture)
                                    ((YBDesignCtrlPicture)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlVideo)
                                    ((YBDesignCtrlVideo)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlClockPanel)
                                    ((YBDesignCtrlClockPanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlTimePanel)
                                    ((YBDesignCtrlTimePanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCountDownPanel)
                                    ((YBDesignCountDownPanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlFontPanel)
                                    ((YBDesignCtrlFontPanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlLuarPanel)
                                    ((YBDesignCtrlLuarPanel)ctrl).YB_Z_Index -= 1;
                                else if (ctrl is YBDesignCtrlSensorPanel)
                                    ((YBDesignCtrlSensorPanel)ctrl).YB_Z_Index -= 1;
                                // Sends the control to the bottom of the stacking order. The
                                // elements at item_index - 2 and lower are then sent behind it in
                                // turn.
                                ctrl.SendToBack();
                            }
                            else if (i == item_index - 1)//设计控件上移 调整下层
                            {
                                // The element just below takes the selected element's old index.
                                // It is not restacked, so it keeps its depth, which is now in
                                // front of the selected element.
                                if (ctrl is YBDesignCtrlPicture)
                                    ((YBDesignCtrlPicture)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlVideo)
                                    ((YBDesignCtrlVideo)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlClockPanel)
                                    ((YBDesignCtrlClockPanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlTimePanel)
                                    ((YBDesignCtrlTimePanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCountDownPanel)
                                    ((YBDesignCountDownPanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlFontPanel)
                                    ((YBDesignCtrlFontPanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlLuarPanel)
                                    ((YBDesignCtrlLuarPanel)ctrl).YB_Z_Index += 1;
                                else if (ctrl is YBDesignCtrlSensorPanel)
                                    ((YBDesignCtrlSensorPanel)ctrl).YB_Z_Index += 1;
                            }
                            else if (i <= item_index - 2)
                                ctrl.SendToBack();
                        }
                        // Ends the scan after the one focused element has been moved.
                        break;
                    }
                }
            }
        }
 
    }
}
