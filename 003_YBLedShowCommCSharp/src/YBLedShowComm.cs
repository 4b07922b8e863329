/*
 * Wraps the native controller library exposed through YBLedShowCommApi as one class of commands
 * for LED display controller cards. A caller first gets a socket descriptor from a YB_CsConn
 * overload, then passes it, with a reply timeout in seconds, to most commands, and YB_CsDisConn
 * ends the connection. Most commands follow the same steps: marshal the arguments into unmanaged
 * memory, allocate a zeroed ctl_ret status block, call the native function, read the block back,
 * free it, and derive a bool from the native byte together with the block's r_status and r_error.
 * Failures are reported through the shared Error_Code and Error_Message pair. A nonzero r_error
 * overwrites that pair, and so does a caught exception in most methods, and no method clears it. A
 * few methods return the raw ctl_ret instead, and put r_status 1 and r_error 0xfe in it when a
 * managed exception occurs.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Cryptography;
namespace YBLedShowCommCSharp
{
    #region Implementation of INetManage

    /// <summary>
    /// The only instance state is the default client number and the last error; the class holds no
    /// connection of its own. One instance can therefore issue commands on several sockets, but all
    /// of them report through the same Error_Code and Error_Message pair. Calls on one instance
    /// from several threads would share and overwrite that pair.
    /// </summary>
    public class YBLedShowComm : INetManage, IProgramManage, IUserManage, IAppManage, IMonitorManage, IEthernetManage, IFontManage, IResourceManage, ILedCardManage, ILogManage,IBulletinManage
    {
        /// <summary>
        /// Default client number that CSConn receives from the YB_CsConn overloads that take no
        /// client number. The class only reads this field, so every such connection uses 8000.
        /// </summary>
        private Int16 g_client_no = 8000;
        /// <summary>
        /// Text of the last failure: the ERRORTYPE name of a nonzero r_error, or an exception
        /// message. No method resets it, so after a later success it still describes an earlier
        /// failure.
        /// </summary>
        private string _err_msg = "";
        /// <summary>
        /// Numeric code of the last failure. It is either the controller's r_error or 0xfe for a
        /// managed exception caught locally. Like _err_msg, this class never sets it back to 0.
        /// </summary>
        private int _err_code = 0;

        /// <summary>
        /// Read this only right after a command has returned false; on its own it can describe an
        /// older failure, or be null when the code had no ERRORTYPE name.
        /// </summary>
        public string Error_Message
        {
            get { return _err_msg; }
        }

        /// <summary>
        /// For controller failures this is the r_error value, and Error_Message holds its ERRORTYPE
        /// name. For a caught managed exception it is 0xfe, and Error_Message holds the exception
        /// text.
        /// </summary>
        public int Error_Code
        {
            get { return _err_code; }
        }
       
        public YBLedShowComm()
        {
        }

        /// <summary>
        /// Initialises the native library through INITCOMM. The native byte must be exactly 1 for
        /// success; 0, 2 or any other value gives false, and the error fields are left untouched.
        /// </summary>
        public bool InitComm()
        {
            bool ret = false;
            try
            {
                byte b = YBLedShowCommCSharp.YBLedShowCommApi.INITCOMM();
                if (b == 1)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                // A managed exception here, for instance when the native library cannot be loaded,
                // replaces Error_Message only; Error_Code keeps whatever value it had before.
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Counterpart of InitComm through FREECOMM, with the same rule: only a native 1 counts as
        /// success, and an exception replaces Error_Message alone.
        /// </summary>
        public bool DeInitComm()
        {
            bool ret = false;
            {
                try
                {
                    byte b = YBLedShowCommCSharp.YBLedShowCommApi.FREECOMM();
                    if (b == 1)
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                catch (Exception ex)
                {
                    _err_msg = ex.Message;
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Opens a connection with the default client number 8000 and mode 1, which the next
        /// overload's summary calls ETHERNET. The header is marshalled into unmanaged memory and
        /// passed by pointer. The descriptor comes back through socket, and later commands on that
        /// connection take it.
        /// </summary>
        public bool YB_CsConn(string ip,int port, YB_Pack_Head  head, ref int socket)
        {
            Int32 head_size = Marshal.SizeOf(head);
            IntPtr head_ptr = Marshal.AllocHGlobal(head_size);
            Marshal.StructureToPtr(head, head_ptr, true);
            char[] ch_ip = ip.ToCharArray();
            Int16 client_no = g_client_no;
            int ret = YBLedShowCommApi.CSConn(ch_ip, port, client_no, 1, ref socket, head_ptr);
            // Success means an exact match with YBLedShowCommApi.TRUE, not just any nonzero value,
            // so another native result counts as failure. The error fields are not touched either
            // way.
            if (ret == YBLedShowCommApi.TRUE)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>/** 创建控制器连接
        ///**
        ///param 		ip			控制器IP地址               
        ///param      port            控制器端口
        ///param		mode		工作模式 0--- COMM方式 ,1--ETHERNET通讯方式
        ///param       head             通讯协议头 
        ///param       socket                   返回连接描述符                
        ///return                      true-成功 false-失败
        ///*/
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="mode"></param>
        /// <param name="head"></param>
        /// <param name="socket"></param>
        /// <returns></returns>
        public bool YB_CsConn(string ip, int port, int mode, YB_Pack_Head head, ref int socket)
        {
            // Same steps as the overload above, but the mode is chosen by the caller. The cast to
            // byte keeps only the low eight bits, so 256 would arrive as 0 and 257 as 1.
            Int32 head_size = Marshal.SizeOf(head);
            IntPtr head_ptr = Marshal.AllocHGlobal(head_size);
            Marshal.StructureToPtr(head, head_ptr, true);
            char[] ch_ip = ip.ToCharArray();
            Int16 client_no = g_client_no;
            // client_no still comes from the 8000 default; to choose a different client number,
            // use one of the overloads that take clino.
            int ret = YBLedShowCommApi.CSConn(ch_ip,port, client_no, (byte)mode,ref socket, head_ptr);
            if (ret == YBLedShowCommApi.TRUE)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Connects in mode 1, as the first overload does, but with the given client number.
        /// </summary>
        public bool YB_CsConn(string ip, int port, Int16 clino, YB_Pack_Head head, ref int socket)
        {
            // Delegates to the full overload with mode fixed at 1, so the header is marshalled and
            // released there.
            return YB_CsConn(ip, port, clino, 1, head, ref socket);
        }

        /// <summary>
        /// Connects with the given client number and mode (0 COMM, 1 ETHERNET).
        /// </summary>
        public bool YB_CsConn(string ip, int port, Int16 clino, int mode, YB_Pack_Head head, ref int socket)
        {
            // Marshal.SizeOf gives the size of the unmanaged layout of YB_Pack_Head, which is what
            // the native side reads through head_ptr.
            Int32 head_size = Marshal.SizeOf(head);
            IntPtr head_ptr = Marshal.AllocHGlobal(head_size);
            // fDeleteOld is false because the block was just allocated and holds no earlier
            // structure to release.
            Marshal.StructureToPtr(head, head_ptr, false);
            char[] ch_ip = ip.ToCharArray();
            int ret = YBLedShowCommApi.CSConn(ch_ip, port, clino, (byte)mode, ref socket, head_ptr);
            // The header block is released as soon as CSConn returns, so it exists only for the
            // duration of the call.
            Marshal.FreeHGlobal(head_ptr);
            // As in the other overloads, only an exact match with YBLedShowCommApi.TRUE counts as
            // connected.
            return ret == YBLedShowCommApi.TRUE;
        }

        /// <summary>
        /// Ends the connection through Disconn_ctl. Nothing is returned or recorded, so the caller
        /// cannot see whether the disconnect succeeded.
        /// </summary>
        public void YB_CsDisConn(int socket)
        {
            YBLedShowCommApi.Disconn_ctl(socket);
        }

        /// <summary>
        /// Sets the native receive timeout for one socket, in seconds. Like YB_CsConn, it accepts
        /// only an exact TRUE as success and leaves the error fields alone.
        /// </summary>
        public bool YB_SetTimerOut(int second, int socket)
        {
            int flag = YBLedShowCommApi.SetTimer_Recv(second, socket);
            if (flag == YBLedShowCommApi.TRUE)
            {
                return true;
            }
            else
            {
                return false;
            }

        }


        /// <summary>
        /// Passes CmdTimeStamp, a reply buffer r_data and its length r_len by reference to
        /// QueryCmdStatus, and returns the status block as the native call left it. Being static,
        /// it cannot touch the instance error fields, so all outcome information is in the returned
        /// ctl_ret.
        /// </summary>
        public static ctl_ret YB_QueryCmdStatusFunc(UInt32 CmdTimeStamp, byte[] r_data, ref int r_len, int socket, Int32 timeout_sec)
        {
            try
            {
                ctl_ret ret = new ctl_ret();

                int size = Marshal.SizeOf(ret);
                IntPtr fwrite_returninfoptr = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(ret, fwrite_returninfoptr, false);

                // The native function's own return value is discarded; callers judge the outcome
                // only from r_status and r_error in the returned block.
                YBLedShowCommApi.QueryCmdStatus(CmdTimeStamp, fwrite_returninfoptr, r_data, ref r_len, socket, timeout_sec);
                ret = (ctl_ret)Marshal.PtrToStructure(fwrite_returninfoptr, typeof(ctl_ret));
                Marshal.FreeHGlobal(fwrite_returninfoptr);

                return ret;
            }
            catch (System.Exception ex)
            {
                // A managed exception is reported in-band as r_status 1 and r_error 0xfe.
                // YB_App_Restart, YB_LedCard_SetBootPara and the other static wrappers return the
                // same pair.
                ctl_ret ret = new ctl_ret();
                ret.r_status = 0x1;
                ret.r_error = 0xfe;
                return ret;
            }
        }

        /// <summary>
        /// Packs a string into a byte buffer of exactly len bytes for the playlist, program-name
        /// and boot logo commands. Every caller passes the string's character count as len.
        /// </summary>
        private byte[] YB_Covert_To_DataPack(string data,int len)
        {
            // The buffer starts zeroed, so any byte not overwritten below is sent as zero.
            byte[] SendData = new byte[len];

            // ASCII encoding turns each non-ASCII character into '?'. The byte count therefore
            // never exceeds the character count, and the copy below stays inside the buffer.
            byte[] scriptDataArray = System.Text.Encoding.ASCII.GetBytes(data);


            // A string of 128 or more bytes is not copied at all: the caller gets len zero bytes,
            // so a 130-character name yields 130 zeros.
            if (scriptDataArray.Length >= 128)  //限制传入的数据少于128个ASSIC字符
            {
                return SendData;
            }
            // Example: "a.lst" with len 5 copies bytes 0 to 4 and fills the buffer completely, so
            // no terminating zero follows the name.
            for (int i = 0; i < scriptDataArray.Length; i++)
            {
                SendData[i] = scriptDataArray[i];
            }

            return SendData;

        }

        /// <summary>
        /// Translates a controller error code into the name of the matching ERRORTYPE member.
        /// Enum.GetName returns null for a code with no named member, so Error_Message can become
        /// null after an unknown r_error.
        /// </summary>
        private string Get_Error_Msg(int errCode)
        {
            string msg = "";
            msg = Enum.GetName(typeof(ERRORTYPE), errCode);
            return msg;
        }

        /// <summary>
        /// A zeroed ctl_ret in unmanaged memory for the native call to fill.
        /// </summary>
        private IntPtr YB_New_Return_Ptr()
        {
            // Ownership of the block passes to the caller. Each caller in this class hands it to
            // YB_Get_Return, which reads and frees it, so it must not be freed anywhere else.
            ctl_ret returninfo = new ctl_ret();
            IntPtr returninfoptr = Marshal.AllocHGlobal(Marshal.SizeOf(returninfo));
            Marshal.StructureToPtr(returninfo, returninfoptr, false);
            return returninfoptr;
        }

        /// <summary>
        /// Reads back and frees the ctl_ret, then applies the rule of every command: true only when
        /// the native byte is nonzero, r_status is 0 and r_error is 0; a nonzero r_error is recorded.
        /// </summary>
        private bool YB_Get_Return(byte b, IntPtr returninfoptr)
        {
            // The structure is copied out before FreeHGlobal; doing these two steps the other way
            // round would read released memory.
            ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));
            Marshal.FreeHGlobal(returninfoptr);
            // Example: b = 1, r_status = 0, r_error = 0 gives true. b = 1, r_status = 2, r_error =
            // 0 gives false and leaves the error fields alone. Any nonzero r_error gives false and
            // records the code and its name.
            bool ret = b != 0 && p_netinfo.r_status == 0;
            if (p_netinfo.r_error != 0)
            {
                ret = false;
                _err_code = p_netinfo.r_error;
                _err_msg = Get_Error_Msg(p_netinfo.r_error);
            }
            return ret;
        }

        /// <summary>
        /// Records a local exception the way the ILedCard and IResource commands do.
        /// </summary>
        private bool YB_Set_Exception(Exception ex)
        {
            // 0xfe is the code every recording catch block in this class uses for a managed
            // exception, so it is how callers tell a local exception from a controller error code.
            _err_code = 0xfe;
            _err_msg = ex.Message;
            return false;
        }


        #region interface INetManage

        /// <summary>
        /// Sends a playlist file name to the controller through Setplaylist. YB_Covert_To_DataPack
        /// packs the name into exactly filename.Length bytes. Success needs a nonzero native byte,
        /// r_status 0 and r_error 0.
        /// </summary>
        public bool YB_Program_SetPlaylist(string filename , int socket, int timeout_sec)
        {
            bool ret = false;
            try
            {

                // A null filename throws here, inside the try, so the method returns false instead
                // of propagating.
                int s_len = filename.Length;

                byte[] SendData = YB_Covert_To_DataPack(filename, s_len);



                ctl_ret returninfo = new ctl_ret();
                int size = Marshal.SizeOf(returninfo);
                IntPtr fwrite_returninfoptr = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(returninfo, fwrite_returninfoptr, false);
                // SendData.Length equals s_len, so the native side receives the name bytes without
                // a terminating zero.
                byte b = YBLedShowCommApi.Setplaylist(SendData, SendData.Length, fwrite_returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(fwrite_returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(fwrite_returninfoptr);

                // A nonzero native byte is necessary but not sufficient; the two status checks
                // below can still turn the result into false.
                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

               
                // A nonzero r_status fails the call even when the native byte was nonzero, but it
                // is not written to Error_Code.
                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                // Only r_error updates the error fields, and it overwrites any earlier failure
                // stored there.
                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (Exception e)
            {
            }
            // An exception in the try, such as one from a null filename, is caught without
            // recording anything. ret stays false, and Error_Code and Error_Message may still
            // describe an older failure.
            return ret;
        }

        /// <summary>
        /// 开始播放列表
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Program_PlayList(string filename,  int socket, int timeout_sec)
        {
            // Starts playback of the named playlist through Playlist, with the same packing and
            // success rule as YB_Program_SetPlaylist.
            bool ret = false;
            // filename.Length is read before the try, so a null filename throws out of this method
            // instead of returning false.
            int s_len = filename.Length;
            try
            {

                byte[] datalist = YB_Covert_To_DataPack(filename, s_len);
                IntPtr datap = Marshal.AllocHGlobal(datalist.Length);
                Marshal.Copy(datalist, 0, datap, datalist.Length);

                ctl_ret returninfo = new ctl_ret();
                int returnsize = Marshal.SizeOf(returninfo);
                IntPtr returnptr = Marshal.AllocHGlobal(returnsize);

                Marshal.StructureToPtr(returninfo, returnptr, false);

                // The managed array datalist is what Playlist receives, together with its length,
                // which equals the name's character count.
                byte b = YBLedShowCommApi.Playlist(datalist,datalist.Length, returnptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returnptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returnptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (Exception e)
            {
            }
            // As in the other program commands, a caught exception returns false without setting
            // the error fields.
            return ret;
        }

        /// <summary>
        /// 停止播放列表
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Program_StopProgram( int socket, int timeout_sec)
        {
            // Stops the current program through Stop_program. The only data sent is the zeroed
            // status block.
            bool ret = false;
            try
            {


                ctl_ret returninfo = new ctl_ret();
                int size = Marshal.SizeOf(returninfo);
                IntPtr returnptr = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(returninfo, returnptr, false);

                // socket selects the connection, and timeout_sec bounds how long the native call
                // waits for the reply.
                byte b = YBLedShowCommApi.Stop_program(returnptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returnptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returnptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;

                }
            }
            catch (Exception e)
            {
            }
            return ret;
        }

        /// <summary>
        /// 恢复播放节目
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Program_ResumeProgram(int socket, int timeout_sec)
        {
            // Resumes playback through Resume_program. Like the stop command, it sends only the
            // zeroed status block and applies the three-part success rule.
            bool ret = false;
            try
            {

                ctl_ret returninfo = new ctl_ret();
                int size = Marshal.SizeOf(returninfo);
                IntPtr returnptr = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(returninfo, returnptr, false);

                byte b = YBLedShowCommApi.Resume_program(returnptr,socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returnptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returnptr);


                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (Exception e)
            {
            }
            return ret;
        }

        /// <summary>
        /// 插播节目
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="time"></param>
        /// <param name="program_name"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Program_InsertProgram(int mode, int time, string program_name, int socket, int timeout_sec)
        {
            // Inserts a program by name. program_name.Length is read before the try, so a null
            // name throws to the caller instead of returning false.
            bool ret = false;
            int s_len = program_name.Length;

            try
            {
                byte[] datalist = YB_Covert_To_DataPack(program_name, s_len);
                IntPtr datap = Marshal.AllocHGlobal(datalist.Length);
                Marshal.Copy(datalist, 0, datap, datalist.Length);

                ctl_ret returninfo = new ctl_ret();
                int returnsize = Marshal.SizeOf(returninfo);
                IntPtr returnptr = Marshal.AllocHGlobal(returnsize);

                Marshal.StructureToPtr(returninfo, returnptr, false);

                // mode is cut to a byte and time to a UInt16. In the default unchecked context,
                // 70000 arrives as 4464 and -1 as 65535.
                byte b = YBLedShowCommApi.Insert_program((byte)mode,(UInt16)time,datalist,datalist.Length, returnptr,socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returnptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returnptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (Exception e)
            {
            }
            return ret;
        }

        /// <summary>
        /// 取消插播节目
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Program_UnInsertProgram(int socket, int timeout_sec)
        {
            // Cancels an inserted program through Uninsert_program, sending only the status block.
            bool ret = false;
            try
            {

                ctl_ret returninfo = new ctl_ret();
                int size = Marshal.SizeOf(returninfo);
                IntPtr returnptr = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(returninfo, returnptr, false);

                byte b = YBLedShowCommApi.Uninsert_program(returnptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returnptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returnptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (Exception e)
            {
            }
            return ret;
        }

        /// <summary>
        /// 锁定节目
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="programname"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Program_LockProgram(int mode, string programname, int socket, int timeout_sec)
        {
            // Locks playback on the named program. Here the name length is read inside the try, so
            // a null name returns false quietly, unlike the insert command.
            bool ret = false;
            try
            {
                int s_len = programname.Length;
                byte[] datalist = YB_Covert_To_DataPack(programname, s_len);
                IntPtr datap = Marshal.AllocHGlobal(datalist.Length);
                Marshal.Copy(datalist, 0, datap, datalist.Length);

                ctl_ret returninfo = new ctl_ret();
                int returnsize = Marshal.SizeOf(returninfo);
                IntPtr returnptr = Marshal.AllocHGlobal(returnsize);

                Marshal.StructureToPtr(returninfo, returnptr, false);

                // mode is truncated to a byte, so only values 0 to 255 arrive unchanged.
                byte b = YBLedShowCommApi.Lock_program((byte)mode, datalist,datalist.Length, returnptr,socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returnptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returnptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }


            }
            catch (Exception e)
            {

            }
            return ret;
        }

        /// <summary>
        /// 解锁节目
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Program_UnLockProgram(int socket, int timeout_sec)
        {
            // Releases a lock set by YB_Program_LockProgram, through UnLock_program and with only
            // the status block.
            bool ret = false;
            try
            {

                ctl_ret returninfo = new ctl_ret();
                int size = Marshal.SizeOf(returninfo);
                IntPtr returnptr = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(returninfo, returnptr, false);

                byte b = YBLedShowCommApi.UnLock_program( returnptr,socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returnptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returnptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }

            }
            catch (Exception e)
            {
            }
            return ret;
        }

        /// <summary>
        /// 查询当前节目信息
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Program_QueryCurrProgramInfo(int socket, int timeout_sec)
        {
            // Queries the program now playing. A zeroed Struct_Querycurrprograminfo is passed in
            // as the buffer for the native call.
            bool ret = false;
            try
            {
                Struct_Querycurrprograminfo sendinfo = new Struct_Querycurrprograminfo();
                int sendinfosize = Marshal.SizeOf(sendinfo);
                IntPtr sendinfoptr = Marshal.AllocHGlobal(sendinfosize);

                Marshal.StructureToPtr(sendinfo, sendinfoptr, false);

                ctl_ret recvinfo = new ctl_ret();
                int recvsize = Marshal.SizeOf(recvinfo);
                IntPtr recvptr = Marshal.AllocHGlobal(recvsize);

                Marshal.StructureToPtr(recvinfo, recvptr, false);

                // Here the info block is the first argument and the status block the second, the
                // reverse of queries such as YB_App_QueryInstalled.
                byte b = YBLedShowCommApi.Querycurrprograminfo(sendinfoptr, recvptr, socket, timeout_sec);

                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(recvptr, typeof(ctl_ret));

                // The info structure is copied out of unmanaged memory before both blocks are
                // freed just below.
                Struct_Querycurrprograminfo nowinfo = (Struct_Querycurrprograminfo)Marshal.PtrToStructure(sendinfoptr, typeof(Struct_Querycurrprograminfo));

                Marshal.FreeHGlobal(sendinfoptr);
                Marshal.FreeHGlobal(recvptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }

                string programinfo = System.Text.Encoding.ASCII.GetString(nowinfo.programinfo);
                string playlistinfo = System.Text.Encoding.ASCII.GetString(nowinfo.playlistinfo);
                string playmode = System.Text.Encoding.ASCII.GetString(nowinfo.playmode);
                string starttime = System.Text.Encoding.ASCII.GetString(nowinfo.starttime);
                string stoptime = System.Text.Encoding.ASCII.GetString(nowinfo.stoptime);
                string realstoptime = System.Text.Encoding.ASCII.GetString(nowinfo.realstoptime);
            }
            catch (Exception e)
            {
            }
            return ret;
        }

        /// <summary>
        /// 使能时钟调度
        /// </summary>
        /// <param name="status"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Program_EnableClockSec(int status, int socket, int timeout_sec)
        {
            // Turns clock scheduling on or off through Program_enableclocksec. status is narrowed
            // to a byte before the try, so 257 would be sent as 1.
            bool ret = false;
            byte st = (byte)status;
            try
            {
                ctl_ret info = new ctl_ret();
                int size = Marshal.SizeOf(info);
                IntPtr fwrite_returninfoptr = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(info, fwrite_returninfoptr, false);

                byte b = YBLedShowCommApi.Program_enableclocksec(st, fwrite_returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(fwrite_returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(fwrite_returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }
                
                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (Exception e)
            {
            }
            return ret;
        }

        /// <summary>
        /// 用户登陆
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_User_Login(string username, string password, int socket, int timeout_sec)
        {
            // Logs in with the ASCII user name and password plus a 16-byte random seed made for
            // this call. The lengths passed are the byte counts of the encoded strings.
            bool ret = false;
            try
            {
                byte[] usernamedata = new Byte[1]; ;
                // Non-ASCII characters are encoded as '?', so a user name or password that
                // contains them reaches the controller altered.
                usernamedata = System.Text.Encoding.ASCII.GetBytes(username);
                int usernamedata_len = usernamedata.GetLength(0);

                byte[] passworddata = new Byte[1]; ;
                passworddata = System.Text.Encoding.ASCII.GetBytes(password);
                int passworddata_len = passworddata.GetLength(0);

               
           

                // The seed comes from the cryptographic RandomNumberGenerator, so two logins with
                // the same credentials send different seeds.
                byte[] seeds = new byte[16];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(seeds);
                }

                ctl_ret info = new ctl_ret();
                int size = Marshal.SizeOf(info);
                IntPtr fwrite_returninfoptr = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(info, fwrite_returninfoptr, false);


                byte b = YBLedShowCommApi.UserLogin(usernamedata, usernamedata_len, passworddata, passworddata_len, seeds, fwrite_returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(fwrite_returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(fwrite_returninfoptr);

                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                // A caught exception only resets ret; neither error field is written.
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 用户退出
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_User_Logout(int socket, int timeout_sec)
        {
            // Logs out of the session on this socket through UserLogout, sending only the status
            // block.
            bool ret = false;
            try
            {
                ctl_ret info = new ctl_ret();
                int size = Marshal.SizeOf(info);
                IntPtr fwrite_returninfoptr = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(info, fwrite_returninfoptr, false);

                byte b = YBLedShowCommApi.UserLogout(fwrite_returninfoptr,socket, timeout_sec );
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(fwrite_returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(fwrite_returninfoptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }

            }
            catch (System.Exception ex)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 安装应用程序
        /// </summary>
        /// <param name="appfile"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_App_Install(string appfile, int socket, int timeout_sec)
        {
            // Installs an application. The ASCII file name is copied into the 256-byte MainPattern
            // field of InstallMainPattern, and the whole struct is passed by pointer.
            bool ret = false;
            try
            {
              
                byte[] filenameArray = System.Text.Encoding.ASCII.GetBytes(appfile);
                InstallMainPattern installinfo = new InstallMainPattern();
                installinfo.MainPattern = new byte[256];
                // A name longer than 256 bytes makes BlockCopy throw, and the catch below swallows
                // it, so the call returns false with no error recorded. Shorter names are
                // zero-padded to 256 bytes.
                Buffer.BlockCopy(filenameArray, 0, installinfo.MainPattern, 0, filenameArray.GetLength(0));
                
                int installinfosize = Marshal.SizeOf(installinfo);
                IntPtr installinfoptr = Marshal.AllocHGlobal(installinfosize);

                Marshal.StructureToPtr(installinfo, installinfoptr, false);

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);


                byte b = YBLedShowCommApi.InstallFunc(installinfoptr, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(installinfoptr);
                Marshal.FreeHGlobal(returninfoptr);

                // Any nonzero native byte is accepted, the same test the if/else form elsewhere
                // spells out.
                ret = (b != 0);

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    _err_code = p_netinfo.r_error;
                    _err_msg = Get_Error_Msg(p_netinfo.r_error);
                }
            }
            catch (Exception e)
            {
            }
            return ret;
        }

        /// <summary>
        /// 卸载应用程序
        /// </summary>
        /// <param name="appname"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_App_Unistall(string appname, int socket, int timeout_sec)
        {
            // Uninstalls by main name, copied into the 128-byte MainName of an Uninstall struct. A
            // name over 128 bytes throws and the method returns false without recording it.
            bool ret = false;
            try
            {
                byte[] filenameArray = System.Text.Encoding.ASCII.GetBytes(appname);
                Uninstall uninstallinfo = new Uninstall();
                uninstallinfo.MainName = new byte[128];
                Buffer.BlockCopy(filenameArray, 0, uninstallinfo.MainName, 0, filenameArray.GetLength(0));
               
                int uninstallinfosize = Marshal.SizeOf(uninstallinfo);
                IntPtr uninstallinfoptr = Marshal.AllocHGlobal(uninstallinfosize);

                Marshal.StructureToPtr(uninstallinfo, uninstallinfoptr, false);

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);
                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.UninstallFunc(uninstallinfoptr, returninfoptr,socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));


                Marshal.FreeHGlobal(uninstallinfoptr);
                Marshal.FreeHGlobal(returninfoptr);

                ret = (b != 0);

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    _err_code = p_netinfo.r_error;
                    _err_msg = Get_Error_Msg(p_netinfo.r_error);
                }
            }
            catch (Exception e)
            {
            }
            return ret;
        }

        /// <summary>
        /// 激活应用程序
        /// </summary>
        /// <param name="appname"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_App_Activate(string appname, int socket, int timeout_sec)
        {
            // Activates an application. It reuses the Uninstall struct, so the same 128-byte name
            // limit and zero padding apply.
            bool ret = false;
            try
            {
                byte[] filenameArray = System.Text.Encoding.ASCII.GetBytes(appname);
                Uninstall uninstallinfo = new Uninstall();
                uninstallinfo.MainName = new byte[128];
                Buffer.BlockCopy(filenameArray, 0, uninstallinfo.MainName, 0, filenameArray.GetLength(0));

                int uninstallinfosize = Marshal.SizeOf(uninstallinfo);
                IntPtr uninstallinfoptr = Marshal.AllocHGlobal(uninstallinfosize);

                Marshal.StructureToPtr(uninstallinfo, uninstallinfoptr, false);

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);
                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.ActivateFunc(uninstallinfoptr, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(uninstallinfoptr);
                Marshal.FreeHGlobal(returninfoptr);

                ret = (b != 0);

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    _err_code = p_netinfo.r_error;
                    _err_msg = Get_Error_Msg(p_netinfo.r_error);
                }
            }
            catch (Exception e)
            {
            }
            return ret;
        }

        /// <summary>
        /// 重启应用程序
        /// </summary>
        /// <param name="reset_flag"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public ctl_ret YB_App_Restart(byte reset_flag, int socket, int timeout_sec)
        {
            // Restarts the application with reset_flag and returns the raw status block instead of
            // a bool. The native return value is not examined, and the error fields are not
            // updated.
            try
            {
                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);
                YBLedShowCommApi.RestartFunc(reset_flag, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);

                return p_netinfo;
            }
            catch (Exception e)
            {
                // Exceptions come back as r_status 1 and r_error 0xfe, matching the static
                // wrappers.
                ctl_ret ret = new ctl_ret();
                ret.r_status = 0x1;
                ret.r_error = 0xfe;
                return ret;
            }
        }

        /// <summary>
        /// 查询系统已安装的应用程序
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_App_QueryInstalled(int socket, int timeout_sec)
        {
            // Queries the installed applications. The native call receives the status block first
            // and a zeroed QueryInstalledInfo second.
            bool ret = false;
            try
            {
                QueryInstalledInfo info = new QueryInstalledInfo();
                int infosize = Marshal.SizeOf(info);
                IntPtr infoptr = Marshal.AllocHGlobal(infosize);

                Marshal.StructureToPtr(info, infoptr, false);


                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.QueryInstalledFunc(returninfoptr, infoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));
                // Both structures are copied out of unmanaged memory before either block is
                // released.
                QueryInstalledInfo p_queryinstalledinfo = (QueryInstalledInfo)Marshal.PtrToStructure(infoptr, typeof(QueryInstalledInfo));

                Marshal.FreeHGlobal(infoptr);
                Marshal.FreeHGlobal(returninfoptr);

                ret = (b != 0);

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    _err_code = p_netinfo.r_error;
                    _err_msg = Get_Error_Msg(p_netinfo.r_error);
                }
            }
            catch (System.Exception ex)
            {
            }
            return ret;
        }
        
        /// <summary>
        /// 查询控制卡内部程序和版本信息
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_App_QueryCurrInfo(out YB_LedCard_App_Info ledcard_app_info, int socket, int timeout_sec)
        {
            // Reads the application name, version and build information from the controller, then
            // parses a fixed byte layout out of the reply. ledcard_app_info is assigned an empty
            // instance first, so it is defined even when the call fails or throws.
            bool ret = false;
            ledcard_app_info = new YB_LedCard_App_Info();
            try
            {
                QueryCurrInfo info = new QueryCurrInfo();
                int infosize = Marshal.SizeOf(info);
                IntPtr infoptr = Marshal.AllocHGlobal(infosize);

                Marshal.StructureToPtr(info, infoptr, false);

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                // r_len is passed by reference to the native call and then serves as the count of
                // reply bytes that are trusted.
                int r_len = 0;
                byte b = YBLedShowCommApi.QueryCurrInfoFunc(returninfoptr, infoptr, ref r_len, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));


                byte[] recvdata = new byte[4096];
                // copylen is r_len limited to the range 0 to min(infosize, 4096). A negative r_len
                // copies nothing, and a reply longer than the struct is cut to the struct size.
                int copylen = Math.Min(Math.Max(r_len, 0), Math.Min(infosize, recvdata.Length));
                Marshal.Copy(infoptr, recvdata, 0, copylen);

                Marshal.FreeHGlobal(infoptr);
                Marshal.FreeHGlobal(returninfoptr);


                // Fixed layout: bytes 0-127 name, 128-135 version, 136-155 date/time text, 156
                // entry count. ASCII decoding keeps zero padding as '\0' characters in these
                // strings.
                ledcard_app_info.AppName = System.Text.Encoding.ASCII.GetString(recvdata, 0, 128);
                ledcard_app_info.Version = System.Text.Encoding.ASCII.GetString(recvdata, 128, 8);
                ledcard_app_info.Datetime = System.Text.Encoding.ASCII.GetString(recvdata, 136, 20);

                // If fewer than 157 bytes were copied, this byte is still the zero the array was
                // created with, so no entries are parsed.
                byte xinfolen = recvdata[156];
                byte xinfotemptype = 0;
                int pos = 0;
                string xinfotempver = "";

                ledcard_app_info.AppVersion = "";
                ledcard_app_info.XSerVersion = "";

                for (int i = 0; i < xinfolen; i++)
                {
                    // Each entry is 9 bytes starting at 157: a type byte, then 8 ASCII version
                    // bytes. With a count of 2, the entries start at 157 and 166 and end at 166
                    // and 175.
                    pos = 157 + i * 9;
                    // An entry that would run past the copied bytes ends the loop, so a count
                    // larger than the reply can hold is ignored after the last complete entry.
                    if (pos + 9 > copylen)
                    {
                        break;
                    }
                    xinfotemptype = recvdata[pos];
                    xinfotempver = System.Text.Encoding.ASCII.GetString(recvdata, pos + 1, 8);
                    // Type 0 sets XSerVersion and type 1 sets AppVersion. Other types are skipped,
                    // and when a type repeats, its last entry wins.
                    if (xinfotemptype == 0)
                    {
                        ledcard_app_info.XSerVersion = xinfotempver;
                    }
                    else if (xinfotemptype == 1)
                    {
                        ledcard_app_info.AppVersion = xinfotempver;
                    }
                }

                // The fields above are filled before the status is checked, so the caller receives
                // whatever was parsed even when this returns false.
                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                // Unlike the methods above it, this one records an exception as 0xfe together with
                // the exception text.
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }
        #endregion

        #region interface IMonitorManage

        /// <summary>
        /// 系统重启
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Monitor_SystemReboot(int socket, int timeout_sec)
        {
            // Reboots through MonSystemRebootFunc. Its result is already a bool and becomes the
            // starting value of ret.
            bool ret = false;
            try
            {
                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                // The native result is only the starting value; r_status and r_error below can
                // still turn it false.
                ret = YBLedShowCommApi.MonSystemRebootFunc(returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }

            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 激活默认播放程序
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Monitor_ActiveDefaultApp(int socket, int timeout_sec)
        {
            // Activates the default player application, with the same bool-returning native
            // pattern as the monitor reboot.
            bool ret = false;
            try
            {
                 ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);
                ret = YBLedShowCommApi.ActiveDefaultAppFunc(returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }

            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        #endregion


        #region interface IEthernet

        /// <summary>
        /// 设置控制卡的以太网Mac地址
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Net_SetEthernetMac(string mac, int socket, int timeout_sec)
        {
            bool ret = false;
            try
            {
                // arrayMac stays empty when none of the three separators appears after the first
                // character. The loop then writes nothing and six zero bytes are sent. Fewer than
                // six parts leave the remaining bytes zero.
                string[] arrayMac=new string[0];
                byte[] sendmac = new byte[6];

                // Returns before any error field is written, so Error_Code keeps its previous
                // value.
                if ((mac == null) || (mac == ""))
                {
                    return false;
                }
                
                // A separator is recognised only after the first character. '-' takes priority
                // over ':', and ':' over '.'.
                if (mac.IndexOf('-') > 0)
                {
                    arrayMac = mac.Split(new char[] { '-' });
                }
                else if (mac.IndexOf(':') > 0)
                {
                    arrayMac = mac.Split(new char[] { ':' });
                }
                else if (mac.IndexOf('.') > 0)
                {
                    arrayMac = mac.Split(new char[] { '.' });
                }

                // Each part is a hex number from 00 to FF, as "00-1A-2B-3C-4D-5E". More than six
                // parts throws, and the exception is caught and recorded as 0xfe.
                for (int i = 0; i < arrayMac.Length; i++)
                {
                    sendmac[i] = Convert.ToByte(arrayMac[i], 16);
                }

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                // sendmac always holds exactly 6 bytes, filled by the loop above and zero-padded.
                byte b = YBLedShowCommApi.SetMacAddressFunc(returninfoptr, sendmac, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 设置控制卡的以太网IP
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="ip"></param>
        /// <param name="subnetmask"></param>
        /// <param name="gateway"></param>
        /// <param name="tcp_port"></param>
        /// <param name="udp_port"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Net_SetEthernetIP(int mode, string ip, string subnetmask, string gateway, int tcp_port, int udp_port, int socket, int timeout_sec)
        {
            bool ret = false;
            try
            {
                // Convert.ToByte throws OverflowException for a mode below 0 or above 255, and the
                // catch records it as 0xfe.
                byte sendmode = Convert.ToByte(mode);
                string[] ipstrlist = ip.Split(new char[] { '.' });
                byte[] sendip = new byte[4];
                int i = 0;
                // A part above 255 or a non-numeric part throws. More than four parts run past the
                // 4-byte array and throw. Fewer parts leave trailing zeros, so "10.0" sends
                // 10.0.0.0.
                foreach (string str in ipstrlist)
                {
                    sendip[i++] = Convert.ToByte(str);
                }

                i = 0;
                string[] maskstrlist = subnetmask.Split(new char[] { '.' });
                byte[] sendsubnetmask = new byte[4];

                foreach (string str in maskstrlist)
                {
                    sendsubnetmask[i++] = Convert.ToByte(str);
                }

                i = 0;
                string[] gatewaystrlist = gateway.Split(new char[] { '.' });
                byte[] sendgateway = new byte[4];

                foreach (string str in gatewaystrlist)
                {
                    sendgateway[i++] = Convert.ToByte(str);
                }
                // Ports are narrowed to 16 bits without a range check, so 70000 is sent as 4464.
                UInt16 tcpPort = (UInt16)tcp_port;
                UInt16 udpPort = (UInt16)udp_port;

                Set_EthernetIP sendinfo = new Set_EthernetIP();
                sendinfo.ConnectMode = sendmode;
                sendinfo.IPAddress = new byte[4];
                sendinfo.SubNetMask = new byte[4];
                sendinfo.GateWay = new byte[4];

                // The converted bytes are copied into freshly allocated 4-byte fields because the
                // struct's array members start as null.
                System.Buffer.BlockCopy(sendip,0, sendinfo.IPAddress, 0, 4);
                System.Buffer.BlockCopy(sendsubnetmask,0, sendinfo.SubNetMask, 0, 4);
                System.Buffer.BlockCopy(sendgateway,0, sendinfo.GateWay, 0, 4);
                sendinfo.Tcp_Port = tcpPort;
                sendinfo.Udp_Port = udpPort;
               
                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                int sendsize = Marshal.SizeOf(sendinfo);
                IntPtr sendptr = Marshal.AllocHGlobal(sendsize);

                Marshal.StructureToPtr(sendinfo, sendptr, false);

                // Set_EthernetIP is passed first and the status block second.
                byte b = YBLedShowCommApi.tcpudpSetEthernetIPFunc(sendptr, returninfoptr , socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));
                Set_EthernetIP sendinfo1 = (Set_EthernetIP)Marshal.PtrToStructure(sendptr, typeof(Set_EthernetIP));

                Marshal.FreeHGlobal(returninfoptr);
                Marshal.FreeHGlobal(sendptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }
                
                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 设置控制器客户端模式
        /// </summary>
        /// <param name="enable_tag"></param>
        /// <param name="svr_ip"></param>
        /// <param name="svr_port"></param>
        /// <param name="svr_pwd"></param>
        /// <param name="heartbeat_interval"></param>
        /// <param name="netid"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Net_EnableClientMode(int enable_tag, string svr_ip, int svr_port, string svr_pwd, int heartbeat_interval,  string netid, int socket, int timeout_sec)
        {
            // Switches the controller into client mode toward a server. The enable flag, server
            // IPv4 address, port, access password, heartbeat interval and a network id are packed
            // into Set_Server and passed by pointer.
            bool ret = false;
            try
            {
                byte flag = Convert.ToByte(enable_tag);

                int i = 0;
                string[] svrstrlist = svr_ip.Split(new char[] { '.' });
                byte[] svr_ipinfo = new byte[4] ;

                // Same dotted-decimal parsing as YB_Net_SetEthernetIP: more than four parts, or a
                // part above 255, throws and is recorded as 0xfe.
                foreach (string str in svrstrlist)
                {
                    svr_ipinfo[i++] = Convert.ToByte(str);
                }

                // svr_port, and heartbeat_interval just below, are cut to 16 bits, so values above
                // 65535 wrap.
                UInt16 svrport = (UInt16)svr_port;
                byte[] accesspwd = System.Text.Encoding.ASCII.GetBytes(svr_pwd);

                UInt16 hearbeat_interval = (UInt16)heartbeat_interval;

                byte[] netidarr = System.Text.Encoding.ASCII.GetBytes(netid);

                Set_Server sendinfo = new Set_Server();
                sendinfo.Enable_flag = flag;
                sendinfo.ServerIpAddr = new byte[4];
                sendinfo.ServerPort = svrport;
                sendinfo.HeartBeatInterval = hearbeat_interval;
                sendinfo.ServerAccessPassWord = new byte[8];
                sendinfo.NetID = new byte[12];

                System.Buffer.BlockCopy(svr_ipinfo, 0,sendinfo.ServerIpAddr, 0, 4);
                // The password field is 8 bytes. A longer password makes BlockCopy throw, and a
                // shorter one is zero-padded. The count is taken from the string length, which
                // equals its ASCII byte count.
                System.Buffer.BlockCopy(accesspwd, 0, sendinfo.ServerAccessPassWord, 0,svr_pwd.Length);
                // NetID holds at most 12 bytes; a longer id throws, and the call fails with 0xfe.
                System.Buffer.BlockCopy(netidarr,0, sendinfo.NetID, 0, netidarr.Length);


                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                int sendsize = Marshal.SizeOf(sendinfo);
                IntPtr sendptr = Marshal.AllocHGlobal(sendsize);

                Marshal.StructureToPtr(sendinfo, sendptr, false);

                byte b = YBLedShowCommApi.EnableClientModeFunc(sendptr, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);
                Marshal.FreeHGlobal(sendptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Sends a network search over the open socket and reads a YB_Ethernet_HeartBeatInfo block
        /// back.
        /// </summary>
        public bool YB_Net_NetworkSearch(int socket, int timeout_sec)
        {
            bool ret = false;
            try
            {
                YB_Ethernet_HeartBeatInfo sendinfo = new YB_Ethernet_HeartBeatInfo();
                int sendinfosize = Marshal.SizeOf(sendinfo);
                IntPtr sendinfoptr = Marshal.AllocHGlobal(sendinfosize);

                Marshal.StructureToPtr(sendinfo, sendinfoptr, false);

                ctl_ret recvinfo = new ctl_ret();
                int recvinfosize = Marshal.SizeOf(recvinfo);
                IntPtr recvinfoptr = Marshal.AllocHGlobal(recvinfosize);

                Marshal.StructureToPtr(recvinfo, recvinfoptr, false);

                // The info block is the first argument and the status block the second.
                byte b = YBLedShowCommApi.NetworkSearchFunc(sendinfoptr, recvinfoptr, socket, timeout_sec);

                YB_Ethernet_HeartBeatInfo p_info = (YB_Ethernet_HeartBeatInfo)Marshal.PtrToStructure(sendinfoptr, typeof(YB_Ethernet_HeartBeatInfo));
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(recvinfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(recvinfoptr);
                Marshal.FreeHGlobal(sendinfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                    string tmpip = p_info.IP.ToString();
                    string tmpmac = System.Text.Encoding.ASCII.GetString(p_info.Mac);

                    
                    
                }
                // Unlike most commands, r_status is not checked here. Only a zero native byte or a
                // nonzero r_error makes the search fail.
                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }
        #endregion

        #region interface IFont

        /// <summary>
        /// 安装字体
        /// </summary>
        /// <param name="fontfile"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Font_Install(string fontfile, int socket, int timeout_sec)
        {
            // Installs a font from the given file name, sent as ASCII bytes with their count and
            // no terminator.
            bool ret = false;
            try
            {
                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);
                byte[] filenameArray = System.Text.Encoding.ASCII.GetBytes(fontfile);
                int filenameArraylen = filenameArray.Length;

                byte b = YBLedShowCommApi.FontInstallFunc(filenameArray, filenameArraylen, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }

            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 查询已安装的字体
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Font_QueryInstalled(int socket, int timeout_sec)
        {
            // Queries the installed fonts. Here the status block is the first native argument and
            // the YB_Font_FontInstallInfo buffer the second, which is why p_netinfo is read from
            // sendinfoptr.
            bool ret = false;
            try
            {
                ctl_ret sendinfo = new ctl_ret();
                int sendinfosize = Marshal.SizeOf(sendinfo);
                IntPtr sendinfoptr = Marshal.AllocHGlobal(sendinfosize);

                Marshal.StructureToPtr(sendinfo, sendinfoptr, false);

                YB_Font_FontInstallInfo recvinfo = new YB_Font_FontInstallInfo();
                int recvinfosize = Marshal.SizeOf(recvinfo);
                IntPtr recvinfoptr = Marshal.AllocHGlobal(recvinfosize);

                Marshal.StructureToPtr(recvinfo, recvinfoptr, false);

                byte b = YBLedShowCommApi.FontQueryInstalledFunc(sendinfoptr, recvinfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(sendinfoptr, typeof(ctl_ret));
                // Both structures are copied out before either block is released.
                YB_Font_FontInstallInfo p_fontinfo = (YB_Font_FontInstallInfo)Marshal.PtrToStructure(recvinfoptr, typeof(YB_Font_FontInstallInfo));

                Marshal.FreeHGlobal(sendinfoptr);
                Marshal.FreeHGlobal(recvinfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;

                }


            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }


        /// <summary>
        /// 卸载指定字体
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="fontname"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Font_Uninstall(Font_Uninstall_Mode mode, string fontname, int socket, int timeout_sec)
        {
            // Uninstalls a font. The Font_Uninstall_Mode value goes through Convert.ToByte, so an
            // enum value outside 0..255 throws and is recorded as 0xfe.
            bool ret = false;
            try
            {
                
                ctl_ret returninfo = new ctl_ret();

                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);
                byte[] filenameArray = System.Text.Encoding.ASCII.GetBytes(fontname);
                int filenameArraylen = filenameArray.Length;
                byte sendmode = Convert.ToByte(mode);
                byte b = YBLedShowCommApi.FontUninstallFunc(sendmode, filenameArray, filenameArraylen, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }

            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        #endregion

        #region interface IResource

        /// <summary>
        /// 查询磁盘列表
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Resource_QueryDiskList(out YB_Resource_DiskList disklist,int socket, int timeout_sec)
        {
            // Lists the controller's disks into a YB_Resource_DiskList. disklist is set to an
            // empty instance first, so it is assigned on every path, including exceptions.
            bool ret = false;
            disklist = new YB_Resource_DiskList();
            try
            {
                YB_Resource_DiskList sendinfo = new YB_Resource_DiskList();
                int sendinfosize = Marshal.SizeOf(sendinfo);
                IntPtr sendinfoptr = Marshal.AllocHGlobal(sendinfosize);

                Marshal.StructureToPtr(sendinfo, sendinfoptr, false);

                ctl_ret recvinfo = new ctl_ret();
                int recvinfosize = Marshal.SizeOf(recvinfo);
                IntPtr recvinfoptr = Marshal.AllocHGlobal(recvinfosize);

                Marshal.StructureToPtr(recvinfo, recvinfoptr, false);

                // The list buffer is the first argument and the status block the second.
                byte b = YBLedShowCommApi.RMQueryDiskList(sendinfoptr,  recvinfoptr, socket, timeout_sec);

                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(recvinfoptr, typeof(ctl_ret));
                YB_Resource_DiskList p_disklist = (YB_Resource_DiskList)Marshal.PtrToStructure(sendinfoptr, typeof(YB_Resource_DiskList));

                Marshal.FreeHGlobal(sendinfoptr);
                Marshal.FreeHGlobal(recvinfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;

                }
                // The list is handed out whatever ret is, so callers must check the return value
                // before relying on it.
                disklist = p_disklist;
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }


        /// <summary>
        /// 查询磁盘信息
        /// </summary>
        /// <param name="diskname"></param>
        /// <param name="diskinfo"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Resource_QueryDiskInfo(string diskname, out YB_Resouce_DiskInfo diskinfo, int socket, int timeout_sec)
        {
            // Queries one disk by name. The ASCII name and its byte count go first, then the
            // status block, then the YB_Resouce_DiskInfo buffer.
            bool ret = false;
            diskinfo = new YB_Resouce_DiskInfo();
            try
            {
                YB_Resouce_DiskInfo sendinfo = new YB_Resouce_DiskInfo();
                int sendinfosize = Marshal.SizeOf(sendinfo);
                IntPtr sendinfoptr = Marshal.AllocHGlobal(sendinfosize);

                Marshal.StructureToPtr(sendinfo, sendinfoptr, false);

                byte[] filenameArray = System.Text.Encoding.ASCII.GetBytes(diskname);
                int filenameArraylen = filenameArray.Length;

                ctl_ret recvinfo = new ctl_ret();
                int recvinfosize = Marshal.SizeOf(recvinfo);
                IntPtr recvinfoptr = Marshal.AllocHGlobal(recvinfosize);

                Marshal.StructureToPtr(recvinfo, recvinfoptr, false);

                byte b = YBLedShowCommApi.RMQueryDiskInfo(filenameArray, filenameArraylen, recvinfoptr,sendinfoptr, socket, timeout_sec);

                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(recvinfoptr, typeof(ctl_ret));
                // The disk info is copied out before the two blocks are freed.
                YB_Resouce_DiskInfo p_diskinfo = (YB_Resouce_DiskInfo)Marshal.PtrToStructure(sendinfoptr, typeof(YB_Resouce_DiskInfo));

                Marshal.FreeHGlobal(sendinfoptr);
                Marshal.FreeHGlobal(recvinfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;

                }
                // As with the disk list, diskinfo receives the buffer's contents even when ret is
                // false.
                diskinfo = p_diskinfo;
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 文件重命名
        /// </summary>
        public bool YB_Resource_RenameFile(string fullname, string name, int socket, int timeout_sec)
        {
            try
            {
                // Renames fullname to name. Both paths are ASCII with explicit byte counts and no
                // terminating zero. The status block comes from YB_New_Return_Ptr and is consumed
                // by YB_Get_Return.
                byte[] src = System.Text.Encoding.ASCII.GetBytes(fullname);
                byte[] dst = System.Text.Encoding.ASCII.GetBytes(name);
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RMRenameFile(src, src.Length, dst, dst.Length, returninfoptr, socket, timeout_sec);
                // YB_Get_Return frees the status block, which is why no FreeHGlobal appears in
                // this method.
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 拷贝文件
        /// </summary>
        public bool YB_Resource_CopyFile(string sourcepath, string targetpath, int socket, int timeout_sec)
        {
            try
            {
                // Copies sourcepath to targetpath on the controller. A null path throws inside
                // GetBytes, and YB_Set_Exception records it as 0xfe.
                byte[] src = System.Text.Encoding.ASCII.GetBytes(sourcepath);
                byte[] dst = System.Text.Encoding.ASCII.GetBytes(targetpath);
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RMCopyFile(src, src.Length, dst, dst.Length, returninfoptr, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 移动文件
        /// </summary>
        public bool YB_Resource_MoveFile(string sourcepath, string targetpath, int socket, int timeout_sec)
        {
            try
            {
                // Moves a file; the arguments have the same shape as the copy: source bytes and
                // count, then target bytes and count.
                byte[] src = System.Text.Encoding.ASCII.GetBytes(sourcepath);
                byte[] dst = System.Text.Encoding.ASCII.GetBytes(targetpath);
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RMMoveFile(src, src.Length, dst, dst.Length, returninfoptr, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        public bool YB_Resource_DeleteFile(string filepath, int socket, int timeout_sec)
        {
            try
            {
                // Deletes one file. An empty filepath is sent as zero bytes with count 0.
                byte[] path = System.Text.Encoding.ASCII.GetBytes(filepath);
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RMDeleteFile(path, path.Length, returninfoptr, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        public bool YB_Resource_MakeDir(string filepath, int socket, int timeout_sec)
        {
            try
            {
                // Creates a directory at filepath, passed as ASCII bytes plus their count.
                byte[] path = System.Text.Encoding.ASCII.GetBytes(filepath);
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RMMakeDir(path, path.Length, returninfoptr, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 清空文件夹
        /// </summary>
        public bool YB_Resource_ClearDir(string filepath, int socket, int timeout_sec)
        {
            try
            {
                // Clears a directory on the controller through RMClearDir, with the same path
                // encoding as the other file commands.
                byte[] path = System.Text.Encoding.ASCII.GetBytes(filepath);
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RMClearDir(path, path.Length, returninfoptr, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 从FTP服务器下载文件
        /// </summary>
        public bool YB_Resource_DownloadFileFromFtpServer(string ftpIp, string targetname, string savepath, string loginname, string loginpwd, int socket, int timeout_sec)
        {
            try
            {
                // All five strings travel as separate ASCII arrays with their byte counts, in this
                // order: server address, remote name, local save path, login name, password.
                byte[] ip = System.Text.Encoding.ASCII.GetBytes(ftpIp);
                byte[] target = System.Text.Encoding.ASCII.GetBytes(targetname);
                byte[] save = System.Text.Encoding.ASCII.GetBytes(savepath);
                byte[] user = System.Text.Encoding.ASCII.GetBytes(loginname);
                byte[] pwd = System.Text.Encoding.ASCII.GetBytes(loginpwd);
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RMDownloadFileFromServer(ip, ip.Length, target, target.Length, save, save.Length, user, user.Length, pwd, pwd.Length, returninfoptr, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 取消下载
        /// </summary>
        public bool YB_Resource_CancelDownloadFile(int socket, int timeout_sec)
        {
            try
            {
                // Cancels a running download through RMCancelDownloadFile; the result still
                // follows the YB_Get_Return rule.
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RMCancelDownloadFile(returninfoptr);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 上传文件到FTP服务器
        /// </summary>
        public bool YB_Resource_UpLoadFileToFtpServer(int socket, int timeout_sec)
        {
            try
            {
                byte[] none = new byte[0];
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RMUpLoadFileToFtpServer(none, 0, none, 0, none, 0, 0, none, 0, none, 0, returninfoptr, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 取消上传
        /// </summary>
        public bool YB_Resource_CancelUploadFile(int socket, int timeout_sec)
        {
            try
            {
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RMCancelUploadFile(returninfoptr, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 查询传输任务状态
        /// </summary>
        public bool YB_Resource_QueryFtpTaskStatus(int socket, int timeout_sec)
        {
            try
            {
                IntPtr statusptr = Marshal.AllocHGlobal(128);
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RMQueryFtpTaskStatus(returninfoptr, statusptr, socket, timeout_sec);
                Marshal.FreeHGlobal(statusptr);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 格式化文件系统
        /// </summary>
        public bool YB_Resource_FormatDisk(int socket, int timeout_sec)
        {
            try
            {
                byte[] disk = new byte[0];
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RMFormatDisk(disk, disk.Length, 0, returninfoptr, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 挂载SD卡
        /// </summary>
        public bool YB_Resource_MountDisk(int socket, int timeout_sec)
        {
            try
            {
                byte[] disk = new byte[0];
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RMMountDisk(disk, disk.Length, returninfoptr, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 卸载SD卡
        /// </summary>
        public bool YB_Resource_UmountDisk(int socket, int timeout_sec)
        {
            try
            {
                byte[] disk = new byte[0];
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RMUmountDisk(disk, disk.Length, returninfoptr, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        #endregion

        #region interface ILedCard

        /// <summary>
        /// 控制卡重启
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_LedCard_SystemReboot(int socket, int timeout_sec)
        {
            // Reboots the controller card through SystemRebootFunc. That function returns a byte,
            // unlike the bool-returning MonSystemRebootFunc used by YB_Monitor_SystemReboot.
            bool ret = false;
            try
            {
                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.SystemRebootFunc(returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 校正系统时间
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_LedCard_SystemClockCorrect(DateTime datetime, int socket, int timeout_sec)
        {
            bool ret = false;
            try
            {
                // Sets the controller clock from the DateTime's own fields without any time-zone
                // conversion, so its Kind has no effect on what is sent.
                YB_LedCard_SystemClockCorrect corecttime = new YB_LedCard_SystemClockCorrect();
                // Year fits UInt16. Month, day, hour, minute and second all fit a byte without
                // loss.
                corecttime.year = (UInt16)datetime.Year;
                corecttime.Month = (byte)datetime.Month;
                corecttime.Day = (byte)datetime.Day;
                corecttime.Hour = (byte)datetime.Hour;
                corecttime.Minute = (byte)datetime.Minute;
                corecttime.Second = (byte)datetime.Second;
                // DayOfWeek numbers Sunday as 0 through Saturday as 6, and that number is sent as
                // Week.
                corecttime.Week = (byte)(int)datetime.DayOfWeek;

                int correcttimesize = Marshal.SizeOf(corecttime);
                IntPtr correcttimeptr = Marshal.AllocHGlobal(correcttimesize);

                Marshal.StructureToPtr(corecttime, correcttimeptr, false);

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);


                // The clock structure is the first argument and the status block the second.
                byte b = YBLedShowCommApi.SystemClockCorrectFunc(correcttimeptr, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));
                YB_LedCard_SystemClockCorrect p_corecttime = (YB_LedCard_SystemClockCorrect)Marshal.PtrToStructure(correcttimeptr, typeof(YB_LedCard_SystemClockCorrect));

                Marshal.FreeHGlobal(correcttimeptr);
                Marshal.FreeHGlobal(returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 强制切换屏幕
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_LedCard_ForceSwitchScreen(int status, int socket, int timeout_sec)
        {
            // Forces the screen state. status is narrowed to a byte, so only 0..255 arrive
            // unchanged.
            bool ret = false;
            try
            {
                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.ForceSwitchScreenFunc((byte)status, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 调节屏幕亮度
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_LedCard_AdjustBrightness(int brightnessmode, byte[] lightval, int socket, int timeout_sec)
        {
            // Sets brightness from brightnessmode plus exactly 48 values taken from the start of
            // lightval, copied into the 48-byte halfhourvalue field.
            bool ret = false;
            try
            {

                YB_LedCard_AdjustBrightness adjustinfo = new YB_LedCard_AdjustBrightness();
                // srclightval holds the mode at index 0 and the 48 values at indexes 1 to 48.
                byte[] srclightval = new byte[49];
                srclightval[0] = (byte)brightnessmode;
                // lightval must have at least 48 entries. A shorter array throws
                // IndexOutOfRangeException, recorded as 0xfe, and entries beyond 48 are ignored. A
                // null lightval also throws.
                for (int i = 1; i < 49; i++)
                {
                    srclightval[i] = lightval[i-1];
                }

                adjustinfo.brightnessmode = srclightval[0];
                adjustinfo.halfhourvalue = new byte[48];


                // Copies 48 bytes, the array length of 49 minus the mode byte, starting at index
                // 1.
                Buffer.BlockCopy(srclightval, 1, adjustinfo.halfhourvalue, 0, srclightval.GetLength(0) - 1);


                int adjustinfosize = Marshal.SizeOf(adjustinfo);
                IntPtr adjustinfoptr = Marshal.AllocHGlobal(adjustinfosize);

                Marshal.StructureToPtr(adjustinfo, adjustinfoptr, false);

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.AdjustBrightnessFunc(adjustinfoptr, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));
               
                Marshal.FreeHGlobal(adjustinfoptr);
                Marshal.FreeHGlobal(returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }

            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 测试控制卡是否在线
        /// </summary>
        /// <param name="ledcard_info"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_LedCard_Ping(out YB_LedCard_PingInfo ledcard_info, int socket, int timeout_sec)
        {
            // Tests whether the controller answers and returns its YB_LedCard_PingInfo.
            // ledcard_info starts as an empty instance, so it is assigned on every path.
            bool ret = false;
            ledcard_info = new YB_LedCard_PingInfo();
            try
            {
                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                YB_LedCard_PingInfo sendinfo = new YB_LedCard_PingInfo();
                int sendinfosize = Marshal.SizeOf(sendinfo);
                IntPtr sendinfoptr = Marshal.AllocHGlobal(sendinfosize);

                Marshal.StructureToPtr(sendinfo, sendinfoptr, false);

                // Status block first, ping info buffer second.
                byte b = YBLedShowCommApi.PingFunc(returninfoptr, sendinfoptr, socket, timeout_sec);
                

                YB_LedCard_PingInfo getpingreturninfo = (YB_LedCard_PingInfo)Marshal.PtrToStructure(sendinfoptr, typeof(YB_LedCard_PingInfo));
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(sendinfoptr);
                Marshal.FreeHGlobal(returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                // As in the network search, r_status is not checked, so a reply with a nonzero
                // r_status but a zero r_error still counts as online.
                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
                // The ping info is handed out even when ret is false.
                ledcard_info = getpingreturninfo;
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 屏幕截屏
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_LedCard_ScreenCapture(string filename, int socket, int timeout_sec)
        {
            // Takes a screenshot saved under filename. The ASCII name is copied into the 128-byte
            // filename field and zero-padded.
            bool ret = false; ;
            try
            {
                byte[] filenameArray = System.Text.Encoding.ASCII.GetBytes(filename);
                YB_LedCard_ScreenCapture snapshot = new YB_LedCard_ScreenCapture();
                snapshot.filename = new Byte[128];
                // A name longer than 128 bytes makes BlockCopy throw, and the call fails with
                // 0xfe.
                System.Buffer.BlockCopy(filenameArray, 0, snapshot.filename, 0, filenameArray.GetLength(0));

                int snapshotsize = Marshal.SizeOf(snapshot);
                IntPtr snapshotptr = Marshal.AllocHGlobal(snapshotsize);

                Marshal.StructureToPtr(snapshot, snapshotptr, false);

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.ScreenCaptureFunc(snapshotptr, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(snapshotptr);
                Marshal.FreeHGlobal(returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }

            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 查询系统属性
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_LedCard_QueryProperty(string propertyname, int socket, int timeout_sec, out YB_LedCard_Property_Info propertyInfo)
        {
            // Reads one named system property. The name goes out in a zero-padded 64-byte array.
            // The reply comes back in a 128-byte array whose first byte is the property type and
            // whose remaining bytes are the value text.
            bool ret = false;
            propertyInfo = new YB_LedCard_Property_Info();
            try
            {
                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);
                byte[] propertynameArr = new byte[64];
                byte[] propertynameArrTemp = System.Text.Encoding.ASCII.GetBytes(propertyname);

                // A name over 64 ASCII bytes indexes past the array and throws, which is recorded
                // as 0xfe.
                for(int i=0;i<propertynameArrTemp.Length;i++)
                    propertynameArr[i] = propertynameArrTemp[i];


                // The native call receives this managed array for the reply; all 128 bytes are
                // parsed below.
                byte[] ret_propertyinfo = new byte[128];

                  byte b = YBLedShowCommApi.QueryPropertyFunc(propertynameArr, returninfoptr, ret_propertyinfo, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                // The value bytes are indexes 1 to 127, so the value text is at most 127
                // characters.
                int ret_propertyinfolen = ret_propertyinfo.Length - 1;
                byte[] ret_propertyinfoData = new byte[ret_propertyinfolen];
                for(int i =0;i<ret_propertyinfolen;i++)
                {
                    ret_propertyinfoData[i] =  ret_propertyinfo[i+1] ;
                }
                propertyInfo.propertyType =  ret_propertyinfo[0];

                string ret_propertyinfoTemp = System.Text.Encoding.ASCII.GetString(ret_propertyinfoData);
                // The value ends at the first zero byte after position 0. For example, reply bytes
                // 0x02, 'O', 'N', 0 give type 2 and value "ON".
                int nullindex = ret_propertyinfoTemp.IndexOf('\0');
                if (nullindex > 0)
                {
                    propertyInfo.propertyVal = ret_propertyinfoTemp.Substring(0, nullindex);
                }
                else
                {
                    propertyInfo.propertyVal = ret_propertyinfoTemp;
                }

                // propertyInfo is filled before the status checks, so it carries whatever the
                // buffer held even when this returns false.
                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 设置音量
        /// </summary>
        /// <param name="volume"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_LedCard_SetVolume(int volume, int socket, int timeout_sec)
        {
            // Sets the volume. The int is cast to byte, so 300 is sent as 44 and -1 as 255.
            bool ret = false;
            try
            {

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.SetVolumeFunc((byte)volume, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }


        /// <summary>
        /// 系统初始化
        /// </summary>
        /// <param name="storagemedia"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_LedCard_SystemIntialize(YB_LedCard_StorageMedia storagemedia, int socket, int timeout_sec)
        {
            // Initialises the system on a storage medium: Null maps to 0, SD to 1 and USB to 2.
            bool ret = false;
            try
            {
                // Any other YB_LedCard_StorageMedia value keeps this default of 0, the same as
                // Null.
                byte mediatype = 0;
                if( storagemedia == YB_LedCard_StorageMedia.Null)
                {
                    mediatype = 0;
                }
                else if( storagemedia == YB_LedCard_StorageMedia.SD )
                {
                    mediatype = 1;
                }
                else if (storagemedia == YB_LedCard_StorageMedia.USB)
                {
                    mediatype = 2;
                }

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.SystemInitializefunc(mediatype, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;

                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }


        /// <summary>
        /// 设置分辨率启动
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public ctl_ret YB_LedCard_SetBootPara(int screenw, int screenh, int resolutionw, int resolutionh, int socket, int timeout_sec)
        {
            // Sets the screen size and resolution used at boot and returns the raw status block;
            // the native byte is not examined and the error fields are not written.
            try
            {

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                // Each dimension is cast to a 16-bit signed short, so values above 32767 wrap
                // negative; 40000 becomes -25536.
                YBLedShowCommApi.SetBootParaFunc((short)screenw, (short)screenh, (short)resolutionw, (short)resolutionh, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);

                return p_netinfo;
            }
            catch (System.Exception ex)
            {
                ctl_ret ret = new ctl_ret();
                ret.r_status = 0x1;
                ret.r_error = 0xfe;
                return ret;
            }
        }

        /// <summary>
        /// 设置启动logo
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_LedCard_SetBootLogo(int enableflag, string logofile, int socket, int timeout_sec)
        {
            // Sets or clears the boot logo. enableflag is sent as a byte, and the logo file name
            // is packed by YB_Covert_To_DataPack, so a name of 128 or more bytes is sent as zeros.
            bool ret = false;
            try
            {
                int s_len = logofile.Length;
                byte[] SendData = YB_Covert_To_DataPack(logofile, s_len);



                ctl_ret returninfo = new ctl_ret();
                int size = Marshal.SizeOf(returninfo);
                IntPtr fwrite_returninfoptr = Marshal.AllocHGlobal(size);

                Marshal.StructureToPtr(returninfo, fwrite_returninfoptr, false);
                byte b = YBLedShowCommApi.SetBootLogoFunc((byte)enableflag, SendData, SendData.Length, fwrite_returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(fwrite_returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(fwrite_returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 查询时钟RTC
        /// </summary>
        public bool YB_LedCard_QueryCurrRtcTime(int socket, int timeout_sec)
        {
            // Queries the controller's RTC into a zeroed YB_LedCard_SystemClockCorrect block. The
            // boolean result is decided by YB_Get_Return alone.
            try
            {
                YB_LedCard_SystemClockCorrect info = new YB_LedCard_SystemClockCorrect();
                IntPtr infoptr = Marshal.AllocHGlobal(Marshal.SizeOf(info));
                Marshal.StructureToPtr(info, infoptr, false);
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.QueryCurrRtcTimeFunc(returninfoptr, infoptr, socket, timeout_sec);
                Marshal.FreeHGlobal(infoptr);
                // infoptr is released here; the status block is released inside YB_Get_Return.
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 查询屏体控制卡卡号
        /// </summary>
        public bool YB_LedCard_ReadControllerID(int socket, int timeout_sec)
        {
            // Status block first and a 128-byte reply buffer second; success follows the
            // YB_Get_Return rule, and exceptions go through YB_Set_Exception.
            try
            {
                IntPtr infoptr = Marshal.AllocHGlobal(128);
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.ReadControllerIDFunc(returninfoptr, infoptr, socket, timeout_sec);
                Marshal.FreeHGlobal(infoptr);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 查询控制器固件版权信息
        /// </summary>
        public bool YB_LedCard_ReadCopyrightInfo(int socket, int timeout_sec)
        {
            // Same shape as the controller id query, through ReadCopyrightInfoFunc.
            try
            {
                IntPtr infoptr = Marshal.AllocHGlobal(128);
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.ReadCopyrightInfoFunc(returninfoptr, infoptr, socket, timeout_sec);
                Marshal.FreeHGlobal(infoptr);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 查询控制器状态
        /// </summary>
        public bool YB_LedCard_QueryControllerStatus(int socket, int timeout_sec)
        {
            // Same shape again, through QueryControllerStatusFunc.
            try
            {
                IntPtr infoptr = Marshal.AllocHGlobal(128);
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.QueryControllerStatusFunc(returninfoptr, infoptr, socket, timeout_sec);
                Marshal.FreeHGlobal(infoptr);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 继电器控制
        /// </summary>
        public bool YB_LedCard_SetRelayStatus(int relaystatus, int socket, int timeout_sec)
        {
            // Sets the relay. relaystatus is narrowed to a byte, so 256 arrives as 0.
            try
            {
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.SetRelayStatusFunc((byte)relaystatus, returninfoptr, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 查询继电器状态
        /// </summary>
        public bool YB_LedCard_QueryRelayStatus(int socket, int timeout_sec)
        {
            try
            {
                byte relaystatus = 0;
                IntPtr returninfoptr = YB_New_Return_Ptr();
                // relaystatus is passed by reference to the native call; the boolean result
                // depends only on the status rule.
                byte b = YBLedShowCommApi.QueryRelayStatusFunc(returninfoptr, ref relaystatus, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        public bool YB_LedCard_RestoreFactorySettings(int socket, int timeout_sec)
        {
            try
            {
                // Restores factory settings, sending only the status block.
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.RestoreFactorySettingsFunc(returninfoptr, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 屏体锁定
        /// </summary>
        public bool YB_LedCard_LockScreen(int lockmode, int socket, int timeout_sec)
        {
            try
            {
                // Locks the screen. lockmode is narrowed to a byte before the call.
                IntPtr returninfoptr = YB_New_Return_Ptr();
                byte b = YBLedShowCommApi.LockScreenFunc((byte)lockmode, returninfoptr, socket, timeout_sec);
                return YB_Get_Return(b, returninfoptr);
            }
            catch (System.Exception ex)
            {
                return YB_Set_Exception(ex);
            }
        }

        /// <summary>
        /// 复位FPGA
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_FPGA_ResetFPGA(int socket, int timeout_sec)
        {
            // Resets the FPGA through ResetFPGAFunc, sending only the status block.
            bool ret = false;
            try
            {

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.ResetFPGAFunc(returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 更新同步扫描参数
        /// </summary>
        /// <param name="updatesync"></param>
        /// <param name="updatesyncflag"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_FPGA_UpdateSyncScanParas(int updatesync,int updatesyncflag, int socket, int timeout_sec)
        {
            // Updates the synchronous scan parameters: updatesync goes as a byte and
            // updatesyncflag as a UInt16, so 65536 arrives as 0.
            bool ret = false;
            try
            {

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.UpdateSyncScanParasFunc((byte)updatesync,(UInt16)updatesyncflag, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        
        /// <summary>
        /// Builds the hex string in reverse byte order by putting each byte, as two uppercase
        /// digits, in front of what came before: {0xCF, 0x00, 0xAE} gives "AE00CF". A null or empty
        /// array gives an empty string.
        /// </summary>
        public static string ToHexString(byte[] bytes) // 0xae00cf => "AE00CF"
        {
            string hexString = string.Empty;
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {

                    // Putting the new byte first is what reverses the order; appending it instead
                    // would give "CF00AE" for the same array.
                    hexString = bytes[i].ToString("X2") + hexString;
                }
            }
            return hexString;
        }
        /// <summary>
        /// Reads the FPGA version into QueryFPGAVersion and stores it as a hex string with the last
        /// byte first.
        /// </summary>
        public bool YB_App_QueryFPGAVer(out YB_LedCard_FPGA_Version ledcard_FPGA_Version ,int socket, int timeout_sec)
        {

            bool ret = false;
            ledcard_FPGA_Version = new YB_LedCard_FPGA_Version();
            try
            {
                QueryFPGAVersion info = new QueryFPGAVersion();
                int infosize = Marshal.SizeOf(info);
                IntPtr infoptr = Marshal.AllocHGlobal(infosize);

                Marshal.StructureToPtr(info, infoptr, false);

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.QueryFPGAVerFunc(returninfoptr, infoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));
                QueryFPGAVersion temp_p_fpgainfo = (QueryFPGAVersion)Marshal.PtrToStructure(infoptr, typeof(QueryFPGAVersion));

                // The version string is stored even when the status checks below make the method
                // return false.
                ledcard_FPGA_Version.FPGA_Version = ToHexString(temp_p_fpgainfo.FPGAVersion);

                Marshal.FreeHGlobal(infoptr);
                Marshal.FreeHGlobal(returninfoptr);

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        
        #endregion



        /// <summary>
        /// Sends the raw bytes s_data through to the FPGA and returns the status block. Reply bytes
        /// go to r_data, with r_len passed by reference. Being static, it reports failures only
        /// inside the returned block.
        /// </summary>
        public static ctl_ret YB_SendFPGAPassTroughFunc(byte[] s_data, int s_len, byte[] r_data, ref int r_len, int socket, Int32 timeout_sec)
        {
            try
            {
                ctl_ret ret = new ctl_ret();

                int size = Marshal.SizeOf(ret);
                IntPtr fwrite_returninfoptr = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(ret, fwrite_returninfoptr, false);

                YBLedShowCommApi.SendFPGAPassTroughFunc(s_data, s_len, fwrite_returninfoptr, r_data, ref r_len, socket, timeout_sec);
                ret = (ctl_ret)Marshal.PtrToStructure(fwrite_returninfoptr, typeof(ctl_ret));
                Marshal.FreeHGlobal(fwrite_returninfoptr);

                return ret;
            }
            catch (System.Exception ex)
            {
                ctl_ret ret = new ctl_ret();
                ret.r_status = 0x1;
                ret.r_error = 0xfe;
                return ret;
            }
        }


        /// <summary>
        /// Sets the communication wait timeout to waittimeout and passes def_waittimeout by
        /// reference to the native call. It returns the raw status block, with r_status 1 and
        /// r_error 0xfe for a managed exception.
        /// </summary>
        public static ctl_ret YB_SetCommWaitTimeOutFunc(UInt16 waittimeout, ref int def_waittimeout, int socket, Int32 timeout_sec)
        {
            try
            {
                ctl_ret ret = new ctl_ret();

                int size = Marshal.SizeOf(ret);
                IntPtr fwrite_returninfoptr = Marshal.AllocHGlobal(size);
                Marshal.StructureToPtr(ret, fwrite_returninfoptr, false);

                YBLedShowCommApi.SetCommWaitTimeOutFunc(waittimeout, fwrite_returninfoptr, ref def_waittimeout, socket, timeout_sec);
                ret = (ctl_ret)Marshal.PtrToStructure(fwrite_returninfoptr, typeof(ctl_ret));
                Marshal.FreeHGlobal(fwrite_returninfoptr);

                return ret;
            }
            catch (System.Exception ex)
            {
                ctl_ret ret = new ctl_ret();
                ret.r_status = 0x1;
                ret.r_error = 0xfe;
                return ret;
            }
        }


        #region interface ISchedual


        /// <summary>
        /// 设置启用调度计划
        /// </summary>
        /// <param name="EnableFlag"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_SchTask_EnableSchTaskFunc(int EnableFlag, int socket, int timeout_sec)
        {
            // Enables or disables the scheduled-task plan. EnableFlag is narrowed to a byte.
            bool ret = false;
            try
            {

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.EnableSchTaskFunc((byte)EnableFlag, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }
     
        /// <summary>
        ///清除所有调度计划
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_SchTask_ClearAllSchTaskFunc(int socket, int timeout_sec)
        {
            // Clears all scheduled tasks on the controller, sending only the status block.
            bool ret = false;
            try
            {
                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.ClearAllSchTaskFunc(returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;


        }

        #endregion

        #region interface ILog


        /// <summary>
        /// Decodes bytes as ASCII. Bytes above 0x7F become '?', and zero bytes stay in the string
        /// as '\0' characters.
        /// </summary>
        private string YB_ASCII_Convert_ByteArr_To_String(byte[] b)
        {
            string tempstr = "";
            tempstr = System.Text.Encoding.ASCII.GetString(b);
            return tempstr;
        }


        /// <summary>
        /// 设置日志等级
        /// </summary>
        /// <param name="logmode"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Log_SetLogLevel(SDCard_Log_Mode logmode, int socket, int timeout_sec)
        {
            // Sets the log level. The SDCard_Log_Mode value is converted with Convert.ToByte,
            // which throws for values outside 0..255, recorded as 0xfe.
            bool ret = false;
            try
            {
                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte sendlogmode = Convert.ToByte(logmode);

                byte b = YBLedShowCommApi.SetLogLevelFunc(sendlogmode, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));


                Marshal.FreeHGlobal(returninfoptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 擦除日志
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Log_ClearLogFile(int socket, int timeout_sec)
        {
            // Erases the log file through ClearLogFileFunc, sending only the status block.
            bool ret = false;
            try
            {
                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.ClearLogFileFunc( returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));


                Marshal.FreeHGlobal(returninfoptr);
               

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }


        #endregion

        #region interface Bulletin

        /// <summary>
        /// 发送通用字体信息
        /// </summary>
        /// <param name="bulletininfo"></param>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Bulletin_SendBulletin(YB_Bulletin_Info bulletininfo, int socket, int timeout_sec)
        {
            // Sends one bulletin: geometry, colours, flags, a date range with up to three on/off
            // time windows, font settings and the text. The name and the text are sent as UTF-16;
            // the dates, times and font name as ASCII.
            bool ret = false;
            try
            {


                // Encoding.Unicode is UTF-16 little-endian, so the name takes two bytes per
                // character.
                byte[] filenameArray = System.Text.Encoding.Unicode.GetBytes(bulletininfo.bulletinname);
          

                // Coordinates and size are narrowed to UInt16, so negative values wrap; -1 becomes
                // 65535.
                UInt16 x = (UInt16)bulletininfo.x;
                UInt16 y = (UInt16)bulletininfo.y;
                UInt16 w = (UInt16)bulletininfo.w;
                UInt16 h = (UInt16)bulletininfo.h;

                // ToArgb returns a signed int and the cast keeps its bits; -65536 becomes
                // 0xFFFF0000.
                UInt32 bgcolor = (UInt32)bulletininfo.bgcolor.ToArgb();
                byte coverFlag = 0;
                if(bulletininfo.coverflag)
                {
                    coverFlag = 1; 
                }
                else
                {
                    coverFlag = 0;
                }
                byte faultprotect = 0;
                if(bulletininfo.powerdownprotection)
                {
                    faultprotect = 1;
                }
                else
                {
                    faultprotect = 0;
                }

                // Bulletin_Send receives no length argument for these eight arrays, only the
                // arrays themselves.
                byte[] startdate = System.Text.Encoding.ASCII.GetBytes(bulletininfo.startdate);
                byte[] stopdate = System.Text.Encoding.ASCII.GetBytes(bulletininfo.stopdate);
                byte[] ontime1 = System.Text.Encoding.ASCII.GetBytes(bulletininfo.ontime1);
                byte[] offtime1 = System.Text.Encoding.ASCII.GetBytes(bulletininfo.offtime1);
                byte[] ontime2 = System.Text.Encoding.ASCII.GetBytes(bulletininfo.ontime2);
                byte[] offtime2 = System.Text.Encoding.ASCII.GetBytes(bulletininfo.offtime2);
                byte[] ontime3 = System.Text.Encoding.ASCII.GetBytes(bulletininfo.ontime3);
                byte[] offtime3 = System.Text.Encoding.ASCII.GetBytes(bulletininfo.offtime3);

                byte[] fontname = new byte[128];
                // fontname ends up as exactly the name's ASCII bytes, with no padding to 128.
                fontname = System.Text.Encoding.ASCII.GetBytes(bulletininfo.fontname);
                
                UInt16 fontsize = (UInt16)bulletininfo.fontsize;
                UInt32 fontcolor = (UInt32)bulletininfo.fontcolor.ToArgb();
                UInt16 playtime = (UInt16)bulletininfo.playtime;
                string context = bulletininfo.context;
                // contextlen counts characters, while contextarr holds two bytes per character:
                // "Hi" gives contextlen 2 and a 4-byte array.
                int contextlen = bulletininfo.context.Length;
                byte[] contextarr = System.Text.Encoding.Unicode.GetBytes(context);

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                // The argument order must match the native signature: name, x, y, w, h,
                // background, cover flag, power-down flag, the eight date and time arrays, font
                // name, size and colour, play time, text and its length, then the status block,
                // socket and timeout.
                byte b = YBLedShowCommApi.Bulletin_Send(filenameArray, x,y,w,h,bgcolor,coverFlag,faultprotect,
                                                        startdate, stopdate, ontime1, offtime1, ontime2, offtime2,ontime3,offtime3,
                                                        fontname, fontsize, fontcolor, playtime, contextarr, contextlen,
                                                        returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));

                Marshal.FreeHGlobal(returninfoptr);


                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }

                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }

            }
            catch (Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 删除通用字体信息
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Bulletin_DeleteAllBulletin(int socket, int timeout_sec)
        {
           // Deletes every bulletin through Bulletin_AllDelete, sending only the status block.
           bool ret = false;
           try
           {
               ctl_ret returninfo = new ctl_ret();
               int returninfosize = Marshal.SizeOf(returninfo);
               IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

               Marshal.StructureToPtr(returninfo, returninfoptr, false);

               byte b = YBLedShowCommApi.Bulletin_AllDelete( returninfoptr, socket, timeout_sec);
               ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));


               Marshal.FreeHGlobal(returninfoptr);
               

               if (b == 0)
               {
                   ret = false;
               }
               else
               {
                   ret = true;
               }


               if (p_netinfo.r_status != 0)
               {
                   ret = false;
               }

               if (p_netinfo.r_error != 0)
               {
                   ret = false;
                   string errmsg = Get_Error_Msg(p_netinfo.r_error);
                   _err_code = p_netinfo.r_error;
                   _err_msg = errmsg;
               }
           }
           catch (System.Exception ex)
           {
               _err_code = 0xfe;
               _err_msg = ex.Message;
               ret = false;
           }
           return ret;
        }

        /// <summary>
        /// 保存通用字体信息
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Bulletin_SaveAllBulletin(int socket, int timeout_sec)
        {
            // Saves all bulletins through Bulletin_AllSave, with the same three-part success rule.
            bool ret = false;
            try
            {
                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.Bulletin_AllSave( returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));


                Marshal.FreeHGlobal(returninfoptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 刷新通用字体信息
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Bulletin_EnableBulletin(int socket, int timeout_sec)
        {
           // Enables bulletin display through Bulletin_Enable.
           bool ret = false;
           try
           {
               ctl_ret returninfo = new ctl_ret();
               int returninfosize = Marshal.SizeOf(returninfo);
               IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

               Marshal.StructureToPtr(returninfo, returninfoptr, false);

               byte b = YBLedShowCommApi.Bulletin_Enable( returninfoptr, socket, timeout_sec);
               ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));


               Marshal.FreeHGlobal(returninfoptr);
               

               if (b == 0)
               {
                   ret = false;
               }
               else
               {
                   ret = true;
               }


               if (p_netinfo.r_status != 0)
               {
                   ret = false;
               }

               if (p_netinfo.r_error != 0)
               {
                   ret = false;
                   string errmsg = Get_Error_Msg(p_netinfo.r_error);
                   _err_code = p_netinfo.r_error;
                   _err_msg = errmsg;
               }
           }
           catch (System.Exception ex)
           {
               _err_code = 0xfe;
               _err_msg = ex.Message;
               ret = false;
           }
           return ret;
        }

        /// <summary>
        /// 停用通用字体信息
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Bulletin_DisableBulletin(int socket, int timeout_sec)
        {
            // Disables bulletin display through Bulletin_Disable.
            bool ret = false;
            try
            {
                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.Bulletin_Disable(returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));


                Marshal.FreeHGlobal(returninfoptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 设置通用字体移动是否有效
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_Bulletin_SetBulletinMove(bool movetag, int socket, int timeout_sec)
        {
            // Turns bulletin movement on or off; movetag is sent as 1 for true and 0 for false.
            bool ret = false;
            try
            {
                byte movetagflag = 0;
                if (movetag)
                {
                    movetagflag = 1;
                }
                else
                {
                    movetagflag = 0;
                }
                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.SetBulletinMove(movetagflag, returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));


                Marshal.FreeHGlobal(returninfoptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }
            }
            catch (System.Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }


        #endregion

        #region interface ISync


        /// <summary>
        /// 发送数据同步包
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout_sec"></param>
        /// <returns></returns>
        public bool YB_LedCard_SendDataSyncInfo(int socket, int timeout_sec)
        {
            // Sends a data synchronisation packet through SendDataSyncInfo. Like most commands, it
            // succeeds only with a nonzero native byte, r_status 0 and r_error 0.
            bool ret = false;
            try
            {

                ctl_ret returninfo = new ctl_ret();
                int returninfosize = Marshal.SizeOf(returninfo);
                IntPtr returninfoptr = Marshal.AllocHGlobal(returninfosize);

                Marshal.StructureToPtr(returninfo, returninfoptr, false);

                byte b = YBLedShowCommApi.SendDataSyncInfo(returninfoptr, socket, timeout_sec);
                ctl_ret p_netinfo = (ctl_ret)Marshal.PtrToStructure(returninfoptr, typeof(ctl_ret));


                Marshal.FreeHGlobal(returninfoptr);
                

                if (b == 0)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }


                if (p_netinfo.r_status != 0)
                {
                    ret = false;
                }

                if (p_netinfo.r_error != 0)
                {
                    ret = false;
                    string errmsg = Get_Error_Msg(p_netinfo.r_error);
                    _err_code = p_netinfo.r_error;
                    _err_msg = errmsg;
                }

            }
            catch (Exception ex)
            {
                _err_code = 0xfe;
                _err_msg = ex.Message;
                ret = false;
            }
            return ret;
        }


        #endregion



    }








    #endregion





}
