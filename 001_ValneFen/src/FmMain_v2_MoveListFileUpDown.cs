/*
 * Handles the unit files of the program node selected in g_YB_Program_TreeView, where each node's
 * Tag holds a YBPicture, YBVideo or YBAudio with its own array of units keyed by csGuid. Some
 * methods bring the form's controls in line with the selected unit: they rebuild the
 * display-effect combo box, put a preview or blank image on the matching design control, or set an
 * image by guid. The up/down methods swap a unit with its neighbour in both the list control and
 * the backing unit array. The ListBox variants also renumber the units' order fields and swap the
 * guid array kept in the ListBox Tag. Each completed move clears g_yb_program_saved and calls
 * YB_Update_Program_Changed. The remaining methods return a unit object by guid and re-render a
 * clock panel's units and preview bitmap.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Microsoft.Win32;
using GNU.Gettext;

namespace ValneFen
{
	public partial class FmMain_v2 : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
	{
		#region YB_FmMain_Set_Pic_Unit_DisplayEffect

		// 选择文件中的不同文件，设置显示效果
		private void YB_FmMain_Set_Pic_Unit_DisplayEffect(string yb_csGuid)
		{
			// The unit is looked up under the node selected now, not under a node passed in, so
			// callers must change the tree selection before calling this.
			TreeView treeView = g_YB_Program_TreeView;

			TreeNode tn = treeView.SelectedNode;

			if (tn == null)
			{
				return;
			}

			// Only picture nodes have display effects; video, audio and other node types leave the
			// combo box as it is.
			if (!(tn.Tag is ValneFen.YBProgram.YBPicture))
			{
				return;
			}

			ValneFen.YBProgram.YBPicture ybpic = (ValneFen.YBProgram.YBPicture)tn.Tag;

			// A null or empty unit array means there is nothing to match the guid against.
			if (ybpic.pic_unit == null || ybpic.pic_unit.Length <= 0)
			{
				return;
			}

			// Stays -1 and strpicfile stays empty when no unit has the guid, and the empty-string
			// test below then skips all combo box work, so the -1 is never used as an index.
			int pic_unit_index = -1;

			string strpicfile = "";

			// 在当前背景图中查找
			for (int i = 0; i < ybpic.pic_unit.Length; i++)
			{
				// The first unit whose csGuid equals the argument wins; any later units with the
				// same guid are ignored.
				if (ybpic.pic_unit[i].csGuid == yb_csGuid)
				{
					pic_unit_index = i;

					strpicfile = ybpic.pic_unit[i].file;

					break;
				}
			}

			// 区域显示显示内容为单个文件、文本特效和动态特效
			// 显示对应的显示效果
			if (strpicfile != "" && ybpic.type == 1)
			{
				// Only the extension is used; FileInfo builds it from the path string, so the file
				// need not exist on disk.
				System.IO.FileInfo fi = new System.IO.FileInfo(strpicfile);

				string extention = fi.Extension;

				// The comparison is exact and case-sensitive, so ".TXF" does not match and the
				// combo box is left unchanged.
				if (extention == ".txf" || extention == ".txs" || extention == ".grd")
				{
					// 区域叠加
					if (ybpic.area_overlap_flag == true)
					{
						// 当前显示为全部项
						if (comboBox_pic_displayeffects.Items.Count == g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList.Length)
						{
							// 关闭事件
							comboBox_pic_displayeffects.SelectedIndexChanged
								-=
							new System.EventHandler(
								comboBox_pic_displayeffects_SelectedIndexChanged);

							// 初始化comboBox_pic_displayeffects
							YB_Init_Pic_comboBox_pic_displayeffects_txt();

							// This branch runs only when the combo box holds as many items as the
							// full effect list, meaning it still shows the full list; it is then
							// rebuilt with the text-only list. The SelectedIndexChanged handler is
							// detached while the items are rebuilt and the selection is set, so
							// these programmatic changes do not run the handler, and it is
							// attached again afterwards.
							string str_displayeffectname =
							YB_DisplayEffect_Get_EffectName(
								ybpic.pic_unit[pic_unit_index].display_effects);

							// An empty name returned for the unit's display_effects selects item
							// 0, the entry the existing comment calls the non-special effect.
							if (str_displayeffectname == "")
							{
								// 选择 非特殊效果
								comboBox_pic_displayeffects.SelectedIndex = 0;
							}
							else
							{
								// The text-only list may not contain the unit's stored effect. In
								// that case it falls back to item 0 instead of assigning a
								// SelectedItem that is not in the list.
								if (comboBox_pic_displayeffects.Items.Contains(str_displayeffectname))
								{
									comboBox_pic_displayeffects.SelectedItem = str_displayeffectname;
								}
								else
								{
									// For example, a unit whose effect is not in the text-only
									// list ends up showing item 0.
									comboBox_pic_displayeffects.SelectedIndex = 0;
								}
							}

							// 开启事件
							comboBox_pic_displayeffects.SelectedIndexChanged
								+=
							new System.EventHandler(
								comboBox_pic_displayeffects_SelectedIndexChanged);
						}
					}
					else // 单个、固定
					{
						// 显示为非叠加项
						if (comboBox_pic_displayeffects.Items.Count
							<
							g_YB_DisplayEffectList_Val_Settings.YBDisplayEffectList.Length)
						{
							// 关闭事件
							comboBox_pic_displayeffects.SelectedIndexChanged
								-=
							new System.EventHandler(
								comboBox_pic_displayeffects_SelectedIndexChanged);

							// 初始化comboBox_pic_displayeffects
							YB_Init_Pic_comboBox_pic_displayeffects();

							// The reverse case: the area does not overlap and the combo box holds
							// fewer items than the full list, so it still shows the reduced list.
							// It is rebuilt with the full list, again with the handler detached.
							string str_displayeffectname =
							YB_DisplayEffect_Get_EffectName(
								ybpic.pic_unit[pic_unit_index].display_effects);

							// Empty name maps to item 0, the same as in the overlap branch.
							if (str_displayeffectname == "")
							{
								// 选择 非特殊效果
								comboBox_pic_displayeffects.SelectedIndex = 0;
							}
							else
							{
								// There is no Contains check here, because the full list is
								// expected to hold every effect name.
								comboBox_pic_displayeffects.SelectedItem = str_displayeffectname;
							}

							// 开启事件
							comboBox_pic_displayeffects.SelectedIndexChanged
								+=
							new System.EventHandler(
								comboBox_pic_displayeffects_SelectedIndexChanged);
						}
					}
				}
			}

		}

		#endregion

		#region YB_FmMain_PictureArea_OverLap_DisplayEffect

		// 检查区域叠加的文本，将状态显示为一致
		private void YB_FmMain_PictureArea_OverLap_DisplayEffect()
		{
			// 判断是否为选中项
			if (listBox_pic.SelectedItem != null)
			{
				// listBox_pic.Tag is read as a string[] of guids parallel to the list items, so
				// the selected index picks the matching guid. The move methods below keep this
				// array in step.
				int pic_unit_index = listBox_pic.SelectedIndex;

				// The cast assumes the Tag was set to a string[]; any other Tag type throws
				// InvalidCastException.
				string[] pic_unit_guids = (string[])listBox_pic.Tag;

				// An index beyond the Tag array's length throws, so the array must have as many
				// entries as the list box has items.
				string yb_csGuid = pic_unit_guids[pic_unit_index];

				// 设置显示效果
				YB_FmMain_Set_Pic_Unit_DisplayEffect(yb_csGuid);
			}
		}

		#endregion

		#region YB_FmMain_Display_Preview_Pic

		// 根据图片属性显示预览图片
		private void YB_FmMain_Display_Preview_Pic(string yb_csGuid)
		{
			// Filled only in the video branch; the picture branch hands the file path to
			// YB_FmMain_Pic_Show_BackgroundImage.
			System.Drawing.Bitmap yb_bmp = null;

			TreeView treeView = g_YB_Program_TreeView;

			TreeNode tn = treeView.SelectedNode;

			if (tn == null)
			{
				return;
			}

			// Picture and video nodes are handled separately, and any other node type does
			// nothing.
			if (tn.Tag is ValneFen.YBProgram.YBPicture)
			{
				ValneFen.YBProgram.YBPicture ybpic =
					(ValneFen.YBProgram.YBPicture)tn.Tag;

				if (ybpic.pic_unit == null || ybpic.pic_unit.Length <= 0)
				{
					return;
				}

				// The design control is found by the picture region's own csGuid, not by the unit
				// guid passed in.
				YBUIDesignControl_v2.YBDesignCtrlPicture ybctrl_pic =
					YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(ybpic.csGuid);

				if (ybctrl_pic == null)
				{
					return;
				}

				// The path of the first unit whose guid matches. It stays empty when nothing
				// matches, and then no preview is shown.
				string strpicfile = "";

				// 在当前背景图中查找
				for (int i = 0; i < ybpic.pic_unit.Length; i++)
				{
					if (ybpic.pic_unit[i].csGuid == yb_csGuid)
					{
						strpicfile = ybpic.pic_unit[i].file;

						break;
					}
				}

				// Drawing is left to YB_FmMain_Pic_Show_BackgroundImage, which receives the
				// picture, its control and the file path.
				if (strpicfile != "")
				{
					// 添加图片预览
					YB_FmMain_Pic_Show_BackgroundImage(ybpic, ybctrl_pic, strpicfile);
				}
			}
			else if (tn.Tag is ValneFen.YBProgram.YBVideo)
			{
				// Video regions show a bitmap looked up by the unit guid instead of rendering a
				// file path.
				ValneFen.YBProgram.YBVideo yb_Vid =
					(ValneFen.YBProgram.YBVideo)tn.Tag;

				if (yb_Vid.video_unit == null || yb_Vid.video_unit.Length <= 0)
				{
					return;
				}

				YBUIDesignControl_v2.YBDesignCtrlVideo ybctrl_vid =
					YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(yb_Vid.csGuid);

				if (ybctrl_vid == null)
				{
					return;
				}

				// 预览图片
				yb_bmp = YB_FmMain_Get_Preview_Pic_By_CsGuid(yb_csGuid);

				// When no preview bitmap is found, the control keeps its current background image.
				if (yb_bmp != null)
				{
					((Control)ybctrl_vid).BackgroundImage = yb_bmp;
				}
			}
		}

		#endregion

		#region YB_FmMain_Display_Null_Pic

		// 显示空白图片
		private void YB_FmMain_Display_Null_Pic()
		{
			// Undoes a preview: clears the background image of the selected region's design
			// control and shows its area-name label again.
			System.Windows.Forms.TreeView tvFun = g_YB_Program_TreeView;

			System.Windows.Forms.TreeNode tn = tvFun.SelectedNode;

			if (tn == null)
			{
				return;
			}

			// Unlike the preview method, this does not check the unit array, because only the
			// region's control is touched.
			if (tn.Tag is ValneFen.YBProgram.YBPicture)
			{
				ValneFen.YBProgram.YBPicture ybpic =
					(ValneFen.YBProgram.YBPicture)tn.Tag;

				YBUIDesignControl_v2.YBDesignCtrlPicture ybctrl_pic =
					YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(ybpic.csGuid);

				// If the design control for the region's guid is missing, this does nothing.
				if (ybctrl_pic != null)
				{
					((Control)ybctrl_pic).BackgroundImage = null;

					// 显示控件区域名称
					ybctrl_pic.Lable_Visable = true;
				}
			}
			else if (tn.Tag is ValneFen.YBProgram.YBVideo)
			{
				ValneFen.YBProgram.YBVideo yb_Vid =
					(ValneFen.YBProgram.YBVideo)tn.Tag;

				YBUIDesignControl_v2.YBDesignCtrlVideo ybctrl_vid =
					YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(yb_Vid.csGuid);

				if (ybctrl_vid != null)
				{
					((Control)ybctrl_vid).BackgroundImage = null;

					// 显示控件区域名称
					ybctrl_vid.Lable_Visable = true;
				}
			}
		}

		#endregion

		#region YB_FmMain_Set_YBDesignCtrlPicture_Image_By_CsGuid

		// 通过csguid设置ybctrlpicture的显示背景图片
		private void YB_FmMain_Set_YBDesignCtrlPicture_Image_By_CsGuid(
			string yb_csguid,
			System.Drawing.Bitmap yb_bmp
			)
		{
			// Only the direct children of g_YB_Current_DesignForm are searched, so a picture
			// control nested inside another container is not found.
			foreach (System.Windows.Forms.Control ctrl in g_YB_Current_DesignForm.Controls)
			{
				if (ctrl is YBUIDesignControl_v2.YBDesignCtrlPicture)
				{
					// The match is on the control's YB_CsGuid, so pass the region's guid here, not
					// a unit guid.
					if (((YBUIDesignControl_v2.YBDesignCtrlPicture)ctrl).YB_CsGuid == yb_csguid)
					{
						((Control)((YBUIDesignControl_v2.YBDesignCtrlPicture)ctrl)).BackgroundImage = yb_bmp;

						// Stops at the first match; if no control matches, the bitmap is not
						// assigned anywhere.
						break;
					}
				}
			}
		}

		#endregion

		#region YB_FmMain_ListView_File_Up

		/// <summary>
		/// Moves the single selected ListView item up one row and swaps the matching unit with the
		/// one above it in the node's unit array. The order fields and the node's Tag record are
		/// not touched here.
		/// </summary>
		private void YB_FmMain_ListView_File_Up(System.Windows.Forms.ListView yb_list_view)
		{
			TreeView treeView = g_YB_Program_TreeView;

			// The node is read before any checks and is not null-checked, so a move with no tree
			// selection throws when tn.Tag is read.
			TreeNode tn = treeView.SelectedNode;

			if (yb_list_view.SelectedItems != null)
			{
				int yb_selected_count = yb_list_view.SelectedItems.Count;

				if (yb_selected_count == 1)
				{
					ListViewItem yb_lvitem = yb_list_view.SelectedItems[0];

					// The ListView item's Tag holds the unit's guid, and its ToString is matched
					// against unit csGuid values.
					string yb_csguid = yb_lvitem.Tag.ToString();

					int yb_lvitem_index = yb_lvitem.Index;

					// Index 0 is already at the top, so nothing happens and the program is not
					// marked unsaved.
					if (yb_lvitem_index > 0)
					{
						// Removing and then inserting at index - 1 puts the same item object one
						// row higher; for example an item at 3 goes to 2, and the item that was at
						// 2 moves to 3.
						yb_list_view.Items.RemoveAt(yb_lvitem_index);

						yb_list_view.Items.Insert(yb_lvitem_index - 1, yb_lvitem);

						int newitemindex = yb_lvitem_index - 1;

						// 图片
						if (tn.Tag is ValneFen.YBProgram.YBPicture)
						{
							// The unit array is searched by guid instead of by list index, so a
							// swap is made only when the guid is found.
							ValneFen.YBProgram.YBPicture yb_pic =
							(ValneFen.YBProgram.YBPicture)tn.Tag;

							if (yb_pic.pic_unit != null)
							{
								int yb_pic_unit_length = yb_pic.pic_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.pic_unit[i].csGuid == yb_csguid)
									{
										// A unit already first in the array is left in place even
										// though the list row moved.
										if (i > 0)
										{
											ValneFen.YBProgram.YBPicture_Unit yb_tmp =
											yb_pic.pic_unit[i - 1];

											yb_pic.pic_unit[i - 1] = yb_pic.pic_unit[i];

											yb_pic.pic_unit[i] = yb_tmp;
										}
									}
								}
							}
						}
						else if (tn.Tag is ValneFen.YBProgram.YBVideo)
						{
							ValneFen.YBProgram.YBVideo yb_pic =
							(ValneFen.YBProgram.YBVideo)tn.Tag;

							if (yb_pic.video_unit != null)
							{
								int yb_pic_unit_length = yb_pic.video_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.video_unit[i].csGuid == yb_csguid)
									{
										if (i > 0)
										{
											ValneFen.YBProgram.YBVideo_Unit yb_tmp =
											yb_pic.video_unit[i - 1];

											yb_pic.video_unit[i - 1] = yb_pic.video_unit[i];

											yb_pic.video_unit[i] = yb_tmp;
										}
									}
								}
							}
						}
						else if (tn.Tag is ValneFen.YBProgram.YBAudio)
						{
							ValneFen.YBProgram.YBAudio yb_pic =
							(ValneFen.YBProgram.YBAudio)tn.Tag;

							if (yb_pic.audio_unit != null)
							{
								int yb_pic_unit_length = yb_pic.audio_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.audio_unit[i].csGuid == yb_csguid)
									{
										if (i > 0)
										{
											ValneFen.YBProgram.YBAudio_Unit yb_tmp =
											yb_pic.audio_unit[i - 1];

											yb_pic.audio_unit[i - 1] = yb_pic.audio_unit[i];

											yb_pic.audio_unit[i] = yb_tmp;
										}
									}
								}
							}
						}

						// Selecting and focusing the moved item again keeps the user on it, so
						// repeated clicks keep moving the same file.
						yb_list_view.Items[newitemindex].Selected = true;

						yb_list_view.Items[newitemindex].Focused = true;

						// 当前列表结点值发生改变
						g_yb_program_saved = false;

						// 枝节点状态
						YB_Update_Program_Changed(tn);
					}
				}
			}
		}

		#endregion

		#region YB_FmMain_ListBox_File_Up

		/// <summary>
		/// Moves the selected ListBox entry up one row and keeps three things in step: the visible
		/// text, the unit array with its order fields, and the string[] guid array held in the
		/// ListBox Tag.
		/// </summary>
		private void YB_FmMain_ListBox_File_Up(System.Windows.Forms.ListBox yb_list_box)
		{
			TreeNode tn = g_YB_Program_TreeView.SelectedNode;

			if (yb_list_box.SelectedItems != null)
			{
				// Moving is allowed only when exactly one entry is selected; zero or several
				// selected entries do nothing.
				int yb_selected_count = yb_list_box.SelectedIndices.Count;

				if (yb_selected_count == 1)
				{
					// The ListBox items hold only display text, so the guid comes from this
					// parallel array at the same index.
					string[] guids = (string[])yb_list_box.Tag;

					int yb_lbitem_index = yb_list_box.SelectedIndex;

					string yb_lbitem_text = yb_list_box.Items[yb_lbitem_index].ToString();

					// Read before the rows move, so it names the unit that is being moved.
					string yb_csguid = guids[yb_lbitem_index];

					int yb_lvitem_index = yb_lbitem_index;


					// The first row cannot move up, so the method ends without changes.
					if (yb_lvitem_index > 0)
					{
						yb_list_box.Items.RemoveAt(yb_lvitem_index);

						// A new string is inserted at index - 1. The guid array is swapped
						// separately below so both lists keep the same order.
						yb_list_box.Items.Insert(yb_lvitem_index - 1, yb_lbitem_text);

						int newitemindex = yb_lvitem_index - 1;

						// 图片
						if (tn.Tag is ValneFen.YBProgram.YBPicture)
						{
							ValneFen.YBProgram.YBPicture yb_pic =
							(ValneFen.YBProgram.YBPicture)tn.Tag;

							if (yb_pic.pic_unit != null)
							{
								int yb_pic_unit_length = yb_pic.pic_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.pic_unit[i].csGuid == yb_csguid)
									{
										if (i > 0)
										{
											ValneFen.YBProgram.YBPicture_Unit yb_tmp =
											yb_pic.pic_unit[i - 1];

											// The order fields are renumbered to match the new
											// array positions. For i = 3, the unit that was at 2
											// gets order 3 and goes to slot 3, and the moved unit
											// gets order 2 in slot 2.
											yb_tmp.order = (ushort)i;

											yb_pic.pic_unit[i - 1] = yb_pic.pic_unit[i];

											yb_pic.pic_unit[i - 1].order = (ushort)(i - 1);

											yb_pic.pic_unit[i] = yb_tmp;

											// guid 交换
											string str_tmp = guids[i - 1];
											// The guid swap uses the unit-array index i, which
											// assumes the guid array and the unit array have the
											// same order.
											guids[i - 1] = guids[i];
											guids[i] = str_tmp;
										}
									

										// 更新TAG
										YB_FmMain_Update_ProgramNode_Tag(tn.Parent, yb_pic, yb_pic.pic_unit);

										// After the first match the loop stops;
										// YB_FmMain_Update_ProgramNode_Tag has already been given
										// the node's parent and the reordered array, even when i
										// was 0 and nothing was swapped.
										break;
									}
								}
							}
						}
						else if (tn.Tag is ValneFen.YBProgram.YBVideo)
						{
							ValneFen.YBProgram.YBVideo yb_pic =
							(ValneFen.YBProgram.YBVideo)tn.Tag;

							if (yb_pic.video_unit != null)
							{
								int yb_pic_unit_length = yb_pic.video_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.video_unit[i].csGuid == yb_csguid)
									{
										if (i > 0)
										{
											ValneFen.YBProgram.YBVideo_Unit yb_tmp =
											yb_pic.video_unit[i - 1];

											yb_tmp.order = (ushort)i;

											yb_pic.video_unit[i - 1] = yb_pic.video_unit[i];

											yb_pic.video_unit[i - 1].order = (ushort)(i - 1);

											yb_pic.video_unit[i] = yb_tmp;

											// guid 交换
											string str_tmp = guids[i - 1];
											guids[i - 1] = guids[i];
											guids[i] = str_tmp;
										}

										// 更新TAG
										YB_FmMain_Update_ProgramNode_Tag(tn.Parent, yb_pic, yb_pic.video_unit);

										break;
									}
								}
							}
						}
						else if (tn.Tag is ValneFen.YBProgram.YBAudio)
						{
							ValneFen.YBProgram.YBAudio yb_pic =
							(ValneFen.YBProgram.YBAudio)tn.Tag;

							if (yb_pic.audio_unit != null)
							{
								int yb_pic_unit_length = yb_pic.audio_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.audio_unit[i].csGuid == yb_csguid)
									{
										if (i > 0)
										{
											ValneFen.YBProgram.YBAudio_Unit yb_tmp =
											yb_pic.audio_unit[i - 1];

											yb_tmp.order = (ushort)i;

											yb_pic.audio_unit[i - 1] = yb_pic.audio_unit[i];

											yb_pic.audio_unit[i - 1].order = (ushort)(i - 1);

											yb_pic.audio_unit[i] = yb_tmp;

											// guid 交换
											string str_tmp = guids[i - 1];
											guids[i - 1] = guids[i];
											guids[i] = str_tmp;
										}

										// 更新TAG
										YB_FmMain_Update_ProgramNode_Tag(tn.Parent, yb_pic, yb_pic.audio_unit);

										break;
									}
								}
							}
						}

						// The swapped array is the same object the Tag already holds; assigning it
						// again keeps the Tag pointing at the reordered guids.
						yb_list_box.Tag = guids;

						// Setting SelectedIndex moves the highlight onto the moved row and also
						// raises the ListBox's own SelectedIndexChanged.
						yb_list_box.SelectedIndex = newitemindex;

						// 当前列表结点值发生改变
						g_yb_program_saved = false;

						// 枝节点状态
						YB_Update_Program_Changed(tn);
					}
				}
			}
		}

		#endregion

		#region YB_FmMain_ListBox_File_Up_1

		/// <summary>
		/// Same move as YB_FmMain_ListBox_File_Up for a region node one level deeper. Its parent's
		/// Tag must be a YBScene, and the tag update goes to the grandparent node together with
		/// that scene.
		/// </summary>
		private void YB_FmMain_ListBox_File_Up_1(System.Windows.Forms.ListBox yb_list_box)
		{
			TreeNode tn = g_YB_Program_TreeView.SelectedNode;

			if (yb_list_box.SelectedItems != null)
			{
				int yb_selected_count = yb_list_box.SelectedIndices.Count;

				if (yb_selected_count == 1)
				{
					string[] guids = (string[])yb_list_box.Tag;

					int yb_lbitem_index = yb_list_box.SelectedIndex;

					string yb_lbitem_text = yb_list_box.Items[yb_lbitem_index].ToString();

					string yb_csguid = guids[yb_lbitem_index];

					int yb_lvitem_index = yb_lbitem_index;


					if (yb_lvitem_index > 0)
					{
						yb_list_box.Items.RemoveAt(yb_lvitem_index);

						yb_list_box.Items.Insert(yb_lvitem_index - 1, yb_lbitem_text);

						int newitemindex = yb_lvitem_index - 1;

						// 图片
						if (tn.Tag is ValneFen.YBProgram.YBPicture)
						{
							// Swapping and renumbering work as in the method above; only the
							// tag-update call differs.
							ValneFen.YBProgram.YBPicture yb_pic =
							(ValneFen.YBProgram.YBPicture)tn.Tag;

							if (yb_pic.pic_unit != null)
							{
								int yb_pic_unit_length = yb_pic.pic_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.pic_unit[i].csGuid == yb_csguid)
									{
										if (i > 0)
										{
											ValneFen.YBProgram.YBPicture_Unit yb_tmp =
											yb_pic.pic_unit[i - 1];

											yb_tmp.order = (ushort)i;

											yb_pic.pic_unit[i - 1] = yb_pic.pic_unit[i];

											yb_pic.pic_unit[i - 1].order = (ushort)(i - 1);

											yb_pic.pic_unit[i] = yb_tmp;

											// guid 交换
											string str_tmp = guids[i - 1];
											guids[i - 1] = guids[i];
											guids[i] = str_tmp;
										}

										// 更新TAG
										YB_FmMain_Update_ProgramNode_Tag(tn.Parent.Parent
											,(ValneFen.YBProgram.YBScene)(tn.Parent.Tag)
											, yb_pic
											, yb_pic.pic_unit);

										// The cast of tn.Parent.Tag to YBScene in the call above
										// throws if the parent node holds anything else.
										break;
									}
								}
							}
						}
						else if (tn.Tag is ValneFen.YBProgram.YBVideo)
						{
							ValneFen.YBProgram.YBVideo yb_pic =
							(ValneFen.YBProgram.YBVideo)tn.Tag;

							if (yb_pic.video_unit != null)
							{
								int yb_pic_unit_length = yb_pic.video_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.video_unit[i].csGuid == yb_csguid)
									{
										if (i > 0)
										{
											ValneFen.YBProgram.YBVideo_Unit yb_tmp =
											yb_pic.video_unit[i - 1];

											yb_tmp.order = (ushort)i;

											yb_pic.video_unit[i - 1] = yb_pic.video_unit[i];

											yb_pic.video_unit[i - 1].order = (ushort)(i - 1);

											yb_pic.video_unit[i] = yb_tmp;

											// guid 交换
											string str_tmp = guids[i - 1];
											guids[i - 1] = guids[i];
											guids[i] = str_tmp;
										}

										// 更新TAG
										YB_FmMain_Update_ProgramNode_Tag(tn.Parent.Parent
											, (ValneFen.YBProgram.YBScene)(tn.Parent.Tag)
											, yb_pic
											, yb_pic.video_unit);

										break;
									}
								}
							}
						}
						else if (tn.Tag is ValneFen.YBProgram.YBAudio)
						{
							ValneFen.YBProgram.YBAudio yb_pic =
							(ValneFen.YBProgram.YBAudio)tn.Tag;

							if (yb_pic.audio_unit != null)
							{
								int yb_pic_unit_length = yb_pic.audio_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.audio_unit[i].csGuid == yb_csguid)
									{
										if (i > 0)
										{
											ValneFen.YBProgram.YBAudio_Unit yb_tmp =
											yb_pic.audio_unit[i - 1];

											yb_tmp.order = (ushort)i;

											yb_pic.audio_unit[i - 1] = yb_pic.audio_unit[i];

											yb_pic.audio_unit[i - 1].order = (ushort)(i - 1);

											yb_pic.audio_unit[i] = yb_tmp;

											// guid 交换
											string str_tmp = guids[i - 1];
											guids[i - 1] = guids[i];
											guids[i] = str_tmp;
										}

										// 更新TAG
										YB_FmMain_Update_ProgramNode_Tag(tn.Parent.Parent
											, (ValneFen.YBProgram.YBScene)(tn.Parent.Tag)
											, yb_pic
											, yb_pic.audio_unit);

										break;
									}
								}
							}
						}

						yb_list_box.Tag = guids;

						yb_list_box.SelectedIndex = newitemindex;

						// 当前列表结点值发生改变
						g_yb_program_saved = false;

						// 枝节点状态
						YB_Update_Program_Changed(tn);
					}
				}
			}
		}

		#endregion

		#region YB_FmMain_ListView_File_Down

		/// <summary>
		/// Moves the single selected ListView item down one row and swaps the matching unit with
		/// the one below it, without renumbering order fields or updating the node's Tag record.
		/// </summary>
		private void YB_FmMain_ListView_File_Down(System.Windows.Forms.ListView yb_list_view)
		{
			TreeView treeView = g_YB_Program_TreeView;

			TreeNode tn = treeView.SelectedNode;

			if (yb_list_view.SelectedItems != null)
			{
				int yb_selected_count = yb_list_view.SelectedItems.Count;

				if (yb_selected_count == 1)
				{
					ListViewItem yb_lvitem = yb_list_view.SelectedItems[0];

					// The guid is taken from the item's Tag, the same as in the ListView up move.
					string yb_csguid = yb_lvitem.Tag.ToString();

					int yb_lvitem_index = yb_lvitem.Index;

					int yb_lvitem_count = yb_list_view.Items.Count;

					// The last row cannot move down. For 5 items, only indices 0 to 3 pass.
					if (yb_lvitem_index < yb_lvitem_count - 1)
					{
						yb_list_view.Items.RemoveAt(yb_lvitem_index);

						// After RemoveAt the list is one item shorter, so inserting at index + 1
						// puts the item just below its former neighbour. For example an item at 1
						// in a list of 4 goes to 2.
						yb_list_view.Items.Insert(yb_lvitem_index + 1, yb_lvitem);

						int newitemindex = yb_lvitem_index + 1;

						// 图片
						if (tn.Tag is ValneFen.YBProgram.YBPicture)
						{
							ValneFen.YBProgram.YBPicture yb_pic =
							(ValneFen.YBProgram.YBPicture)tn.Tag;

							if (yb_pic.pic_unit != null)
							{
								int yb_pic_unit_length = yb_pic.pic_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.pic_unit[i].csGuid == yb_csguid)
									{
										// A unit already last in its array is not swapped.
										if (i < yb_pic_unit_length - 1)
										{
											ValneFen.YBProgram.YBPicture_Unit yb_tmp =
											yb_pic.pic_unit[i + 1];

											yb_pic.pic_unit[i + 1] = yb_pic.pic_unit[i];

											yb_pic.pic_unit[i] = yb_tmp;
										}

										// Breaks right after the first match, so a duplicate guid
										// further down the array is not swapped.
										break;
									}
								}
							}
						}
						else if (tn.Tag is ValneFen.YBProgram.YBVideo)
						{
							ValneFen.YBProgram.YBVideo yb_pic =
							(ValneFen.YBProgram.YBVideo)tn.Tag;

							if (yb_pic.video_unit != null)
							{
								int yb_pic_unit_length = yb_pic.video_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.video_unit[i].csGuid == yb_csguid)
									{
										if (i < yb_pic_unit_length - 1)
										{
											ValneFen.YBProgram.YBVideo_Unit yb_tmp =
											yb_pic.video_unit[i + 1];

											yb_pic.video_unit[i + 1] = yb_pic.video_unit[i];

											yb_pic.video_unit[i] = yb_tmp;
										}

										break;
									}
								}
							}
						}
						else if (tn.Tag is ValneFen.YBProgram.YBAudio)
						{
							ValneFen.YBProgram.YBAudio yb_pic =
							(ValneFen.YBProgram.YBAudio)tn.Tag;

							if (yb_pic.audio_unit != null)
							{
								int yb_pic_unit_length = yb_pic.audio_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.audio_unit[i].csGuid == yb_csguid)
									{
										if (i < yb_pic_unit_length - 1)
										{
											ValneFen.YBProgram.YBAudio_Unit yb_tmp =
											yb_pic.audio_unit[i + 1];

											yb_pic.audio_unit[i + 1] = yb_pic.audio_unit[i];

											yb_pic.audio_unit[i] = yb_tmp;
										}

										break;
									}
								}
							}
						}

						// The moved item is selected and focused again at its new row.
						yb_list_view.Items[newitemindex].Selected = true;

						yb_list_view.Items[newitemindex].Focused = true;

						// 当前列表结点值发生改变
						g_yb_program_saved = false;

						// 枝节点状态
						YB_Update_Program_Changed(tn);
					}
				}
			}
		}

		#endregion

		#region YB_FmMain_ListBox_File_Down

		/// <summary>
		/// Moves the selected ListBox entry down one row, swapping the text, the unit and its
		/// order, and the parallel guid array. This variant makes no
		/// YB_FmMain_Update_ProgramNode_Tag call.
		/// </summary>
		private void YB_FmMain_ListBox_File_Down(System.Windows.Forms.ListBox yb_list_box)
		{
			TreeNode tn = g_YB_Program_TreeView.SelectedNode;

			if (yb_list_box.SelectedItems != null)
			{
				int yb_selected_count = yb_list_box.SelectedIndices.Count;

				if (yb_selected_count == 1)
				{
					string[] guids = (string[])yb_list_box.Tag;

					int yb_lbitem_index = yb_list_box.SelectedIndex;

					string yb_lbitem_text = yb_list_box.Items[yb_lbitem_index].ToString();

					string yb_csguid = guids[yb_lbitem_index];

					int yb_lvitem_index = yb_lbitem_index;

					int yb_lvitem_count = yb_list_box.Items.Count;

					// The bound is the ListBox item count, which must equal the guid array length
					// for the index arithmetic below to stay in range.
					if (yb_lvitem_index < yb_lvitem_count - 1)
					{
						yb_list_box.Items.RemoveAt(yb_lvitem_index);

						// The text is inserted at index + 1 after removal. For example an entry at
						// 0 in a list of 3 goes to 1.
						yb_list_box.Items.Insert(yb_lvitem_index + 1, yb_lbitem_text);

						int newitemindex = yb_lvitem_index + 1;

						// 图片
						if (tn.Tag is ValneFen.YBProgram.YBPicture)
						{
							ValneFen.YBProgram.YBPicture yb_pic =
							(ValneFen.YBProgram.YBPicture)tn.Tag;

							if (yb_pic.pic_unit != null)
							{
								int yb_pic_unit_length = yb_pic.pic_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.pic_unit[i].csGuid == yb_csguid)
									{
										if (i < yb_pic_unit_length - 1)
										{
											ValneFen.YBProgram.YBPicture_Unit yb_tmp =
											yb_pic.pic_unit[i + 1];

											// The neighbour from i + 1 moves up and gets order i,
											// and the moved unit gets order i + 1. For i = 2, the
											// unit that was at 3 becomes order 2 and the moved one
											// becomes order 3.
											yb_tmp.order = (ushort)i;

											yb_pic.pic_unit[i + 1] = yb_pic.pic_unit[i];

											// The order is set on the array slot after assignment,
											// so it lands on the element stored in the array.
											yb_pic.pic_unit[i + 1].order = (ushort)(i + 1);

											yb_pic.pic_unit[i] = yb_tmp;

											// guid 交换
											string str_tmp = guids[i + 1];
											// Guids are swapped at the same positions as the units
											// so the Tag array still matches the visible rows.
											guids[i + 1] = guids[i];
											guids[i] = str_tmp;
										}

										break;
									}
								}
							}
						}
						else if (tn.Tag is ValneFen.YBProgram.YBVideo)
						{
							ValneFen.YBProgram.YBVideo yb_pic =
							(ValneFen.YBProgram.YBVideo)tn.Tag;

							if (yb_pic.video_unit != null)
							{
								int yb_pic_unit_length = yb_pic.video_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.video_unit[i].csGuid == yb_csguid)
									{
										if (i < yb_pic_unit_length - 1)
										{
											ValneFen.YBProgram.YBVideo_Unit yb_tmp =
											yb_pic.video_unit[i + 1];

											yb_tmp.order = (ushort)i;

											yb_pic.video_unit[i + 1] = yb_pic.video_unit[i];

											yb_pic.video_unit[i + 1].order = (ushort)(i + 1);

											yb_pic.video_unit[i] = yb_tmp;

											// Video guids are swapped the same way as picture
											// guids.
											string str_tmp = guids[i + 1];
											guids[i + 1] = guids[i];
											guids[i] = str_tmp;
										}

										break;
									}
								}
							}
						}
						else if (tn.Tag is ValneFen.YBProgram.YBAudio)
						{
							ValneFen.YBProgram.YBAudio yb_pic =
							(ValneFen.YBProgram.YBAudio)tn.Tag;

							if (yb_pic.audio_unit != null)
							{
								int yb_pic_unit_length = yb_pic.audio_unit.Length;

								for (int i = 0; i < yb_pic_unit_length; i++)
								{
									if (yb_pic.audio_unit[i].csGuid == yb_csguid)
									{
										if (i < yb_pic_unit_length - 1)
										{
											ValneFen.YBProgram.YBAudio_Unit yb_tmp =
											yb_pic.audio_unit[i + 1];

											yb_tmp.order = (ushort)i;

											yb_pic.audio_unit[i + 1] = yb_pic.audio_unit[i];

											yb_pic.audio_unit[i + 1].order = (ushort)(i + 1);

											yb_pic.audio_unit[i] = yb_tmp;

											// guid 交换
											string str_tmp = guids[i + 1];
											guids[i + 1] = guids[i];
											guids[i] = str_tmp;
										}

										break;
									}
								}
							}
						}

						// The reordered guid array is assigned back to the Tag before the
						// selection moves.
						yb_list_box.Tag = guids;

						yb_list_box.SelectedIndex = newitemindex;

						// 当前列表结点值发生改变
						g_yb_program_saved = false;

						// 枝节点状态
						YB_Update_Program_Changed(tn);
					}
				}
			}
		}

		#endregion

		#region YB_FmMain_Get_Obj_Unit_By_CsGuid

		// 获得类型项对应的Object
		public object YB_FmMain_Get_Obj_Unit_By_CsGuid(string yb_csGuid)
		{
			// Stays null when there is no selected node, the node is not a picture, video or
			// audio, its unit array is null, or no unit has the guid.
			object yb_obj = null;

			// Like the other lookups, this searches only the node selected now in the program
			// tree.
			TreeNode yb_tn = g_YB_Program_TreeView.SelectedNode;

			if (yb_tn != null)
			{
				if (yb_tn.Tag is ValneFen.YBProgram.YBPicture)
				{
					ValneFen.YBProgram.YBPicture yb_pic =
						(ValneFen.YBProgram.YBPicture)(yb_tn.Tag);

					if (yb_pic.pic_unit != null)
					{
						for (int i = 0; i < yb_pic.pic_unit.Length; i++)
						{
							if (yb_pic.pic_unit[i].csGuid == yb_csGuid)
							{
								// The first matching unit is returned as object, so callers must
								// cast it to YBPicture_Unit, YBVideo_Unit or YBAudio_Unit to match
								// the node type.
								yb_obj = yb_pic.pic_unit[i];

								break;
							}
						}
					}
				}
				else if (yb_tn.Tag is ValneFen.YBProgram.YBVideo)
				{
					ValneFen.YBProgram.YBVideo yb_video =
						(ValneFen.YBProgram.YBVideo)(yb_tn.Tag);

					if (yb_video.video_unit != null)
					{
						for (int i = 0; i < yb_video.video_unit.Length; i++)
						{
							if(yb_video.video_unit[i].csGuid == yb_csGuid)
							{
								yb_obj = yb_video.video_unit[i];

								break;
							}
						}
					}
				}
				else if (yb_tn.Tag is ValneFen.YBProgram.YBAudio)
				{
					ValneFen.YBProgram.YBAudio yb_audio =
						(ValneFen.YBProgram.YBAudio)(yb_tn.Tag);

					if (yb_audio.audio_unit != null)
					{
						for (int i = 0; i < yb_audio.audio_unit.Length; i++)
						{
							if (yb_audio.audio_unit[i].csGuid == yb_csGuid)
							{
								yb_obj = yb_audio.audio_unit[i];

								break;
							}
						}
					}
				}
			}

			// A null result cannot be told apart as no selection or no match; callers must handle
			// null.
			return yb_obj;
		}

		#endregion

		#region YB_FmMain_Refresh_ClockPanel

		/// <summary>
		/// Re-renders a clock panel and finds its design control by the panel's csGuid. The panel
		/// is passed by ref because the render call takes it by ref, and clock_units is replaced
		/// with the freshly built array.
		/// </summary>
		private void YB_FmMain_Refresh_ClockPanel(
			ref ValneFen.YBProgram.YBClockPanel yb_clockpanel,
			int custext_center
			)
		{
			ValneFen.YBProgram.YBClockPanel_Unit[] yb_clockpanel_unit;

			// A new preview helper is made on each call; nothing is cached between refreshes.
			YBLedPreivewMethod yb_ledpm = new YBLedPreivewMethod();

			// The render returns the bitmap and, through the out parameter, the unit array that
			// was just built for the panel.
			System.Drawing.Bitmap yb_bmp =
				yb_ledpm.YB_Preview_ClockPanel(ref yb_clockpanel, custext_center, out yb_clockpanel_unit);

			// 将数组内容传递入节目
			yb_clockpanel.clock_units = yb_clockpanel_unit;

			// 节目结果
			YBUIDesignControl_v2.YBDesignCtrlClockPanel yb_ctrl_clockpanel =
				YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(yb_clockpanel.csGuid);

			// If no control has this panel's guid, the units are still updated but nothing is
			// drawn.
			if (yb_ctrl_clockpanel != null)
			{
				// A null bitmap leaves the control's previous background image in place instead of
				// clearing it.
				if (yb_bmp != null)
				{
					yb_ctrl_clockpanel.BackgroundImage = yb_bmp;
				}
			}
		}

		// 重载
		private void YB_FmMain_Refresh_ClockPanel(
			ref ValneFen.YBProgram.YBClockPanel yb_clockpanel,
			int custext_center,
			YBUIDesignControl_v2.YBDesignCtrlClockPanel yb_ctrl_clockpanel
			)
		{
			// This overload takes the control from the caller instead of looking it up by guid,
			// but otherwise does the same rendering and unit update.
			ValneFen.YBProgram.YBClockPanel_Unit[] yb_clockpanel_unit;

			YBLedPreivewMethod yb_ledpm = new YBLedPreivewMethod();

			System.Drawing.Bitmap yb_bmp =
				yb_ledpm.YB_Preview_ClockPanel(ref yb_clockpanel, custext_center, out yb_clockpanel_unit);

			// 将数组内容传递入节目
			yb_clockpanel.clock_units = yb_clockpanel_unit;
 
			// A null control or null bitmap skips only the drawing; clock_units has already been
			// replaced above.
			if (yb_ctrl_clockpanel != null)
			{
				if (yb_bmp != null)
				{
					yb_ctrl_clockpanel.BackgroundImage = yb_bmp;
				}
			}
		}

		#endregion
	}
}
