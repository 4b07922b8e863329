/*
 * Keeps the data model behind the program TreeView in step with the tree. Each program node's Tag
 * holds a YBProgram, and its scenes array and panels arrays are grown, replaced, pruned or patched
 * by csGuid whenever the tree is edited. Handlers such as scene add and scene lock change the
 * TreeNode first and then call the matching Tag update, so the node and its model change together.
 * Every Tag update sets program_changed. Other helpers find scenes and programs by csGuid at fixed
 * tree depths, build unique names from sibling node texts, and carry a whole YBProgram through the
 * clipboard as BinaryFormatter bytes.
 */
using System ;
using System.Collections ;
using System.Collections.Generic ;
using System.Data ;
using System.Drawing ;
using System.Windows.Forms ;
using System.IO;
using YBUIDesignControl_v2;
using YBObjectPreview;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing.Imaging ;
using System.Windows.Forms.Integration;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using System.Threading ;
using System.Security.Cryptography;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Builds a backup name for a copy of a program by counting the siblings under
        /// yb_screen_node that already look like copies of yb_src_program_name. The result is the
        /// source name, a dash, the localized "Backup" text and the count plus one in brackets. If
        /// anything throws, the error is logged and the empty string is returned.
        /// </summary>
        private string YB_FmMain_Get_Copy_Program_Name(TreeNode yb_screen_node, string yb_src_program_name)
        {
            string yb_copy_program_name = "";
            // Starts at 1, so the first copy of a program with no matching siblings gets "(1)",
            // and each match found below raises the number by one.
            int iCopy = 1;
            try
            {
                string t_name = "";
                if (yb_screen_node != null)
                {
                    int t_count = yb_screen_node.Nodes.Count;
                    int index = -1;
                    for (int i = 0; i < t_count; i++)
                    {
                        t_name = yb_screen_node.Nodes[i].Text;
                        // Position 0 is excluded, so a text that only begins with a dash is never
                        // counted.
                        if (t_name.IndexOf("-") > 0)
                        {
                            string[] strSpilts = t_name.Split('-');
                            // With three or more parts, everything before the last dash is
                            // compared, so a source name that contains a dash still matches. For
                            // example, "A-B" matches the sibling "A-B-x(1)". With exactly two
                            // parts only the first part is compared. For example, source "Prog"
                            // with sibling "Prog-x(1)" gives iCopy 2, and the new name is
                            // "Prog-x(2)".
                            if (strSpilts.Length > 2)
                            {
                                index = t_name.LastIndexOf('-');
                                if (t_name.Substring(0, index) == yb_src_program_name)
                                {
                                    iCopy++;
                                }
                            }
                            else if (strSpilts[0] == yb_src_program_name)
                            {
                                iCopy++;
                            }
                        }
                    }
                }

                // The number is the count of matching siblings plus one, not the highest number
                // already in use.
                yb_copy_program_name = yb_src_program_name + "-" + GobalData.allcatalog.GetString("Backup") + "(" + iCopy.ToString() + ")";
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Get_Copy_Program_Name", ex.Message);

            }
            return yb_copy_program_name;
        }

        /// <summary>
        /// Serializes the whole program graph with BinaryFormatter, keeps the raw bytes in
        /// g_yb_clipboard_bytes, and puts the same stream on the system clipboard. The clipboard
        /// holds it both under DataFormats.Serializable and in the audio slot, which is where
        /// YB_FmMain_Get_YBProgram_From_Clipboard reads it back.
        /// </summary>
        private void YB_FmMain_Copy_YBProgram_To_Clipboard(YBProgram.YBProgram yb_program)
        {
            MemoryStream t_ms = new MemoryStream();

            BinaryFormatter t_bf = new BinaryFormatter();
            t_bf.Serialize(t_ms, yb_program);
            // ToArray copies the whole buffer whatever the stream position is, so the field holds
            // exactly the serialized program.
            g_yb_clipboard_bytes = t_ms.ToArray();

            // Clearing first drops any earlier formats, so a stale object of another type can't be
            // offered next to the new program.
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Serializable, t_ms);
            Clipboard.SetAudio(t_ms);
        }

        /// <summary>
        /// Returns the program placed by YB_FmMain_Copy_YBProgram_To_Clipboard, or null when the
        /// audio slot is empty, is not a MemoryStream, or fails YB_FmMain_Is_Own_Clipboard_Data.
        /// Deserialization errors are not caught here and pass to the caller.
        /// </summary>
        private YBProgram.YBProgram YB_FmMain_Get_YBProgram_From_Clipboard()
        {
            YBProgram.YBProgram yb_program = null;

            // Reads the audio slot because that is where the copy routine stores the serialized
            // program.
            MemoryStream t_ms = Clipboard.GetAudioStream() as MemoryStream;
            if (t_ms != null && YB_FmMain_Is_Own_Clipboard_Data(t_ms))
            {
                t_ms.Position = 0; // Mono's clipboard hands back the copied stream itself, not a fresh copy
                BinaryFormatter t_bf = new BinaryFormatter();
                // The as-cast gives null rather than throwing when the stream holds some other
                // serialized type.
                yb_program = t_bf.Deserialize(t_ms) as YBProgram.YBProgram;
            }
            return yb_program;
        }

        /// <summary>
        /// Adds a new scene under the selected tree node, which must be a program node whose Tag is
        /// a YBProgram. The scene gets a new csGuid, a default black background and the play mode
        /// and time from g_YB_Scene_Default_Value_Settings. It is then appended both to the tree
        /// and to the program's scenes array. If nothing is selected, or any step throws, the error
        /// is logged and the handler returns with the tree possibly partly changed.
        /// </summary>
        private void FmMain_Add_Scene_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode t_parent_node = this.g_YB_Program_TreeView.SelectedNode;
                // Picks the lowest free number among the sibling names, for example "<Scenes>-2"
                // when "-1" and "-3" exist.
                string yb_scene_name = this.YB_FmMain_Get_Scene_Name(t_parent_node, GobalData.allcatalog.GetString("Scenes"));

                YBProgram.YBScene yb_scene = new YBProgram.YBScene();
                yb_scene.soft_name = yb_scene_name;
                yb_scene.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                yb_scene.bgColor = "0xff000000";
                yb_scene.play_mode = g_YB_Scene_Default_Value_Settings.play_mode.ToString();
                yb_scene.play_time = g_YB_Scene_Default_Value_Settings.play_time.ToString();
                yb_scene.soft_checked = 0;
                yb_scene.soft_locked = 0;
                yb_scene.zoom_times = 1;
                // The order is the child count before the new node is added, so it equals the new
                // scene's zero-based position at the end of the list.
                yb_scene.order = t_parent_node.Nodes.Count.ToString();

                TreeNode t_scene_node = new TreeNode();
                t_scene_node.Text = yb_scene.soft_name;
                t_scene_node.Tag = yb_scene;
                // Image index 3 marks an unlocked scene; FmMain_Lock_Scene_Click switches it to 4.
                t_scene_node.ImageIndex = 3;
                t_scene_node.SelectedImageIndex = 3;
                t_scene_node.StateImageIndex = -1;

                // The node must be added before the Tag update, because the update reaches the
                // program through t_scene_node.Parent, which is null until this Add.
                t_parent_node.Nodes.Add(t_scene_node);

                YB_FmMain_Update_ProgramNode_Tag(t_scene_node.Parent, yb_scene);

                g_YB_Program_TreeView.SelectedNode = t_scene_node;

                // Marks the project as unsaved; nothing here writes it to disk.
                g_yb_program_saved = false;


                //( 先添加到待显示节目，再添加场景)
                YB_FmMain_Add_ScenePic(yb_scene);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_Scene_Click", ex.Message);
                return;
            }
        }

        #region 程序树操作

        /// <summary>
        /// Appends scene to the program's scenes array by building a new array one longer and
        /// copying the old entries across. A null array becomes a one-element array. Because the
        /// array is replaced, any reference to the old scenes array held elsewhere no longer sees
        /// later changes.
        /// </summary>
        private void YB_FmMain_Update_ProgramNode_Tag(TreeNode programnode, YBProgram.YBScene scene)
        {
            YBProgram.YBProgram node_program = programnode.Tag as YBProgram.YBProgram;
            if (node_program.scenes == null)
            {
                node_program.scenes = new YBProgram.YBScene[1];

                node_program.scenes[0] = scene;
            }
            else
            {
                int count = node_program.scenes.Length + 1;
                YBProgram.YBScene[] t_scenes = new YBProgram.YBScene[count];
                for (int i = 0; i < count - 1; i++)
                {
                    t_scenes[i] = node_program.scenes[i];
                }
                t_scenes[count - 1] = scene;

                node_program.scenes = t_scenes;
            }
            node_program.program_changed = true;
            // Re-assigning the same object keeps the Tag pointing at the updated program; since
            // YBProgram is a class, the changes above already act on the stored object.
            programnode.Tag = node_program;
        }

        /// <summary>
        /// Replaces the stored scene whose csGuid equals scene.csGuid with the given object,
        /// stopping at the first match. If there is no match or scenes is null, nothing is
        /// replaced, but program_changed is still set.
        /// </summary>
        private void YB_FmMain_Update_ProgramNode_Tag_UpdateScene(TreeNode programnode, YBProgram.YBScene scene)
        {
            YBProgram.YBProgram node_program = programnode.Tag as YBProgram.YBProgram;
            if (node_program.scenes != null)
            {
                for (int i = 0; i < node_program.scenes.Length; i++)
                {
                    if (node_program.scenes[i].csGuid == scene.csGuid)
                    {
                        node_program.scenes[i] = scene;
                        break;
                    }
                }
            }
            node_program.program_changed = true;
            programnode.Tag = node_program;
        }

        /// <summary>
        /// Removes the scene with scene's csGuid and renumbers the order of every remaining scene
        /// to its new index. For example, scenes A(0), B(1), C(2) with B deleted become A(0), C(1).
        /// </summary>
        private void YB_FmMain_Update_ProgramNode_Tag_Delete_Scene(TreeNode programnode, YBProgram.YBScene scene)
        {
            YBProgram.YBProgram node_program = programnode.Tag as YBProgram.YBProgram;
            if (node_program.scenes != null)
            {
                if (node_program.scenes.Length > 0)
                {
                    int t_order = 0;
                    int count = node_program.scenes.Length - 1;
                    // The new array is one shorter than the old one, so exactly one stored scene
                    // is expected to match scene's csGuid.
                    YBProgram.YBScene[] scenes = new YBProgram.YBScene[count];
                    for (int i = 0; i < count + 1; i++)
                    {
                        if (node_program.scenes[i].csGuid != scene.csGuid)
                        {
                            scenes[t_order] = node_program.scenes[i];
                            // This writes to the kept scene objects themselves, so their order
                            // values stay consistent with their positions in the array.
                            scenes[t_order].order = t_order.ToString();
                            t_order++;
                        }
                    }
                    node_program.scenes = scenes;
                }
            }
            node_program.program_changed = true;
            programnode.Tag = node_program;
        }

        /// <summary>
        /// Appends panel to the panels array of the stored scene matching scene.csGuid, growing the
        /// array by one element. scenes must be non-null here, because the loop reads its Length
        /// directly. The loop stops after the first matching scene.
        /// </summary>
        private void YB_FmMain_Update_ProgramNode_Tag_Add_Panel(TreeNode programnode, YBProgram.YBScene scene, object panel)
        {
            YBProgram.YBProgram node_program = programnode.Tag as YBProgram.YBProgram;
            for (int i = 0; i < node_program.scenes.Length; i++)
            {
                if (node_program.scenes[i].csGuid == scene.csGuid)
                {
                    if (node_program.scenes[i].panels == null)
                    {
                        node_program.scenes[i].panels = new object[1];

                        node_program.scenes[i].panels[0] = panel;
                    }
                    else
                    {
                        int count = node_program.scenes[i].panels.Length + 1;
                        object[] panels = new object[count];
                        for (int j = 0; j < count - 1; j++)
                        {
                            panels[j] = node_program.scenes[i].panels[j];
                        }
                        panels[count - 1] = panel;

                        node_program.scenes[i].panels = panels;
                    }

                    break;
                }
            }
            node_program.program_changed = true;
            programnode.Tag = node_program;
        }

        /// <summary>
        /// Adds a panel directly to the program rather than to one of its scenes. It grows
        /// node_program.panels by one element in the same way as the scene overload.
        /// </summary>
        private void YB_FmMain_Update_ProgramNode_Tag_Add_Panel(TreeNode programnode, object panel)
        {
            YBProgram.YBProgram node_program = programnode.Tag as YBProgram.YBProgram;//待播放节目
            if (node_program.panels == null)
            {
                node_program.panels = new object[1];

                node_program.panels[0] = panel;
            }
            else
            {
                int count = node_program.panels.Length + 1;
                object[] panels = new object[count];
                for (int j = 0; j < count - 1; j++)
                {
                    panels[j] = node_program.panels[j];
                }
                panels[count - 1] = panel;

                node_program.panels = panels;
            }

            node_program.program_changed = true;
            programnode.Tag = node_program;
        }

        /// <summary>
        /// Finds the stored picture with pic's csGuid inside the scene matching scene.csGuid and
        /// replaces its pic_unit array with pic_units. The stored YBPicture object is changed in
        /// place, so the program keeps the same panel reference.
        /// </summary>
        private void YB_FmMain_Update_ProgramNode_Tag(TreeNode programnode, YBProgram.YBScene scene, YBProgram.YBPicture pic, YBProgram.YBPicture_Unit[] pic_units)
        {
            YBProgram.YBProgram node_program = programnode.Tag as YBProgram.YBProgram;
            YBProgram.YBPicture t_pic = null;
            for (int i = 0; i < node_program.scenes.Length; i++)
            {
                if (node_program.scenes[i].csGuid == scene.csGuid)
                {
                    if (node_program.scenes[i].panels != null)
                    {
                        for (int j = 0; j < node_program.scenes[i].panels.Length; j++)
                        {
                            if (node_program.scenes[i].panels[j] is YBProgram.YBPicture)
                            {
                                t_pic = node_program.scenes[i].panels[j] as YBProgram.YBPicture;
                                if (t_pic.csGuid == pic.csGuid)
                                {
                                    t_pic.pic_unit = pic_units;
                                    // This break leaves only the panel loop; the outer loop goes
                                    // on checking the remaining scenes, which can only match again
                                    // if two scenes share a csGuid.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            node_program.program_changed = true;
            programnode.Tag = node_program;
        }

        /// <summary>
        /// Program-level version of the picture update: it searches node_program.panels for the
        /// YBPicture with pic's csGuid and replaces its pic_unit array. Panels of other types are
        /// skipped by the type test.
        /// </summary>
        private void YB_FmMain_Update_ProgramNode_Tag(TreeNode programnode, YBProgram.YBPicture pic, YBProgram.YBPicture_Unit[] pic_units)
        {
            YBProgram.YBProgram node_program = programnode.Tag as YBProgram.YBProgram;
            YBProgram.YBPicture t_pic = null;
            if (node_program.panels != null)
            {
                for (int j = 0; j < node_program.panels.Length; j++)
                {
                    if (node_program.panels[j] is YBProgram.YBPicture)
                    {
                        t_pic = node_program.panels[j] as YBProgram.YBPicture;
                        if (t_pic.csGuid == pic.csGuid)
                        {
                            t_pic.pic_unit = pic_units;
                            break;
                        }
                    }
                }
            }
            node_program.program_changed = true;
            programnode.Tag = node_program;
        }

        /// <summary>
        /// Same lookup as the picture overload, but for video panels within one scene, replacing
        /// video_unit on the matching YBVideo.
        /// </summary>
        private void YB_FmMain_Update_ProgramNode_Tag(TreeNode programnode, YBProgram.YBScene scene, YBProgram.YBVideo video, YBProgram.YBVideo_Unit[] video_units)
        {
            YBProgram.YBProgram node_program = programnode.Tag as YBProgram.YBProgram;
            YBProgram.YBVideo t_video = null;
            for (int i = 0; i < node_program.scenes.Length; i++)
            {
                if (node_program.scenes[i].csGuid == scene.csGuid)
                {
                    if (node_program.scenes[i].panels != null)
                    {
                        for (int j = 0; j < node_program.scenes[i].panels.Length; j++)
                        {
                            if (node_program.scenes[i].panels[j] is YBProgram.YBVideo)
                            {
                                t_video = node_program.scenes[i].panels[j] as YBProgram.YBVideo;
                                if (t_video.csGuid == video.csGuid)
                                {
                                    t_video.video_unit = video_units;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            node_program.program_changed = true;
            programnode.Tag = node_program;
        }

        /// <summary>
        /// Program-level video update: it replaces video_unit on the first YBVideo in
        /// node_program.panels whose csGuid equals video.csGuid.
        /// </summary>
        private void YB_FmMain_Update_ProgramNode_Tag(TreeNode programnode, YBProgram.YBVideo video, YBProgram.YBVideo_Unit[] video_units)
        {
            YBProgram.YBProgram node_program = programnode.Tag as YBProgram.YBProgram;
            YBProgram.YBVideo t_video = null;
            if (node_program.panels != null)
            {
                for (int j = 0; j < node_program.panels.Length; j++)
                {
                    if (node_program.panels[j] is YBProgram.YBVideo)
                    {
                        t_video = node_program.panels[j] as YBProgram.YBVideo;
                        if (t_video.csGuid == video.csGuid)
                        {
                            t_video.video_unit = video_units;
                            break;
                        }
                    }
                }
            }
            node_program.program_changed = true;
            programnode.Tag = node_program;
        }

        /// <summary>
        /// Scene-level audio update: it replaces audio_unit on the YBAudio with audio's csGuid
        /// inside the scene matching scene.csGuid.
        /// </summary>
        private void YB_FmMain_Update_ProgramNode_Tag(TreeNode programnode, YBProgram.YBScene scene, YBProgram.YBAudio audio, YBProgram.YBAudio_Unit[] audio_units)
        {
            YBProgram.YBProgram node_program = programnode.Tag as YBProgram.YBProgram;
            YBProgram.YBAudio t_audio = null;
            for (int i = 0; i < node_program.scenes.Length; i++)
            {
                if (node_program.scenes[i].csGuid == scene.csGuid)
                {
                    if (node_program.scenes[i].panels != null)
                    {
                        for (int j = 0; j < node_program.scenes[i].panels.Length; j++)
                        {
                            if (node_program.scenes[i].panels[j] is YBProgram.YBAudio)
                            {
                                t_audio = node_program.scenes[i].panels[j] as YBProgram.YBAudio;
                                if (t_audio.csGuid == audio.csGuid)
                                {
                                    t_audio.audio_unit = audio_units;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            node_program.program_changed = true;
            programnode.Tag = node_program;
        }

        /// <summary>
        /// Program-level audio update: it replaces audio_unit on the first YBAudio in
        /// node_program.panels with a matching csGuid.
        /// </summary>
        private void YB_FmMain_Update_ProgramNode_Tag(TreeNode programnode, YBProgram.YBAudio audio, YBProgram.YBAudio_Unit[] audio_units)
        {
            YBProgram.YBProgram node_program = programnode.Tag as YBProgram.YBProgram;
            YBProgram.YBAudio t_audio = null;
            if (node_program.panels != null)
            {
                for (int j = 0; j < node_program.panels.Length; j++)
                {
                    if (node_program.panels[j] is YBProgram.YBAudio)
                    {
                        t_audio = node_program.panels[j] as YBProgram.YBAudio;
                        if (t_audio.csGuid == audio.csGuid)
                        {
                            t_audio.audio_unit = audio_units;
                            break;
                        }
                    }
                }
            }
            node_program.program_changed = true;
            programnode.Tag = node_program;
        }

        /// <summary>
        /// Removes panel from the panels array of the scene matching scene.csGuid. Panel types are
        /// compared pairwise, and a stored item is dropped only when both are the same known type
        /// and their csGuids are equal. Items of any other type pair are kept unless they are the
        /// very same object.
        /// </summary>
        private void YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(TreeNode programnode, YBProgram.YBScene scene, object panel)
        {
            YBProgram.YBProgram node_program = programnode.Tag as YBProgram.YBProgram;
            for (int i = 0; i < node_program.scenes.Length; i++)
            {
                if (node_program.scenes[i].csGuid == scene.csGuid)
                {
                    if (node_program.scenes[i].panels != null)
                    {
                        if (node_program.scenes[i].panels.Length > 0)
                        {
                            int t_order = 0;
                            int count = node_program.scenes[i].panels.Length - 1;
                            // Sized one element shorter than the current array, so exactly one
                            // stored item is expected to be removed.
                            object[] panels = new object[count];
                            for (int j = 0; j < count + 1; j++)
                            {
                                object t_panel = node_program.scenes[i].panels[j];
                                if (panel is YBProgram.YBPicture && t_panel is YBProgram.YBPicture)
                                {
                                    if ((panel as YBProgram.YBPicture).csGuid != (t_panel as YBProgram.YBPicture).csGuid)
                                    {
                                        // t_order counts kept items, so the kept panels keep their
                                        // relative order without gaps.
                                        panels[t_order++] = node_program.scenes[i].panels[j];
                                    }
                                }
                                else if (panel is YBProgram.YBVideo && t_panel is YBProgram.YBVideo)
                                {
                                    if ((panel as YBProgram.YBVideo).csGuid != (t_panel as YBProgram.YBVideo).csGuid)
                                    {
                                        panels[t_order++] = node_program.scenes[i].panels[j];
                                    }
                                }
                                else if (panel is YBProgram.YBAudio && t_panel is YBProgram.YBAudio)
                                {
                                    if ((panel as YBProgram.YBAudio).csGuid != (t_panel as YBProgram.YBAudio).csGuid)
                                    {
                                        panels[t_order++] = node_program.scenes[i].panels[j];
                                    }
                                }
                                else if (panel is YBProgram.YBClockPanel && t_panel is YBProgram.YBClockPanel)
                                {
                                    if ((panel as YBProgram.YBClockPanel).csGuid != (t_panel as YBProgram.YBClockPanel).csGuid)
                                    {
                                        panels[t_order++] = node_program.scenes[i].panels[j];
                                    }
                                }
                                else if (panel is YBProgram.YBTimePanel && t_panel is YBProgram.YBTimePanel)
                                {
                                    if ((panel as YBProgram.YBTimePanel).csGuid != (t_panel as YBProgram.YBTimePanel).csGuid)
                                    {
                                        panels[t_order++] = node_program.scenes[i].panels[j];
                                    }
                                }
                                else if (panel is YBProgram.YBCountDownPanel && t_panel is YBProgram.YBCountDownPanel)
                                {
                                    if ((panel as YBProgram.YBCountDownPanel).csGuid != (t_panel as YBProgram.YBCountDownPanel).csGuid)
                                    {
                                        panels[t_order++] = node_program.scenes[i].panels[j];
                                    }
                                }
                                else if (!ReferenceEquals(panel, t_panel))
                                {
                                    panels[t_order++] = node_program.scenes[i].panels[j];
                                }
                            }
                            node_program.scenes[i].panels = panels;
                        }
                    }
                    break;
                }
            }
            node_program.program_changed = true;
            programnode.Tag = node_program;
        }

        /// <summary>
        /// Removes panel from the program's own panels array. It uses the same pairwise
        /// type-and-csGuid test as the scene version, and it also covers YBLuarPanel and
        /// YBSensorPanel.
        /// </summary>
        private void YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(TreeNode programnode, object panel)
        {
            YBProgram.YBProgram node_program = programnode.Tag as YBProgram.YBProgram;
            if (node_program.panels != null)
            {
                if (node_program.panels.Length > 0)
                {
                    int t_order = 0;
                    int count = node_program.panels.Length - 1;
                    // One element shorter, so exactly one stored item should match panel; items of
                    // other types are copied across unchanged.
                    object[] panels = new object[count];
                    for (int j = 0; j < count + 1; j++)
                    {
                        object t_panel = node_program.panels[j];
                        if (panel is YBProgram.YBPicture && t_panel is YBProgram.YBPicture)
                        {
                            if ((panel as YBProgram.YBPicture).csGuid != (t_panel as YBProgram.YBPicture).csGuid)
                            {
                                panels[t_order++] = node_program.panels[j];
                            }
                        }
                        else if (panel is YBProgram.YBVideo && t_panel is YBProgram.YBVideo)
                        {
                            if ((panel as YBProgram.YBVideo).csGuid != (t_panel as YBProgram.YBVideo).csGuid)
                            {
                                panels[t_order++] = node_program.panels[j];
                            }
                        }
                        else if (panel is YBProgram.YBAudio && t_panel is YBProgram.YBAudio)
                        {
                            if ((panel as YBProgram.YBAudio).csGuid != (t_panel as YBProgram.YBAudio).csGuid)
                            {
                                panels[t_order++] = node_program.panels[j];
                            }
                        }
                        else if (panel is YBProgram.YBClockPanel && t_panel is YBProgram.YBClockPanel)
                        {
                            if ((panel as YBProgram.YBClockPanel).csGuid != (t_panel as YBProgram.YBClockPanel).csGuid)
                            {
                                panels[t_order++] = node_program.panels[j];
                            }
                        }
                        else if (panel is YBProgram.YBTimePanel && t_panel is YBProgram.YBTimePanel)
                        {
                            if ((panel as YBProgram.YBTimePanel).csGuid != (t_panel as YBProgram.YBTimePanel).csGuid)
                            {
                                panels[t_order++] = node_program.panels[j];
                            }
                        }
                        else if (panel is YBProgram.YBCountDownPanel && t_panel is YBProgram.YBCountDownPanel)
                        {
                            if ((panel as YBProgram.YBCountDownPanel).csGuid != (t_panel as YBProgram.YBCountDownPanel).csGuid)
                            {
                                panels[t_order++] = node_program.panels[j];
                            }
                        }
                        else if (panel is YBProgram.YBLuarPanel && t_panel is YBProgram.YBLuarPanel)
                        {
                            if ((panel as YBProgram.YBLuarPanel).csGuid != (t_panel as YBProgram.YBLuarPanel).csGuid)
                            {
                                panels[t_order++] = node_program.panels[j];
                            }
                        }
                        else if (panel is YBProgram.YBSensorPanel && t_panel is YBProgram.YBSensorPanel)
                        {
                            if ((panel as YBProgram.YBSensorPanel).csGuid != (t_panel as YBProgram.YBSensorPanel).csGuid)
                            {
                                panels[t_order++] = node_program.panels[j];
                            }
                        }
                        else
                        {
                            panels[t_order++] = node_program.panels[j];
                        }
                    }
                    node_program.panels = panels;
                }
            }
            node_program.program_changed = true;
            programnode.Tag = node_program;
        }

        #endregion


        #region 节目树操作

        /// <summary>
        /// Returns yb_scene_name plus "-" and the smallest positive number not already used by a
        /// child node. The number is read as the text between the first and second dash of each
        /// child name. For example, children "S-1" and "S-3" give count 2; "1" is taken but "2" is
        /// not, so the result is "S-2".
        /// </summary>
        private string YB_FmMain_Get_Scene_Name(TreeNode yb_parent_node, string yb_scene_name)
        {
            string yb_cur_scene_name = "";
            int count = yb_parent_node.Nodes.Count;
            string t_name = "";
            Hashtable t_ht = new Hashtable();
            for (int i = 0; i < count; i++)
            {
                yb_cur_scene_name = yb_parent_node.Nodes[i].Text;
                // Children without a dash after position 0 are ignored, and the prefix before the
                // dash is not compared, so any dashed name counts toward the used numbers.
                if (yb_cur_scene_name.IndexOf('-') > 0)
                {
                    t_name = yb_cur_scene_name.Split('-')[1];
                    // Keys are child indexes, so repeated numbers don't clash; only the values are
                    // searched below.
                    t_ht.Add(i, t_name);
                }
            }
            for (int j = 0; j < count; j++)
            {
                // Only numbers 1 to count are tried. If all are taken, the fallback below uses
                // count+1, which can't already be in use because there are only count names.
                if (!t_ht.ContainsValue((j + 1).ToString()))
                {
                    yb_cur_scene_name = yb_scene_name + "-" + (j + 1).ToString();
                    return yb_cur_scene_name;
                }
            }
            yb_cur_scene_name = yb_scene_name + "-" + (count + 1).ToString();

            return yb_cur_scene_name;
        }

        /// <summary>
        /// Searches the whole tree for the scene with the given csGuid by walking four fixed
        /// levels: root screen nodes, their children, the programs below those, and the scene nodes
        /// under each program. It returns the Tag of the first match, or null when none matches.
        /// </summary>
        private YBProgram.YBScene YB_FmMain_Get_YBScene_By_CsGuid(string csguid)
        {
            YBProgram.YBScene yb_scene = null;
            int sc_count = 0;//屏幕集合元素个数
            int p_count = 0;//节目集合元素个数
            int sr_count = 0;//场景序列元素个数
            int s_count = 0;//场景元素个数
            sc_count = this.g_YB_Program_TreeView.Nodes.Count;
            if (sc_count > 0)
            {
                for (int i = 0; i < sc_count; i++)
                {
                    TreeNode screen_node = this.g_YB_Program_TreeView.Nodes[i];
                    p_count = screen_node.Nodes.Count;
                    if (p_count > 0)
                    {
                        for (int j = 0; j < p_count; j++)
                        {
                            TreeNode sc_node = screen_node.Nodes[j];
                            sr_count = sc_node.Nodes.Count;
                            if (sr_count > 0)
                            {
                                for (int k = 0; k < sr_count; k++)
                                {
                                    TreeNode sr_node = sc_node.Nodes[k];
                                    s_count = sr_node.Nodes.Count;
                                    if (s_count > 0)
                                    {
                                        for (int n = 0; n < s_count; n++)
                                        {
                                            yb_scene = sr_node.Nodes[n].Tag as YBProgram.YBScene;
                                            if (yb_scene.csGuid == csguid)
                                            {
                                                return yb_scene;
                                            }
                                            // Reset so that a search ending without a match
                                            // returns null rather than the last scene checked.
                                            yb_scene = null;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return yb_scene;
        }

        /// <summary>
        /// Searches the tree for the program with the given csGuid by reading the Tag of every node
        /// two levels below each root screen node. It returns the first match, or null if none is
        /// found.
        /// </summary>
        private YBProgram.YBProgram YB_FmMain_Get_YBProgram_By_CsGuid(string csguid)
        {
            YBProgram.YBProgram yb_program = null;
            int sc_count = 0;//屏幕集合元素个数
            int p_count = 0;//节目集合元素个数
            int sr_count = 0;//场景序列元素个数
            sc_count = this.g_YB_Program_TreeView.Nodes.Count;
            if (sc_count > 0)
            {
                for (int i = 0; i < sc_count; i++)
                {
                    TreeNode sc_node = this.g_YB_Program_TreeView.Nodes[i];
                    p_count = sc_node.Nodes.Count;
                    if (p_count > 0)
                    {
                        for (int j = 0; j < p_count; j++)
                        {
                            TreeNode p_node = sc_node.Nodes[j];
                            sr_count = p_node.Nodes.Count;
                            if (sr_count > 0)
                            {
                                for (int k = 0; k < sr_count; k++)
                                {
                                    yb_program = p_node.Nodes[k].Tag as YBProgram.YBProgram;
                                    if (yb_program.csGuid == csguid)
                                    {
                                        return yb_program;
                                    }
                                    // Cleared after each miss so the method returns null when no
                                    // program matches.
                                    yb_program = null;
                                }
                            }
                        }
                    }
                }
            }
            return yb_program;
        }

        #endregion

        #region 节目树上下移动

        /// <summary>
        /// Delegates to YB_FmMain_TreeView_Move_TreeNode_Up, which acts on the tree view's current
        /// selection.
        /// </summary>
        private void FmMain_Program_Node_Up_Click(object sender, EventArgs e)
        {
            this.YB_FmMain_TreeView_Move_TreeNode_Up();
        }

        /// <summary>
        /// Delegates to YB_FmMain_TreeView_Move_TreeNode_Down for the current selection.
        /// </summary>
        private void FmMain_Program_Node_Down_Click(object sender, EventArgs e)
        {
            this.YB_FmMain_TreeView_Move_TreeNode_Down();
        }

        #endregion

        #region 节目树右键菜单
        /// <summary>
        /// Builds a new 17-item context menu for a scene node and installs it on the program tree
        /// view, replacing whatever menu was there before. The first entry is Lock or Unlock,
        /// depending on FmMain_Get_Scene_LockState returning 0 or 1, and it is always disabled
        /// here. The Paste entry is bound to the first object type found on the clipboard, so it
        /// needs rebuilding whenever the clipboard or the selection changes.
        /// </summary>
        private void YB_FmMain_TreeView_Set_Scene_Right_Menu()
        {
            ToolStripItem[] t_item = new ToolStripItem[17];

            if (FmMain_Get_Scene_LockState() == 0)
            {
                t_item[0] = new ToolStripButton();
                t_item[0].Width = 80;
                t_item[0].Text = GobalData.allcatalog.GetString("Lock");
                t_item[0].Click += new EventHandler(FmMain_Lock_Scene_Click);
            }
            else if (FmMain_Get_Scene_LockState() == 1)
            {
                t_item[0] = new ToolStripButton();
                t_item[0].Width = 80;
                t_item[0].Text = GobalData.allcatalog.GetString("Unlock");
                t_item[0].Click += new EventHandler(FmMain_Unlock_Scene_Click);
            }
            // Set after the branch, so the entry stays disabled whichever of Lock or Unlock was
            // created.
            t_item[0].Enabled = false;

            t_item[1] = new ToolStripSeparator();

            t_item[2] = new ToolStripButton();
            t_item[2].Width = 80;
            t_item[2].Text = GobalData.allcatalog.GetString("Delete Scenes");
            t_item[2].Click += new EventHandler(FmMain_Delete_Scene_Click);

            t_item[3] = new ToolStripSeparator();

            t_item[4] = new ToolStripButton();
            t_item[4].Text = GobalData.allcatalog.GetString("Add Picture Zone");
            t_item[4].Click += new EventHandler(FmMain_Add_Picture_Click_v1);

            t_item[5] = new ToolStripButton();
            t_item[5].Text = GobalData.allcatalog.GetString("Add Video Zone");
            t_item[5].Click += new EventHandler(FmMain_Add_Video_Click_1);

            t_item[6] = new ToolStripButton();
            t_item[6].Text = GobalData.allcatalog.GetString("Add Audio Zone");
            t_item[6].Click += new EventHandler(FmMain_Add_Audio_Click);

            t_item[7] = new ToolStripButton();
            t_item[7].Text = GobalData.allcatalog.GetString("Add Dial Zone");
            t_item[7].Click += new EventHandler(FmMain_Add_ClockPanel_Click);

            t_item[8] = new ToolStripButton();
            t_item[8].Text = GobalData.allcatalog.GetString("Add Datetime Zone");
            t_item[8].Click += new EventHandler(FmMain_Add_TimePanel_Click_1);

            t_item[9] = new ToolStripButton();
            t_item[9].Text = GobalData.allcatalog.GetString("Add Timer Zone");
            t_item[9].Click += new EventHandler(FmMain_Add_CountDownPanel_Click_1);

            t_item[10] = new ToolStripButton();
            t_item[10].Text = GobalData.allcatalog.GetString("Add Text Zone");
            t_item[10].Click += new EventHandler(FmMain_Add_FontPanel_Click);

            t_item[11] = new ToolStripButton();
            t_item[11].Text = GobalData.allcatalog.GetString("Add Marquee Zone");
            t_item[11].Click += new EventHandler(FmMain_Add_TextPanel_Click_1);

            t_item[12] = new ToolStripSeparator();

            t_item[13] = new ToolStripButton();
            t_item[13].Text = GobalData.allcatalog.GetString("ReName");
            t_item[13].Click += new EventHandler(FmMain_Rename_Scene_Click);

            t_item[14] = new ToolStripSeparator();

            t_item[15] = new ToolStripButton();
            t_item[15].Text = GobalData.allcatalog.GetString("Copy");
            t_item[15].Click += new EventHandler(FmMain_Copy_Scene_Click);

            t_item[16] = new ToolStripButton();
            t_item[16].Text = GobalData.allcatalog.GetString("Paste");
            //粘贴场景或面板
            if (YB_FmMain_Get_YBScene_From_Clipboard() != null)
            {
                t_item[16].Click += new EventHandler(FmMain_Paster_Scene_Click);
                t_item[16].Enabled = true;
            }
            else if (YB_FmMain_Get_YBPicture_From_Clipboard() != null)
            {
                t_item[16].Click += new EventHandler(FmMain_Paster_Picture_Click);
                t_item[16].Enabled = true;
            }
            else if (YB_FmMain_Get_YBVideo_From_Clipboard() != null)
            {
                t_item[16].Click += new EventHandler(FmMain_Paster_Video_Click);
                t_item[16].Enabled = true;
            }
            else if (YB_FmMain_Get_YBAudio_From_Clipboard() != null)
            {
                t_item[16].Click += new EventHandler(FmMain_Paster_Audio_Click);
                t_item[16].Enabled = true;
            }
            else if (YB_FmMain_Get_YBClockPanel_From_Clipboard() != null)
            {
                t_item[16].Click += new EventHandler(FmMain_Paster_ClockPanel_Click);
                t_item[16].Enabled = true;
            }
            else if (YB_FmMain_Get_YBTimePanel_From_Clipboard() != null)
            {
                t_item[16].Click += new EventHandler(FmMain_Paster_TimePanel_Click);
                t_item[16].Enabled = true;
            }
            else if (YB_FmMain_Get_YBCountDownPanel_From_Clipboard() != null)
            {
                t_item[16].Click += new EventHandler(FmMain_Paster_CountDownPanel_Click);
                t_item[16].Enabled = true;
            }
            else
            {
                // With nothing usable on the clipboard, Paste is shown but disabled and has no
                // handler.
                t_item[16].Enabled = false;
            }

            ContextMenuStrip yb_strip = new ContextMenuStrip();
            yb_strip.Items.AddRange(t_item);
            // A fresh ContextMenuStrip is created on each call and assigned here, so handlers from
            // earlier menus don't build up on the same items.
            this.g_YB_Program_TreeView.ContextMenuStrip = yb_strip;
        }

        /// <summary>
        /// Locks the selected scene: it sets soft_locked to 1, switches the node icon to index 4
        /// and passes the new state to YB_FmMain_Lock_UI. The Tag is cast directly to YBScene, so
        /// the selected node is expected to be a scene node. The program's scenes array is not
        /// touched here; the node's Tag object itself is changed.
        /// </summary>
        private void FmMain_Lock_Scene_Click(object sender, EventArgs e)
        {
            TreeNode t_scene_node = this.g_YB_Program_TreeView.SelectedNode;
            if (t_scene_node != null)
            {
                YBProgram.YBScene yb_scene = (YBProgram.YBScene)t_scene_node.Tag;
                yb_scene.soft_locked = 1;
                t_scene_node.ImageIndex = 4;
                t_scene_node.SelectedImageIndex = 4;
                t_scene_node.Tag = yb_scene;
                this.YB_FmMain_Lock_UI(yb_scene.soft_locked);
            }
        }
        #endregion
    }
}
