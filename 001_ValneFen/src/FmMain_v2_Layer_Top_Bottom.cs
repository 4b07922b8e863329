/*
 * Changes the layering of areas on a design form. Each method finds the focused area, reads its
 * YB_Z_Index, and maps each eligible area on the form by its index in a Hashtable. It then gives
 * the focused area an index at one end of the range and shifts the areas it passed over by one, so
 * the indexes stay a run from 0 to count minus 1. Finally it moves that control to the front or
 * back of the form's WinForms stacking order. Seq_Top sets the moved area to 0 and brings it
 * forward; Seq_Top_2 and Seq_Bottom give it the highest index, then bring it forward or send it
 * back.
 */
using System.Collections;
using System.Windows.Forms;
using YBUIDesignControl_v2;
using GNU.Gettext;
using GNU.Gettext.WinForms;
using Microsoft.Win32;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Brings the focused area of six kinds to the front. It gives that area index 0 and raises
        /// by one every index that was in front of it, so 0 is the frontmost layer in this scheme.
        /// </summary>
        private void YB_FmMain_DesignCtrl_Seq_Top(YBDesignForm yb_design_form)
        {
            // return_Z keeps the focused area's index for the whole renumbering, and s_Z is
            // scratch for building the map.
            int return_Z = 0, s_Z = 0;
            Hashtable hash = new Hashtable();
            Control obj = null;

            // The scan stops at the first focused area, so at most one area moves per call. If no
            // area has focus, nothing changes.
            foreach (Control ctrl_1 in yb_design_form.Controls)
            {

                if (ctrl_1 is YBDesignCtrlPicture || ctrl_1 is YBDesignCtrlVideo ||
					ctrl_1 is YBDesignCtrlClockPanel || ctrl_1 is YBDesignCtrlTimePanel ||
					ctrl_1 is YBDesignCountDownPanel || ctrl_1 is YBDesignCtrlFontPanel)
                {
						if (ctrl_1.Focused == true)
						{
							// The index is read through a cast to the exact kind. A new area kind
							// needs a branch here and in each cast chain below, or its index is
							// never read or updated.
							if (ctrl_1 is YBDesignCtrlPicture)
							{
								return_Z = ((YBDesignCtrlPicture)(ctrl_1)).YB_Z_Index;
							}
							else if (ctrl_1 is YBDesignCtrlVideo)					
							{
								return_Z = ((YBDesignCtrlVideo)(ctrl_1)).YB_Z_Index;
							}
							else if (ctrl_1 is YBDesignCtrlClockPanel)
							{
								return_Z = ((YBDesignCtrlClockPanel)(ctrl_1)).YB_Z_Index;
							}
							else if (ctrl_1 is YBDesignCtrlTimePanel)
							{
								return_Z = ((YBDesignCtrlTimePanel)(ctrl_1)).YB_Z_Index;
							}
							else if (ctrl_1 is YBDesignCountDownPanel)
							{
								return_Z = ((YBDesignCountDownPanel)(ctrl_1)).YB_Z_Index;
							}
							else if (ctrl_1 is YBDesignCtrlFontPanel)
							{
								return_Z = ((YBDesignCtrlFontPanel)(ctrl_1)).YB_Z_Index;
							}

							// A negative index leaves the layering untouched. Without this check,
							// the index would match no key in the loop below.
							if (return_Z < 0)
								break;

							// The map is rebuilt from the form's current controls on each call,
							// keyed by index. Hashtable.Add throws on a repeated index, so indexes
							// must be unique across these six kinds on the form.
							hash = new Hashtable();

							foreach (Control ctrl_2 in yb_design_form.Controls)
							{
								if (ctrl_2 is YBDesignCtrlPicture || ctrl_2 is YBDesignCtrlVideo ||
									ctrl_2 is YBDesignCtrlClockPanel || ctrl_2 is YBDesignCtrlTimePanel ||
									ctrl_2 is YBDesignCountDownPanel || ctrl_2 is YBDesignCtrlFontPanel)
								{
									if (ctrl_2 is YBDesignCtrlPicture)
									{
										s_Z = ((YBDesignCtrlPicture)(ctrl_2)).YB_Z_Index;
										hash.Add(s_Z, ctrl_2);
									}
									else if (ctrl_2 is YBDesignCtrlVideo)
									{
										s_Z = ((YBDesignCtrlVideo)(ctrl_2)).YB_Z_Index;
										hash.Add(s_Z, ctrl_2);
									}
									else if (ctrl_2 is YBDesignCtrlClockPanel)
									{
										s_Z = ((YBDesignCtrlClockPanel)(ctrl_2)).YB_Z_Index;
										hash.Add(s_Z, ctrl_2);
									}
									else if (ctrl_2 is YBDesignCtrlTimePanel)
									{
										s_Z = ((YBDesignCtrlTimePanel)(ctrl_2)).YB_Z_Index;
										hash.Add(s_Z, ctrl_2);
									}
									else if (ctrl_2 is YBDesignCountDownPanel)
									{
										s_Z = ((YBDesignCountDownPanel)(ctrl_2)).YB_Z_Index;
										hash.Add(s_Z, ctrl_2);
									}
									else if (ctrl_2 is YBDesignCtrlFontPanel)
									{
										s_Z = ((YBDesignCtrlFontPanel)(ctrl_2)).YB_Z_Index;
										hash.Add(s_Z, ctrl_2);
									}
								}
							}

							// Keys are looked up as 0 to Count-1, so the renumbering relies on the
							// indexes forming a run from 0. With four areas, x is 3.
							int x = hash.Count - 1;
							// The keys were captured before this loop, so changing YB_Z_Index
							// inside it does not change which control hash[i] returns. The
							// direction of the loop does not affect the result.
							for (int i = x; i >= 0; i--)
							{
								obj = (Control)hash[i];

								// Example: indexes 0,1,2,3 with the focused area at 2. It becomes
								// 0, the areas at 0 and 1 become 1 and 2, and the area at 3 keeps
								// 3. The run stays 0 to 3.
								if (i == return_Z)
								{
									if (obj is YBDesignCtrlPicture)
									{
										((YBDesignCtrlPicture)obj).YB_Z_Index = 0;
									}
									else if (obj is YBDesignCtrlVideo)
									{
										((YBDesignCtrlVideo)obj).YB_Z_Index = 0;
									}
									else if (obj is YBDesignCtrlClockPanel)
									{
										((YBDesignCtrlClockPanel)obj).YB_Z_Index = 0;
									}
									else if (obj is YBDesignCtrlTimePanel)
									{
										((YBDesignCtrlTimePanel)obj).YB_Z_Index = 0;
									}
									else if (obj is YBDesignCountDownPanel)
									{
										((YBDesignCountDownPanel)obj).YB_Z_Index = 0;
									}
									else if (obj is YBDesignCtrlFontPanel)
									{
										((YBDesignCtrlFontPanel)obj).YB_Z_Index = 0;
									}

									// Raises the control to the top of the form's child order, so
									// what is drawn matches index 0.
									obj.BringToFront();
								}
								else if (i < return_Z)
								{
									if (obj is YBDesignCtrlPicture)
									{
										((YBDesignCtrlPicture)obj).YB_Z_Index += 1;
									}
									else if (obj is YBDesignCtrlVideo)
									{
										((YBDesignCtrlVideo)obj).YB_Z_Index += 1;
									}
									else if (obj is YBDesignCtrlClockPanel)
									{
										((YBDesignCtrlClockPanel)obj).YB_Z_Index += 1;
									}
									else if (obj is YBDesignCtrlTimePanel)
									{
										((YBDesignCtrlTimePanel)obj).YB_Z_Index += 1;
									}
									else if (obj is YBDesignCountDownPanel)
									{
										((YBDesignCountDownPanel)obj).YB_Z_Index += 1;
									}
									else if (obj is YBDesignCtrlFontPanel)
									{
										((YBDesignCtrlFontPanel)obj).YB_Z_Index += 1;
									}
								}
							}

							// Ends the outer scan once the focused area has been handled.
							break;
						}
                }
            }
        }

		/// <summary>
		/// Brings the focused area to the front among the areas of its own program or scene,
		/// covering two more kinds than Seq_Top. Unlike Seq_Top, it gives the moved area the
		/// highest index and lowers the indexes above its old one, so here the highest index is
		/// frontmost.
		/// </summary>
		private void YB_FmMain_DesignCtrl_Seq_Top_2(YBDesignForm yb_design_form)
		{
			int return_Z = 0, s_Z = 0;
			Hashtable hash = new Hashtable();
			Control obj = null;


			foreach (Control ctrl_1 in yb_design_form.Controls)
			{
				if (ctrl_1 is YBDesignCtrlPicture || ctrl_1 is YBDesignCtrlVideo ||
				    ctrl_1 is YBDesignCtrlClockPanel || ctrl_1 is YBDesignCtrlTimePanel ||
				    ctrl_1 is YBDesignCountDownPanel || ctrl_1 is YBDesignCtrlFontPanel ||
				    ctrl_1 is YBDesignCtrlLuarPanel || ctrl_1 is YBDesignCtrlSensorPanel)
				{
					// Only the first focused area found is handled. With none focused, the method
					// changes nothing.
					if (ctrl_1.Focused == true)
					{
						if (ctrl_1 is YBDesignCtrlPicture)
						{
							return_Z = ((YBDesignCtrlPicture)(ctrl_1)).YB_Z_Index;
						}
						else if (ctrl_1 is YBDesignCtrlVideo)
						{
							return_Z = ((YBDesignCtrlVideo)(ctrl_1)).YB_Z_Index;
						}
						else if (ctrl_1 is YBDesignCtrlClockPanel)
						{
							return_Z = ((YBDesignCtrlClockPanel)(ctrl_1)).YB_Z_Index;
						}
						else if (ctrl_1 is YBDesignCtrlTimePanel)
						{
							return_Z = ((YBDesignCtrlTimePanel)(ctrl_1)).YB_Z_Index;
						}
						else if (ctrl_1 is YBDesignCountDownPanel)
						{
							return_Z = ((YBDesignCountDownPanel)(ctrl_1)).YB_Z_Index;
						}
						else if (ctrl_1 is YBDesignCtrlFontPanel)
						{
							return_Z = ((YBDesignCtrlFontPanel)(ctrl_1)).YB_Z_Index;
						}
						else if (ctrl_1 is YBDesignCtrlLuarPanel)
						{
							return_Z = ((YBDesignCtrlLuarPanel)(ctrl_1)).YB_Z_Index;
						}
						else if (ctrl_1 is YBDesignCtrlSensorPanel)
						{
							return_Z = ((YBDesignCtrlSensorPanel)(ctrl_1)).YB_Z_Index;
						}

						// A negative index stops the method before the map is built.
						if (return_Z < 0)
							break;

						hash = new Hashtable();

						// The YBDesignCtrlPanel cast runs only after one of the type tests passes,
						// because && short-circuits, so all eight kinds must derive from that
						// class. SelectedNode.Parent is read for every control, so the tree view
						// needs a selected node when this runs.
						foreach (Control ctrl_2 in yb_design_form.Controls)
						{
							// Only the areas of the selected area's own program or scene are
							// layered together: a scene's areas count their z index from 0 as the
							// program's do, and both can be on the canvas.
							if ((ctrl_2 is YBDesignCtrlPicture || ctrl_2 is YBDesignCtrlVideo ||
								ctrl_2 is YBDesignCtrlClockPanel || ctrl_2 is YBDesignCtrlTimePanel ||
								ctrl_2 is YBDesignCountDownPanel || ctrl_2 is YBDesignCtrlFontPanel ||
								ctrl_2 is YBDesignCtrlLuarPanel || ctrl_2 is YBDesignCtrlSensorPanel) &&
								YB_FmMain_Get_CtrlInfo_By_CsGuid(g_YB_Program_TreeView.SelectedNode.Parent, ((YBDesignCtrlPanel)ctrl_2).YB_CsGuid) != null)
							{
								if (ctrl_2 is YBDesignCtrlPicture)
								{
									s_Z = ((YBDesignCtrlPicture)(ctrl_2)).YB_Z_Index;
									// Duplicate indexes make Hashtable.Add throw, so the indexes
									// must be unique within the program or scene.
									hash.Add(s_Z, ctrl_2);
								}
								else if (ctrl_2 is YBDesignCtrlVideo)
								{
									s_Z = ((YBDesignCtrlVideo)(ctrl_2)).YB_Z_Index;
									hash.Add(s_Z, ctrl_2);
								}
								else if (ctrl_2 is YBDesignCtrlClockPanel)
								{
									s_Z = ((YBDesignCtrlClockPanel)(ctrl_2)).YB_Z_Index;
									hash.Add(s_Z, ctrl_2);
								}
								else if (ctrl_2 is YBDesignCtrlTimePanel)
								{
									s_Z = ((YBDesignCtrlTimePanel)(ctrl_2)).YB_Z_Index;
									hash.Add(s_Z, ctrl_2);
								}
								else if (ctrl_2 is YBDesignCountDownPanel)
								{
									s_Z = ((YBDesignCountDownPanel)(ctrl_2)).YB_Z_Index;
									hash.Add(s_Z, ctrl_2);
								}
								else if (ctrl_2 is YBDesignCtrlFontPanel)
								{
									s_Z = ((YBDesignCtrlFontPanel)(ctrl_2)).YB_Z_Index;
									hash.Add(s_Z, ctrl_2);
								}
								else if (ctrl_2 is YBDesignCtrlLuarPanel)
								{
									s_Z = ((YBDesignCtrlLuarPanel)(ctrl_2)).YB_Z_Index;
									hash.Add(s_Z, ctrl_2);
								}
								else if (ctrl_2 is YBDesignCtrlSensorPanel)
								{
									s_Z = ((YBDesignCtrlSensorPanel)(ctrl_2)).YB_Z_Index;
									hash.Add(s_Z, ctrl_2);
								}
							}
						}

						// x is the highest index within the scoped set of areas, not the whole
						// form.
						int x = hash.Count - 1;

						// If the focused index lies past the last key of the scoped set, the
						// method exits and leaves every index unchanged. This happens, for
						// example, when the focused area has index 5 but only three areas are in
						// scope.
						if (return_Z > x)
							break;

						//第一步：将所选控件直接置后，这样保证了z_index 的最大值与图层总数相等
						//第二步：重新设置所有图层，统一产生了最大值的最后一层以后，放置置后控件的 z_index 值，这样就使得保证了所有图层的递进性。
						for (int i = x; i >= 0; i--)
						{
							obj = (Control)hash[i];

							// Example: indexes 0,1,2,3 with the focused area at 1. It becomes 3,
							// the areas at 2 and 3 become 1 and 2, and the area at 0 keeps 0.
							if (i == return_Z)
							{
								//当前选择控件置后
								if (obj is YBDesignCtrlPicture)
								{
									((YBDesignCtrlPicture)obj).YB_Z_Index = x;
								}
								else if (obj is YBDesignCtrlVideo)
								{
									((YBDesignCtrlVideo)obj).YB_Z_Index = x;
								}
								else if (obj is YBDesignCtrlClockPanel)
								{
									((YBDesignCtrlClockPanel)obj).YB_Z_Index = x;
								}
								else if (obj is YBDesignCtrlTimePanel)
								{
									((YBDesignCtrlTimePanel)obj).YB_Z_Index = x;
								}
								else if (obj is YBDesignCountDownPanel)
								{
									((YBDesignCountDownPanel)obj).YB_Z_Index = x;
								}
								else if (obj is YBDesignCtrlFontPanel)
								{
									((YBDesignCtrlFontPanel)obj).YB_Z_Index = x;
								}
								else if (obj is YBDesignCtrlLuarPanel)
								{
									((YBDesignCtrlLuarPanel)obj).YB_Z_Index = x;
								}
								else if (obj is YBDesignCtrlSensorPanel)
								{
									((YBDesignCtrlSensorPanel)obj).YB_Z_Index = x;
								}

								// Raises the control to the top of the form's child order, so the
								// highest index matches the frontmost area on the canvas.
								obj.BringToFront();
							}
							else if (i > return_Z)
							{
								//其余控件 z_index 值参与重新排序
								if (obj is YBDesignCtrlPicture)
								{
									((YBDesignCtrlPicture)obj).YB_Z_Index -= 1;
								}
								else if (obj is YBDesignCtrlVideo)
								{
									((YBDesignCtrlVideo)obj).YB_Z_Index -= 1;
								}
								else if (obj is YBDesignCtrlClockPanel)
								{
									((YBDesignCtrlClockPanel)obj).YB_Z_Index -= 1;
								}
								else if (obj is YBDesignCtrlTimePanel)
								{
									((YBDesignCtrlTimePanel)obj).YB_Z_Index -= 1;
								}
								else if (obj is YBDesignCountDownPanel)
								{
									((YBDesignCountDownPanel)obj).YB_Z_Index -= 1;
								}
								else if (obj is YBDesignCtrlFontPanel)
								{
									((YBDesignCtrlFontPanel)obj).YB_Z_Index -= 1;
								}
								else if (obj is YBDesignCtrlLuarPanel)
								{
									((YBDesignCtrlLuarPanel)obj).YB_Z_Index -= 1;
								}
								else if (obj is YBDesignCtrlSensorPanel)
								{
									((YBDesignCtrlSensorPanel)obj).YB_Z_Index -= 1;
								}
							}
						}

						// Ends the outer scan after one area has been moved.
						break;
					}
				}
			}
		}

        /// <summary>
        /// Sends the focused area of six kinds to the back. It gives that area the highest index
        /// and lowers by one every index that was behind it, keeping 0 as the front as in Seq_Top.
        /// </summary>
        private void YB_FmMain_DesignCtrl_Seq_Bottom(YBDesignForm yb_design_form)
        {
            int return_Z = 0, s_Z = 0;
            Hashtable hash = new Hashtable();
            Control obj = null;


            foreach (Control ctrl_1 in yb_design_form.Controls)
            {
                if (ctrl_1 is YBDesignCtrlPicture || ctrl_1 is YBDesignCtrlVideo ||
					ctrl_1 is YBDesignCtrlClockPanel || ctrl_1 is YBDesignCtrlTimePanel ||
					ctrl_1 is YBDesignCountDownPanel || ctrl_1 is YBDesignCtrlFontPanel)
                {
						// Only the first focused area found is handled. With none focused, the
						// method changes nothing.
						if (ctrl_1.Focused == true)
						{
							// As in the other methods, each kind needs its own cast to reach
							// YB_Z_Index.
							if (ctrl_1 is YBDesignCtrlPicture)
							{
								return_Z = ((YBDesignCtrlPicture)(ctrl_1)).YB_Z_Index;
							}
							else if (ctrl_1 is YBDesignCtrlVideo)
							{
								return_Z = ((YBDesignCtrlVideo)(ctrl_1)).YB_Z_Index;
							}
							else if (ctrl_1 is YBDesignCtrlClockPanel)
							{
								return_Z = ((YBDesignCtrlClockPanel)(ctrl_1)).YB_Z_Index;
							}
							else if (ctrl_1 is YBDesignCtrlTimePanel)
							{
								return_Z = ((YBDesignCtrlTimePanel)(ctrl_1)).YB_Z_Index;
							}
							else if (ctrl_1 is YBDesignCountDownPanel)
							{
								return_Z = ((YBDesignCountDownPanel)(ctrl_1)).YB_Z_Index;
							}
							else if (ctrl_1 is YBDesignCtrlFontPanel)
							{
								return_Z = ((YBDesignCtrlFontPanel)(ctrl_1)).YB_Z_Index;
							}

							// A negative index leaves the layering untouched.
							if (return_Z < 0)
								break;

							// The map covers all six kinds on the whole form. A repeated index
							// makes Add throw before any index is changed.
							hash = new Hashtable();

							foreach (Control ctrl_2 in yb_design_form.Controls)
							{
								if (ctrl_2 is YBDesignCtrlPicture || ctrl_2 is YBDesignCtrlVideo ||
									ctrl_2 is YBDesignCtrlClockPanel || ctrl_2 is YBDesignCtrlTimePanel ||
									ctrl_2 is YBDesignCountDownPanel || ctrl_2 is YBDesignCtrlFontPanel)
								{
									if (ctrl_2 is YBDesignCtrlPicture)
									{
										s_Z = ((YBDesignCtrlPicture)(ctrl_2)).YB_Z_Index;
										hash.Add(s_Z, ctrl_2);
									}
									else if (ctrl_2 is YBDesignCtrlVideo)
									{
										s_Z = ((YBDesignCtrlVideo)(ctrl_2)).YB_Z_Index;
										hash.Add(s_Z, ctrl_2);
									}
									else if (ctrl_2 is YBDesignCtrlClockPanel)
									{
										s_Z = ((YBDesignCtrlClockPanel)(ctrl_2)).YB_Z_Index;
										hash.Add(s_Z, ctrl_2);
									}
									else if (ctrl_2 is YBDesignCtrlTimePanel)
									{
										s_Z = ((YBDesignCtrlTimePanel)(ctrl_2)).YB_Z_Index;
										hash.Add(s_Z, ctrl_2);
									}
									else if (ctrl_2 is YBDesignCountDownPanel)
									{
										s_Z = ((YBDesignCountDownPanel)(ctrl_2)).YB_Z_Index;
										hash.Add(s_Z, ctrl_2);
									}
									else if (ctrl_2 is YBDesignCtrlFontPanel)
									{
										s_Z = ((YBDesignCtrlFontPanel)(ctrl_2)).YB_Z_Index;
										hash.Add(s_Z, ctrl_2);
									}
								}
							}

							// x is both the highest key and the new index of the moved area.
							int x = hash.Count - 1;
							// The loop runs upward here, but since the keys were fixed before it,
							// the result is the same as a downward loop.
							for (int i = 0; i <= x; i++)
							{
								obj = (Control)hash[i];

								// Example: indexes 0,1,2,3 with the focused area at 1. It becomes
								// 3, the areas at 2 and 3 become 1 and 2, and the area at 0 keeps
								// 0. The run stays 0 to 3.
								if (i == return_Z)
								{
									if (obj is YBDesignCtrlPicture)
									{
										((YBDesignCtrlPicture)obj).YB_Z_Index = x;
									}
									else if (obj is YBDesignCtrlVideo)
									{
										((YBDesignCtrlVideo)obj).YB_Z_Index = x;
									}
									else if (obj is YBDesignCtrlClockPanel)
									{
										((YBDesignCtrlClockPanel)obj).YB_Z_Index = x;
									}
									else if (obj is YBDesignCtrlTimePanel)
									{
										((YBDesignCtrlTimePanel)obj).YB_Z_Index = x;
									}
									else if (obj is YBDesignCountDownPanel)
									{
										((YBDesignCountDownPanel)obj).YB_Z_Index = x;
									}
									else if (obj is YBDesignCtrlFontPanel)
									{
										((YBDesignCtrlFontPanel)obj).YB_Z_Index = x;
									}

									// Puts the control at the bottom of the form's child order, so
									// the highest index is drawn behind the others.
									obj.SendToBack();
								}
								else if (i > return_Z)
								{
									if (obj is YBDesignCtrlPicture)
									{
										((YBDesignCtrlPicture)obj).YB_Z_Index -= 1;
									}
									else if (obj is YBDesignCtrlVideo)
									{
										((YBDesignCtrlVideo)obj).YB_Z_Index -= 1;
									}
									else if (obj is YBDesignCtrlClockPanel)
									{
										((YBDesignCtrlClockPanel)obj).YB_Z_Index -= 1;
									}
									else if (obj is YBDesignCtrlTimePanel)
									{
										((YBDesignCtrlTimePanel)obj).YB_Z_Index -= 1;
									}
									else if (obj is YBDesignCountDownPanel)
									{
										((YBDesignCountDownPanel)obj).YB_Z_Index -= 1;
									}
									else if (obj is YBDesignCtrlFontPanel)
									{
										((YBDesignCtrlFontPanel)obj).YB_Z_Index -= 1;
									}
								}
							}

							// Ends the outer scan after the single focused area has been handled.
							break;
						}
                }
            }
        }
    }
}
