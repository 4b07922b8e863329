/*
 * Supplies the simplified-Chinese message catalog for the ValneFen namespace as a GNU.Gettext
 * resource set, mapping English message ids to Chinese display strings. ReadResources fills the
 * inherited Table once, holding a lock on the instance. It checks the TableInitialized flag both
 * before and after taking the lock, so concurrent first callers add the entries only once and
 * later callers skip the lock entirely. PluralForms declares a single plural form, and
 * GetMsgidPluralTable returns an empty table, so no entry here has plural variants. The catalog's
 * data is the long run of Add calls; the surrounding code only guards when and how often that run
 * executes.
 */
namespace ValneFen
{
	/// <summary>
	/// Derives from GNU.Gettext's GettextResourceSet. The only state it adds is the initialization
	/// flag. The message table itself is the inherited Table field, which ReadResources creates
	/// when it is null and then fills.
	/// </summary>
	public class ValneFen_zh_CHS : global::GNU.Gettext.GettextResourceSet
	{
		/// <summary>
		/// Starts false, the default for bool, and becomes true only after the final Add has
		/// succeeded. It therefore marks a complete table, never a partly filled one. Both checks
		/// in ReadResources read it, and only the locked section writes it.
		/// </summary>
		private bool TableInitialized;
		/// <summary>
		/// Does no work of its own. The table is not built here but only when ReadResources runs,
		/// so creating an instance allocates no entries.
		/// </summary>
		public ValneFen_zh_CHS ()
		{
			
		}
		
		/// <summary>
		/// The gettext plural-forms expression for this catalog. nplurals=1 declares exactly one
		/// form, and plural=0 picks index 0 for every count n. So n = 1 and n = 5 both select the
		/// same string. This agrees with GetMsgidPluralTable, which holds no plural entries.
		/// </summary>
		public override string PluralForms
		{
			get
			{
				return "nplurals=1; plural=0;";
			}
		}
		
		/// <summary>
		/// Fills Table with every msgid-to-translation pair, at most once per instance. The outer
		/// check lets a call after a completed fill return at once without touching the monitor.
		/// The inner check covers a thread that was blocked in Monitor.Enter while another thread
		/// finished the fill. Without that inner check, the blocked thread would run every Add
		/// again and throw on the very first key, which would already be present.
		/// </summary>
		protected override void ReadResources()
		{
			// Read without holding the lock, so only calls made before the fill completes pay for
			// Monitor.Enter.
			if (this.TableInitialized == false)
			{
				// Must start false. The Monitor.Enter overload with a ref flag sets it to true
				// only once the lock is actually held, and the finally block uses it to decide
				// whether there is anything to release.
				bool __gettext_lockTaken = false;
				try
				{
					// Locks on the instance itself, so any other code that locks the same object
					// is serialized with the table fill.
					global::System.Threading.Monitor.Enter(this, ref __gettext_lockTaken);
					// Re-checked under the lock. If another thread completed the fill while this
					// one waited, the flag is now true and nothing is added.
					if (this.TableInitialized == false)
					{
						// A table that already exists is kept and extended by the entries below
						// rather than replaced. Any key it already holds must therefore not
						// collide with one added here, or that Add throws.
						if (this.Table == null)
						{
							// Uses the default comparer, so keys match by exact, case-sensitive
							// string equality. "Turn On" and "turn on", or "Row Count" and "Row
							// count", are separate entries. Leading and trailing spaces, as in "
							// failed!", are part of a key.
							this.Table = new global::System.Collections.Hashtable();
						}
						global::System.Collections.Hashtable t;
						// A local alias for the same Hashtable object; entries added through t
						// land in this.Table.
						t = this.Table;
						
						// Each Add inserts a new key and throws ArgumentException if the key is
						// already present. If that happens partway, the finally block still
						// releases the lock and the flag stays false. The entries added before the
						// failing line stay in Table. A later call then re-enters the fill with a
						// non-null Table, and its first Add meets a key that is already present.
						t.Add("Shanghai Renrira Colors", "上海仰邦异步全彩");
						// Keys are the English message ids and values are the Chinese text. The
						// order of these calls does not affect lookups, because a Hashtable keeps
						// no order. Order only decides which line throws if a duplicate key is
						// ever introduced.
						t.Add("Login", "登录");
						t.Add("CheckCurrProgramInfo", "查询当前节目信息");
						t.Add("SetPlayList", "设置播放列表");
						t.Add("Connect", "连接");
						t.Add("IP Address", "IP地址");
						t.Add("Port", "端口");
						t.Add("DisConn", "未连接");
						// "UserName" here and "Username" further down differ only in case. Both
						// are stored, and both map to the same value, which is allowed because
						// only keys need to be unique.
						t.Add("UserName", "用户名");
						// The value contains two spaces between its two characters. It is stored
						// and returned exactly as written, spacing included.
						t.Add("Password", "密  码");
						t.Add("User Management", "用户管理");
						t.Add("User Login", "用户登录");
						t.Add("User Unregister", "用户注销");
						t.Add("RePassword", "重复密码");
						t.Add("User Delete", "用户删除");
						t.Add("User Register", "用户注册");
						t.Add("Register", "注册");
						t.Add("CheckRegistered", "查询注册信息");
						t.Add("Logout", "退出登录");
						t.Add("Program Management", "节目管理");
						t.Add("UnLock Program", "解锁节目");
						t.Add("Lock Program", "锁定节目");
						t.Add("UnInsertProgram", "不插入节目");
						t.Add("Insert Program", "插入节目");
						t.Add("Resume Program", "重启节目");
						t.Add("Stop Program", "停止节目");
						t.Add("Net Management", "网络管理");
						t.Add("Device Command", "设备命令");
						// Trailing dots are part of the key. "Please Wait" without them is a
						// different string and does not match this entry.
						t.Add("Please Wait......", "请等待......");
						t.Add("OK", "确定");
						t.Add("Cancel", "取消");
						t.Add("ReName", "重命名");
						t.Add("Select", "选择");
						t.Add("UpLoad", "上传");
						t.Add("UpLoad Progress", "上传进度");
						t.Add("All Progress", "总进度");
						t.Add("Log", "日志");
						t.Add("FTP Setup", "FTP设置");
						t.Add("Clear", "清空");
						t.Add("Select File", "选择文件");
						t.Add("Download", "下载");
						t.Add("FTP Client", "FTP客户端");
						t.Add("Delete", "删除");
						t.Add("Properties", "属性");
						t.Add("File", "文件");
						t.Add("New", "新建");
						t.Add("Open", "打开");
						t.Add("Quit", "退出");
						t.Add("Close", "关闭");
						t.Add("Address", "地址");
						t.Add("Name", "名称");
						t.Add("Size", "大小");
						t.Add("User", "用户");
						// Network configuration labels. Short keys such as "Gateway" and "Port"
						// match only as whole strings, never as parts of a longer id such as
						// "Server Port", which has its own entry.
						t.Add("Net Connect Mode", "网络连接模式");
						t.Add("Fixed IP mode", "固定IP模式");
						t.Add("Server mode", "服务器模式");
						t.Add("Screen IP Infos", "显示屏IP信息");
						t.Add("Direct Connect", "单机直连");
						t.Add("Gateway", "网关");
						t.Add("Subnet Mask", "子网掩码");
						t.Add("Server IP Information", "服务器IP信息");
						t.Add("Server Port", "服务器端口");
						t.Add("Screen Setup", "屏幕设置");
						t.Add("Network ID(12 bytes)", "网络ID编号(12位)");
						t.Add("Heartbeat interval", "心跳间隔");
						t.Add("Setup", "设置");
						t.Add("Get Local IP", "本地IP");
						t.Add("Start server", "启动服务器");
						t.Add("Stop server", "停止服务器");
						t.Add("Setup Server", "服务器设置");
						t.Add("Screen List", "屏幕列表");
						t.Add("Screen Parameters", "屏幕参数");
						t.Add("Net ID", "网络ID");
						t.Add("Device IP Setup", "屏幕IP设置");
						t.Add("Controller", "控制器");
						t.Add("Height", "高度");
						t.Add("Width", "宽度");
						t.Add("Screen Name", "屏幕名称");
						t.Add("Scan Configuration", "扫描配置");
						t.Add("Smart scan", "智能扫描配置");
						t.Add("Auto Detect", "自动检测");
						t.Add("Start", "开始");
						t.Add("Interval", "间隔");
						t.Add("Scan Mode", "扫描方式");
						t.Add("Other", "其他");
						t.Add("Static", "静态");
						// These scan-ratio entries map a key to an identical value. They still
						// must be present for a lookup of them to be answered from this table.
						t.Add("1/2", "1/2");
						t.Add("1/4", "1/4");
						t.Add("1/8", "1/8");
						t.Add("1/16", "1/16");
						t.Add("Connect Configuration", "连接配置");
						// "No." here and "NO." further down differ only in case. Both coexist as
						// distinct keys with different values.
						t.Add("No.", "第");
						t.Add("Auto List", "自动列表");
						t.Add("Col Count", "横向卡数");
						t.Add("Row Count", "纵向卡数");
						t.Add("Connect Style", "连接方式");
						t.Add("Complex", "复杂");
						t.Add("Standard", "标准");
						t.Add("Edit", "编辑");
						t.Add("Add", "添加");
						t.Add("Manual", "手动");
						t.Add("Property Area", "属性区");
						t.Add("Text", "文本");
						t.Add("Grid", "表格");
						t.Add("Up", "上移");
						t.Add("Down", "下移");
						t.Add("Program Area", "节目区");
						t.Add("Search", "搜索");
						t.Add("AutoFit", "适应");
						t.Add("Resource Area", "资源区");
						t.Add("Original", "原始");
						t.Add("Zoom", "放大");
						t.Add("Narrow", "缩小");
						t.Add("Lock", "锁定");
						t.Add("Unlock", "解锁");
						t.Add("Upper Layer", "上层");
						t.Add("Lower Layer", "下层");
						t.Add("Top Layer", "顶层");
						t.Add("Bottom Layer", "底层");
						t.Add("Preview", "预览");
						t.Add("Audio", "音频");
						t.Add("Audio Index", "音频索引");
						t.Add("Audio Name", "音频名称");
						t.Add("Volume Set", "音量设置");
						t.Add("Volume", "音量");
						t.Add("Volume Min", "音量最小值");
						t.Add("Volume Max", "音量最大值");
						t.Add("Play Mode", "播放模式");
						t.Add("Mode", "模式");
						t.Add("Length", "长度");
						t.Add("Color", "颜色");
						t.Add("Date Setup", "日期设置");
						t.Add("Time Setup", "时间设置");
						t.Add("Start Date", "开始日期");
						t.Add("End Date", "结束日期");
						t.Add("Start Time", "开始时间");
						t.Add("End Time", "结束时间");
						t.Add("Week Setup", "星期属性");
						// Each weekday key keeps its trailing period, so "Mon" without it would
						// not match. Every value is a full weekday name.
						t.Add("Mon.", "星期一");
						t.Add("Tues.", "星期二");
						t.Add("Wed.", "星期三");
						t.Add("Thur.", "星期四");
						t.Add("Fri.", "星期五");
						t.Add("Sat.", "星期六");
						t.Add("Sun.", "星期日");
						t.Add("Fixed-length", "定长");
						t.Add("Fixed-time", "定次");
						t.Add("Yes", "是");
						t.Add("No", "否");
						t.Add("Linear", "线形");
						t.Add("Round", "圆形");
						t.Add("Square", "方形");
						t.Add("Figure", "数字");
						t.Add("Roman", "罗马");
						t.Add("Normal", "正常");
						t.Add("Bold", "粗体");
						t.Add("Italic", "斜体");
						t.Add("Underline", "下划线");
						t.Add("Size Location", "大小位置");
						t.Add("Time +/-", "时差");
						t.Add("Hour", "小时");
						t.Add("Minute", "分钟");
						t.Add("Background Setup", "背景设置");
						t.Add("Background Color", "背景颜色");
						t.Add("Picture Path", "图片路径");
						t.Add("Font Properties", "字体属性");
						t.Add("Font Name", "字体");
						t.Add("Font Height", "字号");
						t.Add("3.6.9 Attributes", "3.6.9点属性");
						t.Add("Hour Point", "整点属性");
						t.Add("Minute Point", "分点属性");
						t.Add("Appearance", "形状");
						t.Add("Hour Hand", "时针");
						t.Add("Minute Hand", "分针");
						t.Add("Second Hand", "秒针");
						t.Add("Custom Text", "固定文字");
						t.Add("Enable", "是否可用");
						t.Add("Text Content", "文字内容");
						t.Add("Transitions", "转场特效");
						t.Add("Effects mode", "特效方式");
						t.Add("Running speed", "运行速度");
						t.Add("Residence time(s)", "停留时间(秒)");
						t.Add("Repetitions", "重复次数");
						t.Add("Visible", "可见");
						t.Add("Show Style", "显示方式");
						t.Add("Aligment", "对齐");
						t.Add("Show", "显示");
						// The keys end in the ASCII '!' while the values end in the full-width
						// '！'. These are different characters, so a translated string never
						// matches its own English key.
						t.Add("You can not delete the default retention screen!", "不能删除默认保留屏幕！");
						t.Add("Please select the node to be removed!", "请选择要删除的节点！");
						t.Add("You can not delete the last screen in the default retention group!", "不能删除默认保留分组中的最后一个屏幕！");
						t.Add("Group", "分组");
						t.Add("Screen", "屏幕");
						t.Add("Save", "保存");
						t.Add("Save as", "另存为");
						t.Add("Import", "导入");
						t.Add("Export", "导出");
						t.Add("Create...", "生成...");
						t.Add("Undo", "撤销");
						t.Add("Redo", "重做");
						t.Add("Copy", "复制");
						t.Add("Paste", "粘贴");
						t.Add("Cut", "剪切");
						t.Add("Select All", "全选");
						t.Add("Unselect All", "取消全选");
						t.Add("Picture Area", "图片区");
						t.Add("Text Area", "文本区");
						t.Add("Video Area", "视频区");
						t.Add("Marquee Area", "字幕区");
						t.Add("Time Area", "时间区");
						t.Add("Dynamic Area", "动态区");
						t.Add("Gradation", "层次");
						t.Add("Full Screen", "全屏");
						t.Add("Options", "选项");
						t.Add("Device", "终端");
						t.Add("Send", "发送");
						t.Add("Command", "命令");
						t.Add("English", "英语");
						t.Add("Simplified Chinese", "简体中文");
						t.Add("Traditional Chinese", "繁体中文");
						t.Add("Korean", "朝鲜语");
						t.Add("Japanese", "日语");
						t.Add("French", "法语");
						t.Add("Russian", "俄语");
						t.Add("Thai", "泰语");
						t.Add("Arabic", "阿拉伯语");
						t.Add("German", "德语");
						t.Add("Spanish", "西班牙语");
						t.Add("Portuguese", "葡萄牙语");
						t.Add("Vietnamese", "越南语");
						t.Add("Turkish", "土耳其语");
						t.Add("Croatian", "克罗地亚语");
						t.Add("Kazakh", "哈萨克语");
						t.Add("User Manual", "使用说明");
						t.Add("About", "关于");
						t.Add("Update", "更新");
						t.Add("Program", "节目");
						t.Add("Subtitle", "字幕");
						t.Add("Picture", "图文");
						t.Add("Timer", "计时");
						t.Add("Lunar", "农历");
						t.Add("Video", "视频");
						t.Add("Time", "时间");
						t.Add("Dial", "表盘");
						t.Add("Brightness", "调亮");
						t.Add("Timing", "校时");
						// The startup progress keys are full sentences, including the comma with
						// no space after it and the trailing " ...". A key that differs from the
						// looked-up text by a single character does not match.
						t.Add("Please Wait,Now Connecting Data ...", "请稍等，开始启动程序...");
						t.Add("Please wait,Initialize the log information ...", "请稍等，正常初始化日志信息...");
						t.Add("Please wait,Initialize directory information ...", "请稍等，正常初始化目录信息...");
						t.Add("Please wait,Initialization Interface Information ...", "请稍等，正常初始化界面信息...");
						t.Add("Please wait,Initialization Design Form parameter information ...", "请稍等，正常初始化设计窗体参数信息...");
						t.Add("Please wait,Initialization Pictures Default Information ...", "请稍等，正常初始化图片区默认值信息...");
						t.Add("Please wait,Initialization Video Default Information ...", "请稍等，正常初始化视频区默认值信息...");
						t.Add("Please wait,Initialization Dial Default Information ...", "请稍等，正常初始化表盘区默认值信息...");
						t.Add("Please wait,Initialization Time Default Information ...", "请稍等，正常初始化时间区默认值信息...");
						t.Add("Please wait,Initialization Timer Default Information ...", "请稍等，正常初始化计时区默认值信息...");
						t.Add("Please wait,Initialization System Configuration Information ...", "请稍等，正常初始化系统配置信息...");
						t.Add("Welcome to use this system ...", "欢迎使用本系统...");
						t.Add("Welcome Window", "欢迎窗口");
						t.Add("Scenes", "片段");
						t.Add("Delete Scenes", "删除片段");
						t.Add("Add Picture Zone", "添加图文区");
						t.Add("Add Video Zone", "添加视频区");
						t.Add("Add Audio Zone", "添加音频区");
						t.Add("Add Dial Zone", "添加表盘区");
						t.Add("Add Datetime Zone", "添加时间区");
						t.Add("Add Timer Zone", "添加计时区");
						t.Add("Add Text Zone", "添加字库区");
						t.Add("Add Marquee Zone", "添加字幕区");
						t.Add("Add Program", "添加节目");
						t.Add("Delete Program", "删除节目");
						t.Add("Add Scenes", "添加片段");
						t.Add("Play Aging", "播放时效");
						t.Add("Play Period", "播放时段");
						t.Add("Align Top", "顶端对齐");
						t.Add("Align Middle", "中间对齐");
						t.Add("Align Bottom", "底端对齐");
						t.Add("Align Left", "左对齐");
						t.Add("Align Center", "居中对齐");
						t.Add("Align Right", "右对齐");
						// Each menu key carries an ampersand marker and a letter, as in (&F). Its
						// value keeps the same marker and letter after the Chinese word, so key
						// and translation share one access letter.
						t.Add("File(&F)", "文件(&F)");
						t.Add("Edit(&E)", "编辑(&E)");
						t.Add("Design(&D)", "设计(&D)");
						t.Add("View(&V)", "视图(&V)");
						t.Add("Setup(&S)", "设置(&S)");
						t.Add("Language(&L)", "语言(&L)");
						t.Add("Help(&H)", "帮助(&H)");
						t.Add("Progress", "进度");
						// A one-character key, matched only by exactly the string "s". Its value
						// is the same as the one for "Second" and "second" below.
						t.Add("s", "秒");
						t.Add("Ftp DownLoad", "Ftp下载");
						t.Add("Screen Address", "安装地址");
						t.Add("Device IP Address", "控制器IP地址");
						t.Add("Timer Area", "计时区");
						t.Add("Dial Area", "表盘区");
						t.Add("Audio Area", "音频区");
						t.Add("Screen heartbeat information", "显示屏心跳信息");
						t.Add("Server IP Address", "服务器IP地址");
						t.Add("Play List", "播放列表");
						t.Add("Power down save", "掉电保存");
						t.Add("Name can not be empty!", "名称不能为空！");
						t.Add("Prompt", "提示");
						t.Add("Are you sure you exit the program!", "是否确定退出程序！");
						t.Add("Save the program before exist!", "保存节目后退出程序！");
						t.Add("Notice", "注意");
						t.Add("Error", "错误");
						t.Add("Alarm", "警告");
						t.Add("Single", "单行显示");
						t.Add("Multi-line", "多行显示");
						t.Add("No Effects", "无特效");
						t.Add("Random Display", "随机显示");
						t.Add("Specific Effects", "指定特效");
						t.Add("Original Ratio", "原始比例");
						t.Add("Window Ratio", "窗口比例");
						t.Add("Show Mode", "显示模式");
						t.Add("Scale Mode", "缩放模式");
						t.Add("Video Params", "视频参数");
						t.Add("Simsum", "宋体");
						t.Add("Unicode", "Unicode编码");
						t.Add("Please wait,Initialization Program Default Information ...", "请稍等，正常初始化节目默认信息...");
						t.Add("Please wait,Initialization Scene Default Information ...", "请稍等，正常初始化片段默认信息...");
						t.Add("Please wait,Initialization Picture Unit Default Information ...", "请稍等，正常初始化图元默认信息...");
						t.Add("Please wait,Initialization Video Unit Default Information ...", "请稍等，正常初始化视频元默认信息...");
						t.Add("Please wait,Initialization FontTable Information ...", "请稍等，正常初始化字库信息...");
						t.Add("Please wait,Initialization FTP Server Information ...", "请稍等，正常初始化FTP服务器信息...");
						// Failure messages for export and upload. The values use full-width
						// punctuation like the other messages, and nothing here depends on the two
						// strings having equal length.
						t.Add("Export SDCard Pack Failed!", "导出控制器使用的播放文件包失败！");
						t.Add("Upload Pack To SDCard FTP Failed!", "上传播放文件包到FTP服务器失败！");
						t.Add("No Sequence", "无序");
						t.Add("Sequence", "顺序");
						t.Add("Scene Preview", "片段预览");
						t.Add("Resource Manage", "资源管理");
						t.Add("Transparency", "透明度");
						t.Add("display effects", "显示特效");
						t.Add("clear effects", "清场特效");
						t.Add("display speed", "运行速度");
						t.Add("Quick Type", "快速打出");
						t.Add("Random", "随机");
						t.Add("Static Display", "静止显示");
						t.Add("Push Up", "向上移动");
						t.Add("Push Down", "向下移动");
						t.Add("Push Left", "向左移动");
						t.Add("Push Right", "向右移动");
						t.Add("Slide In From Top", "从上移入");
						t.Add("Slide In From Bottom", "从下移入");
						t.Add("Slide In From Left", "从左移入");
						t.Add("Slide In From Right", "从右移入");
						t.Add("Build Up From Down", "向下镭射");
						t.Add("Build Up From Up", "向上镭射");
						t.Add("Build Up From Right", "向右镭射");
						t.Add("Build Up From Left", "向左镭射");
						t.Add("Reveal From Bottom", "向上拉幕");
						t.Add("Reveal From Up", "向下拉幕");
						t.Add("Reveal From Right", "向左拉幕");
						t.Add("Reveal From Left", "向右拉幕");
						t.Add("Reveal From Top Left", "左上角覆盖(直)");
						t.Add("Reveal From Top Right", "右上角覆盖(直)");
						t.Add("Reveal From Bottom Left", "左下角覆盖(直)");
						t.Add("Reveal From Bottom Right", "右下角覆盖(直)");
						t.Add("Reveal In To Center", "四周向中间(矩形)");
						t.Add("Four Corner In", "四周向中间(十字)");
						t.Add("Four Corner Out", "中间向四周(十字)");
						t.Add("Bars From Both Sides", "左右交叉拉幕");
						t.Add("Bars From Top And Bottom", "上下交叉拉幕");
						t.Add("Blind Vertically", "垂直百叶");
						t.Add("Blind Horizontally", "水平百叶");
						t.Add("Slind In From Top And Bottom", "上下闭合");
						t.Add("Reveal From Middle", "上下对开");
						t.Add("Reveal Out From Middle", "左右对开");
						t.Add("Reveal In From Sides", "左右闭合");
						t.Add("Expand Out From Center", "中心放大");
						t.Add("Random Squares Appear", "马赛克");
						t.Add("Fade", "渐变");
						t.Add("Expand From Left", "向左拉伸");
						t.Add("Box Line Wipe", "箱盒擦除");
						t.Add("Please Select a Screen Node!", "请选择屏幕节点！");
						t.Add("Please Select a Program Node!", "请选择节目节点！");
						t.Add("Please Select a Scene Node!", "请选择片段节点！");
						t.Add("You can not delete group node!", "不能删除分组节点！");
						t.Add("You can not delete screen node!", "不能删除屏幕节点！");
						t.Add("Please select a node!", "请选择节点！");
						t.Add("FileName", "文件名称");
						t.Add("Update Date", "修改日期");
						t.Add("Type", "类型");
						t.Add("Display", "显示");
						t.Add("Unit Name", "单位名称");
						t.Add("CountDown Setup", "计时设置");
						t.Add("CountDown Accumunating", "计时累加");
						t.Add("Display Unit", "显示单位");
						t.Add("Sigle-Multi Line", "单多行显示");
						t.Add("CountDown Target", "倒计时目标");
						t.Add("Date", "日期");
						t.Add("Day Setup", "天设置");
						t.Add("Hour Setup", "时设置");
						t.Add("Minute Setup", "分设置");
						t.Add("Second Setup", "秒设置");
						t.Add("Backup", "副本");
						t.Add("Display Screen", "显示屏");
						t.Add("Bulletin", "公告");
						t.Add("Bulletin Manage", "公告管理");
						t.Add("User Manage", "用户管理");
						t.Add("Group Manage", "群组管理");
						t.Add("Stretch", "拉伸");
						t.Add("Ratio", "原比例");
						t.Add("Screen effect", "显示效果");
						t.Add("Firmware Maintenance", "控制器程序维护");
						t.Add("Firmware Update", "升级控制器程序");
						t.Add("Firmware Name", "控制器程序名称");
						t.Add("Controller Type", "控制器类型");
						t.Add("Version", "版本号");
						t.Add("Modified Time", "修改时间");
						t.Add("Check", "查询");
						t.Add("Restore factory settings", "恢复出厂程序");
						t.Add("Check the Firmware", "查询控制器程序");
						t.Add("Display parameter", "显示参数配置");
						t.Add("Unable to open an invalid file, please try again!", "无法打开无效文件，请重试！");
						t.Add("Generat batch file", "生成批处理文件");
						// Both keys begin with a space, and their values drop it. A translated
						// suffix joined onto another string therefore adds no gap before the
						// Chinese text.
						t.Add(" failed!", "失败！");
						t.Add(" successed!", "成功！");
						t.Add("Establish communication with the controller", "与控制器建立通讯");
						t.Add("Login controller", "登录控制器");
						t.Add("Detect the compatibility of firmware version", "检测控制器程序版本兼容性");
						t.Add("Upload firmware to the controller by FTP", "通过FTP上传控制器程序到控制器");
						t.Add("Controller process update", "控制器程序升级");
						t.Add("Set screen parameters", "设置屏参");
						t.Add("Stop scheduled tasks", "停止计划任务");
						t.Add("Resume scheduled tasks", "恢复计划任务");
						t.Add("Stop bulletin infos", "停止公告信息");
						t.Add("Resume bulletin infos", "恢复公告信息");
						t.Add("Stop playing program infos", "停止播放文件信息");
						t.Add("Resume playing program infos", "恢复播放文件信息");
						t.Add("Update the FPGA parameters infos", "更新FPGA参数信息");
						t.Add("FPGA reset", "FPGA复位");
						t.Add("Did not find the specified scan file!", "没找到指定的扫描配置文件！");
						t.Add("FTP upload scan file to the controller", "通过FTP上传扫描参数文件到控制器");
						t.Add("Set the screen scan parameters", "设置显示屏扫描参数");
						t.Add("Set the screen parameters", "设置显示屏参数");
						t.Add("Ping controller", "Ping连接控制器");
						t.Add("Generate the target firmware file", "生成目标控制器程序");
						// The {0} placeholder appears inside the angle-bracketed pattern in both
						// key and value. Whatever argument is formatted into the English text
						// lands at the matching spot in the Chinese one.
						t.Add("Detection system connected to the controller and the pre-upgrade controller program sub version is inconsistent, reload the controller program version type <V******{0}>!", "检测到系统连接的控制器与预升级控制器程序子版本不一致，请重新载入版本类型为<V******{0}>的控制器程序！");
						t.Add("Screen_Switch", "屏显定时");
						t.Add("Font_Install", "字库安装");
						t.Add("Video Convert", "视频转码");
						t.Add("Open Video", "打开视频");
						t.Add("Settings", "设置");
						t.Add("SizeList", "尺寸列表");
						t.Add("ZoomMode", "缩放方式");
						t.Add("VideoEncode", "视频编码");
						t.Add("VideoBit", "视频码率");
						t.Add("VideoFrame", "视频帧率");
						t.Add("DisplayRatio", "显示比率");
						t.Add("VideoFormat", "视频格式");
						t.Add("AudioEncode", "音频编码");
						t.Add("AudioBit", "音频码率");
						t.Add("SoundChannel", "声道");
						t.Add("SampleRate", "音频采样");
						t.Add("StartConvert", "开始转换");
						t.Add("expand", "扩展");
						t.Add("Please select a video file!", "请选择视频转换文件！");
						t.Add("Screen--Brightness", "屏幕--亮度调整");
						t.Add("manual brightness", "手动调亮");
						t.Add("timing brightness", "分时调亮");
						t.Add("automatic brightness(external sensor needed)", "自动调亮（须外接传感器）");
						t.Add("message board", "消息提示栏");
						t.Add("fonts information list", "字库信息列表");
						t.Add("option", "选择项");
						t.Add("fonts name", "字库名称");
						t.Add("fonts directory", "字库路径");
						t.Add("fonts capacity", "字库大小");
						t.Add("add fonts file", "添加字库文件");
						t.Add("install the selected fonts", "安装所选字库");
						t.Add("delete the selected fonts", "删除所选字库");
						t.Add("Screen Display Setup", "定时屏显设置");
						t.Add("setup", "设定");
						// Only the key has to match exactly. The value may use a different
						// sentence end; here it ends in a full-width full stop instead of '!'.
						t.Add("Notice!The period of ON/OFF in each group can not be nested,cross day setting only support one group!", "注意！每组开关屏幕时间之间不得互相嵌套，跨天（过零点）设置的情况只支持一组设置。");
						t.Add("Timing Setup", "定时设置");
						t.Add("turn on", "软件开机");
						t.Add("turn off", "软件关机");
						t.Add("Screen Information List", "显示屏信息列表");
						t.Add("screen name", "显示屏名称");
						t.Add("controller type", "控制器型号");
						t.Add("screen size", "屏幕尺寸");
						t.Add("screen ip address", "屏幕IP地址");
						t.Add("Controller Info", "控制器信息");
						t.Add("TCP Port", "TCP端口号");
						t.Add("UDP Port", "UDP端口号");
						t.Add("FTP Port", "FTP端口号");
						t.Add("Logo Settings", "Logo设置");
						t.Add("Logo Size", "Logo大小");
						t.Add("Set Logo Location", "设置Logo坐标");
						t.Add("Logo Location", "Logo坐标");
						t.Add("Logo File", "Logo文件");
						t.Add("Please wait,Initialization VideoConvert Default Information ...", "请稍等，正常初始化视频转码默认参数信息...");
						t.Add("Please wait,Initialization VideoSize Default Information ...", "请稍等，正常初始化视频大小默认参数信息...");
						// "Username", "UserName" and "user name" variants, and "Enter" next to
						// "OK", all map to the same values. Many-to-one mapping is fine as long as
						// no key is repeated exactly.
						t.Add("Username", "用户名");
						t.Add("Enter", "确定");
						t.Add("UserManger", "用户管理");
						t.Add("Add User", "添加用户");
						t.Add("Alert Pwd", "修改密码");
						t.Add("Delete User", "删除用户");
						t.Add("Certification user", "认证用户");
						t.Add("Screens", "屏幕");
						t.Add("SuperUser", "管理员");
						t.Add("Repassword", "确认密码");
						t.Add("Stop", "停止");
						t.Add("Log Info", "日志信息");
						// {0} is placed immediately before % in both entries. Formatting 42 into
						// the first value gives 总进度[42%], so the number stays inside the brackets
						// as in the key.
						t.Add("Total Progress [{0}%]", "总进度[{0}%]");
						t.Add("Current Progress [{0}%]", "当前进度[{0}%]");
						t.Add("VideoList", "视频列表");
						t.Add("Video source pixel is too high, please add after transcoding; If you insist on adding, there will be a long time to send programs, please confirm whether addor not?", "视频源象素过高,请转码后再添加；若要继续添加，视频转码会导致发送节目时等待时间过长，请确认是否添加？");
						t.Add("Remark", "备注");
						t.Add("Tools(&T)", "工具(&T)");
						t.Add("Location", "坐标");
						t.Add("Send again", "失败重发");
						t.Add("ScreenName", "屏幕名称");
						t.Add("IP", "IP");
						t.Add("Status", "状态");
						t.Add("Result", "结果");
						t.Add("Waiting for sending ...", "等待发送...");
						t.Add("sending ...", "正在发送...");
						t.Add("finished", "完成");
						t.Add("Creating program package......", "正在生成异步全彩控件卡可用的播放文件数据包......");
						t.Add("Creating program package success!", "生成异步全彩控件卡可用的节目数据包已成功！");
						t.Add("Creating program package failed!", "生成异步全彩控件卡可用的节目数据包失败！");
						t.Add("Time corrected Successed!", "校正时间成功！");
						t.Add("Time corrected failed!", "校正时间失败！");
						t.Add("Set Volume Successed!", "调节音量成功！");
						t.Add("Set Volume failed!", "调节音量失败！");
						t.Add("Set Logo Successed!", "设置Logo成功！");
						t.Add("Set Logo failed!", "设置Logo失败！");
						t.Add("Program No Panel Data!", "节目没有区域！");
						t.Add("Please select the sending Program!", "请勾选发送节目！");
						t.Add("You can't copy group node!", "禁止复制分组节点！");
						t.Add("You can't copy screen node!", "禁止复制屏幕节点！");
						t.Add("Please copy a program node!", "请复制节目节点！");
						t.Add("Please copy a program node or a scene node!", "请复制节目节点或片段节点！");
						t.Add("Please copy a scene node or a panel node!", "请复制片段节点或区域节点！");
						t.Add("Please copy a panel node!", "请复制区域节点！");
						t.Add("You can't delete group node!", "禁止删除分组节点！");
						t.Add("You can't delete screen node!", "禁止删除屏幕节点！");
						// Bulletin parameter ids such as "StartDate" and "EndDate" are separate
						// keys from "Start Date" and "End Date" earlier. They differ only by a
						// space, which string equality does not ignore, and they map to the same
						// values.
						t.Add("Week", "星期");
						t.Add("Bulletin Params", "公告参数");
						t.Add("PlayTime", "播放时长");
						t.Add("Second", "秒");
						t.Add("FontName", "字体名称");
						t.Add("FontSize", "字体大小");
						t.Add("FontColor", "字体颜色");
						t.Add("bgColor", "背景颜色");
						t.Add("Cover", "覆盖");
						t.Add("PowerDownProtection", "掉电保护");
						t.Add("StartDate", "开始日期");
						t.Add("EndDate", "结束日期");
						// Three numbered on/off pairs. The digit is part of each key, so "OnTime1"
						// and "OnTime2" are distinct entries with distinct values.
						t.Add("OnTime1", "开始时段1");
						t.Add("OffTime1", "结束时段1");
						t.Add("OnTime2", "开始时段2");
						t.Add("OffTime2", "结束时段2");
						t.Add("OnTime3", "开始时段3");
						t.Add("OffTime3", "结束时段3");
						t.Add("Bulletin Context", "公告内容");
						t.Add("Bulletin name is NULL!", "公告名称为空！");
						t.Add("Bulletin content is NULL!", "公告内容为空！");
						t.Add("Bulletin context max length is 255!", "公告内容最大长度为255个字符！");
						t.Add("Pre Step", "上一步");
						t.Add("Next Step", "下一步");
						t.Add("LedshowYQ 2014 ASYNC Media Editor", "LedshowYQ 2014多媒体编辑软件");
						t.Add("Common Command(&C)", "常用命令(&C)");
						t.Add("Advanced Configuration(&A)", "高级配置(&A)");
						t.Add("Group Communication(&G)", "群组发送(&G)");
						t.Add("Correction time", "校时");
						// "Turn On" and "Turn Off" repeat "turn on" and "turn off" from earlier
						// with different case. Because keys compare case-sensitively, both pairs
						// are stored and map to identical values.
						t.Add("Turn On", "软件开机");
						t.Add("Turn Off", "软件关机");
						t.Add("Time for switch", "定时开关");
						t.Add("Start logo configuration", "启动Logo配置");
						t.Add("Sensors configuration", "传感器配置");
						t.Add("Font Library", "字库安装");
						t.Add("Group send program", "群组发送节目");
						t.Add("Group adjust brightness", "群组亮度调整");
						t.Add("Group volume", "群组音量调节");
						t.Add("Group correction time", "群组校时");
						t.Add("Group turn on", "群组开机");
						t.Add("Group turn off", "群组关机");
						t.Add("Group time for switch", "群组定时开关");
						t.Add("Set Screen Parameters", "设置屏参");
						t.Add("Reset Screen Parameters", "重置屏参");
						t.Add("Display parameter configuration", "显示参数配置");
						t.Add("IP configuration", "控制器IP配置");
						t.Add("MAC Address Maintenance", "MAC地址维护");
						t.Add("Check the screen state", "查询显示屏状态");
						t.Add("Import project file", "导入播放文件");
						t.Add("Export project file", "导出播放文件");
						t.Add("Open project file", "打开播放文件");
						t.Add("Save project file", "保存播放文件");
						t.Add("Add Subtitle", "添加字幕");
						t.Add("Add Picture", "添加图文");
						t.Add("Add Timer", "添加计时");
						t.Add("Add Lunar", "添加农历");
						t.Add("Add Video", "添加视频");
						t.Add("Add Time", "添加时间");
						t.Add("Add Dial", "添加表盘");
						t.Add("Delete Area", "删除区域");
						t.Add("Adjust Volume", "音量调节");
						t.Add("Adjust Brightness", "亮度调整");
						t.Add("Playing program success!", "播放文件成功！");
						t.Add("Playing program failed!", "播放文件失败！");
						t.Add("Playing bulletin success!", "播放公告成功！");
						t.Add("Playing bulletin failed!", "播放公告失败！");
						t.Add("Adjust brightness success!", "调整亮度成功！");
						t.Add("Adjust brightness failed!", "调整亮度失败！");
						t.Add("Screen switch success!", "显示屏定时开关成功！");
						t.Add("Screen switch failed!", "显示屏定时开关失败！");
						t.Add("Export Project Success!", "导出播放文件成功！");
						t.Add("Export Project failed!", "导出播放文件失败！");
						t.Add("Stop send program failed!", "停止发播放文件失败！");
						t.Add("Turn On the screen success!", "屏幕开启成功！");
						t.Add("Turn On the screen failed!", "屏幕开启失败！");
						t.Add("Turn Off the screen success!", "屏幕关闭成功！");
						t.Add("Turn Off the screen failed!", "屏幕关闭失败！");
						t.Add("GroupName", "分组名");
						t.Add("Scwitch Screen failed!", "屏幕开关机失败！");
						t.Add("Sending program package.....", "正在发送节目......");
						t.Add("Are rendering video ......", "正在渲染视频......");
						t.Add("Sending bulletin .....", "正在发送公告......");
						t.Add("Adjusting system time .....", "正在校时......");
						t.Add("Adjusting brightness .....", "正在调整亮度......");
						t.Add("Setting time for switch .....", "正在设置定时开关......");
						t.Add("Setting volume .....", "正在调节音量......");
						t.Add("Setting logo .....", "正在设置Logo......");
						t.Add("Exporting project .....", "正在导出播放文件......");
						t.Add("Turning on the screen.....", "正在开机......");
						t.Add("Turning off the screen.....", "正在关机......");
						// Version labels keyed by short English ids. Each value keeps the Latin
						// prefix from its key.
						t.Add("App version", "主程序版本号");
						t.Add("FPGA version", "FPGA版本号");
						t.Add("XSer version", "XSer版本号");
						t.Add("Load controller on-screen reference information will be deleted all programs, clear timer switches to restore the maximum brightness, continue?", "加载屏参控制器上的所有节目信息将被删除、清除定时开关、恢复最大亮度，继续吗？");
						t.Add("Set parameters", "设置屏参");
						t.Add("Continue to delete the screen?", "确定要删除该显示屏吗？");
						t.Add("Continue to delete the group and all the screens in this group?", "确定要删除该分组以及该分组下的所有分支和显示屏吗？");
						t.Add("This group contains the last display screen, you can not delete the group!", "该组包含系统的最后一组显示屏，不能删除该组！");
						t.Add("Install Address", "安装地址");
						t.Add("Server configuration", "服务器配置");
						t.Add("Quickly scan configuration", "快捷扫描配置");
						t.Add("Main Performance", "主要性能参数");
						t.Add("Set Scan", "加载扫描配置");
						t.Add("Smart scan configuration", "智能扫描配置");
						t.Add("Scanning Mode", "扫描方式");
						t.Add("Parameters Setting", "屏参设置");
						t.Add("Controller IP configuration", "控制器IP配置");
						t.Add("Simple Video Convert", "快捷视频转码");
						t.Add("Professional Video Convert", "专业视频转码");
						t.Add("Common Quality", "普通品质");
						t.Add("Middle Quality", "中等品质");
						t.Add("High Quality", "高品质");
						t.Add("Video Addr", "视频源地址");
						t.Add("Save Addr", "保存地址");
						t.Add("All keep the same settings", "保持所有设置一致");
						t.Add("Importing project .....", "正在导入播放文件......");
						t.Add("Import Project Success!", "导入播放文件成功！");
						t.Add("Import Project failed!", "导入播放文件失败！");
						t.Add("Import project invalid!", "导入的播放文件无效！");
						t.Add("Import project is not complete!", "导入的播放文件不完整！");
						t.Add("Delete All Programs", "删除全部节目");
						t.Add("Delete Checked Programs", "删除勾选节目");
						t.Add("Clock Style", "表盘风格");
						t.Add("Style", "风格");
						t.Add("Scale", "缩放");
						t.Add("Dark(0)", "暗(0)");
						t.Add("Light(7)", "亮(7)");
						t.Add("Storage location", "存储位置");
						t.Add("USB storage", "U盘");
						t.Add("SD card", "SD卡");
						t.Add("Quick", "常见");
						t.Add("Maximum pixels:", "最大像素点:");
						// This key begins with three spaces, and so does its value, as with the
						// next-but-one entry. Indented lines stay indented after translation.
						t.Add("   Full-colors", "   全彩色");
						t.Add("Communication interface:", "通讯接口:");
						t.Add("   100M Network/USB/SD", "   100M网络/USB/SD");
						// The key's leading space is dropped in the value. A translated " dots"
						// joined after a number therefore reads as one word with no gap.
						t.Add(" dots", "点");
						t.Add("Display Mode:", "显示模式:");
						t.Add("Timer support", "定时开关 支持");
						t.Add("Support full-screen test", "全屏测试 支持");
						t.Add("Support button function configuration", "按钮功能配置 支持");
						t.Add("Support startup screen configuration", "开机画面配置 支持");
						t.Add("Password...", "密码对话框");
						t.Add("Please Enter the Password", "请输入密码");
						t.Add("The password error, please re-enter!", "密码错误，请重新输入!");
						t.Add("Connecting controller failed, continue to enter into demo mode?", "连接控制器失败，继续将进入演示模式，继续吗？");
						t.Add("Did not find the corresponding controller firmware file <{0}>, please reopen!", "没有找到对应的<{0}>控制器升级文件，请重新打开尝试！");
						t.Add("Network port 1", "网口1");
						t.Add("Network port 2", "网口2");
						// Eight start-corner keys differ only in the corner named and the letter
						// in angle brackets. Each value keeps that letter, so all eight stay
						// distinct on both sides.
						t.Add("Bottom left corner into <Z> type serial number", "左下角进入Z");
						t.Add("Bottom right corner into <Z> type serial number", "右下角进入Z");
						t.Add("Bottom left corner into <N> type serial number", "左下角进入N");
						t.Add("Bottom right corner into <N> type serial number", "右下角进入N");
						t.Add("Upper left corner into <Z> type serial number", "左上角进入Z");
						t.Add("Upper right corner into <Z> type serial number", "右上角进入Z");
						t.Add("Upper left corner into <N> type serial number", "左上角进入N");
						t.Add("Upper right corner into <N> type serial number", "右上角进入N");
						t.Add("Manual arrangement serial number", "手动排列序号");
						t.Add("Number", "序号");
						t.Add("Row cards", "纵向卡数");
						t.Add("Cros cards", "横向卡数");
						t.Add("Empty card", "空卡");
						// "NO." maps to the same value as "Number" on the previous line. It stays
						// separate from "No." earlier because of case.
						t.Add("NO.", "序号");
						t.Add("Send to receiving card", "发送到接收卡");
						t.Add("Video converting ......", "正在转换视频......");
						t.Add("Video convert finished!", "转换视频已完成！");
						t.Add("Erase flash information", "擦除Flash信息");
						t.Add("Setting the receiving card parameters", "设置显示屏接收卡连接参数");
						t.Add("Program Preview", "节目预览");
						t.Add("Only support one video area !", "仅支持一个视频区！");
						t.Add("Maximum support 8 panels !", "最多支持8个区域！");
						t.Add("Receiving card maintenance", "接收卡程序维护");
						t.Add("Check receiving card", "查询接收卡");
						t.Add("Check screen receiving card list", "查询显示屏的接收卡列表");
						t.Add("Did not find the receiving card!", "没有找到接收卡！");
						// The parenthesized keys and their plain forms two lines below are
						// distinct keys. The parentheses and the text inside them are part of the
						// id.
						t.Add("Order Play(times)", "顺序播放( 次 )");
						t.Add("Play Time(second)", "播放时间( 秒 )");
						t.Add("Order Play", "顺序播放");
						t.Add("Play Time", "播放时间");
						t.Add("times", "次");
						t.Add("second", "秒");
						t.Add("Program Name", "节目名称");
						t.Add("End", "结束");
						// Keys ending in ':' are distinct from the same words without it, such as
						// "Controller Type". Their values end in the full-width colon.
						t.Add("Controller Type:", "控制器型号：");
						t.Add("Screen Specifications:", "显示屏规格：");
						t.Add("IP Address:", "IP地址：");
						t.Add("TCP Port:", "TCP端口号：");
						t.Add("UDP Port:", "UDP端口号：");
						t.Add("FTP Port:", "FTP端口号：");
						t.Add("Font", "字体");
						t.Add("Target Time", "目标时间");
						t.Add("Display Countdown Unit", "计时单位显示");
						t.Add("Please select an item!", "请选择一项！");
						t.Add("Confirm to set the following file as current state!", "确认以下文件设置为当前状态！");
						t.Add("Full color", "全彩色");
						t.Add("Standard configuration", "标准配置");
						t.Add("Storage Space:", "存储空间：");
						t.Add("Network Communication:", "网络通讯：");
						t.Add("Playing Program:", "播放文件：");
						t.Add("YYYY/MM/DD", "年月日");
						t.Add("Unit Type", "单元类型");
						t.Add("Timediff", "时差");
						t.Add("Font Size", "字号");
						t.Add("Hour Attributes", "时点属性");
						t.Add("Minute Attributes", "分点属性");
						t.Add("Update receiving card firmware", "升级接收卡控制器程序");
						t.Add("FPGA maintenance", "FPGA程序维护");
						t.Add("Update the FPGA firmware of controller", "升级控制器FPGA程序");
						t.Add("Please select a valid scan mode!", "请选择一个有效的扫描方式！");
						t.Add("Check the controller FPGA version", "查询控制器FPGA版本");
						t.Add("The controller model is non-conforming , if continue, it will updated individually, but the process will be very slow. Or, please modify it, update again.", "检测到系统连接的接收卡控制器型号与预升级的接收卡控制器型号不一致，如继续将逐个升级，但过程会非常慢。否则去掉不同型号接收卡控制器，再重新进行升级。");
						t.Add("Network port", "网口");
						t.Add("Be sure there's only one controller when you use this function! Otherwise, it will set all of the LAN controllers as the current IP address.", "请确认在设置IP地址时，局域网内只有一个控制器！否则，将会把局域网中的所有控制器设置为当前IP地址。");
						t.Add("'Server IP address' is the server in the Internet network IP address. 'Server port' must be the same with 'Port' parameter in 'Network server configuration' window !", "“服务器IP地址”是服务器在Internet网络中的IP地址。“服务器端口”必须与“网络服务器端配置”窗口中的“端口”参数一致！");
						t.Add("Set screen IP address command", "设置显示屏IP信息命令");
						t.Add("Change the IP address, subnet mask, gateway, port,etc, click on the <controller IP configuration>, carry on IP information set.", "更改控制器的IP地址、子网掩码、网关、端口等IP信息，点击“控制器IP配置”，进行IP信息设置。");
						t.Add("The option of current window <Network ID> will used for corresponding new installed software which have set net ID infos.", "当前窗口“网络ID”中的选项用于将各控制器上已设置好的网络ID信息对应录入新安装软件。");
						t.Add("The current window <controller IP address>, <port> parameters will be used for corresponding new installed software which have set net ID infos.", "当前窗口“控制器IP地址”、“端口”参数用于将各控制器上已设置好的IP信息对应录入新安装软件。");
						t.Add("Card No.", "卡序号");
						t.Add("Reset", "重置");
						t.Add("Set to same width for current row receving cards.", "设定当前列接收卡宽度一致");
						t.Add("Set to same height for current row receving cards.", "设定当前行接收卡高度一致");
						t.Add("Auto activation", "自动激活");
						t.Add("Before update controller, FPGA firmware, please confirm to match with the controller, FPGA version of the firmware, and please operate this function with the help of technicists from this factory!", "升级控制器、FPGA程序前请确认对应控制器、FPGA程序的版本，且由厂家专业人员在电话指导下使用该功能！");
						t.Add("Save project file!", "保存工程文件！");
						t.Add("Playing File:", "播放文件:");
						// Three-letter lowercase keys. A lookup with different case, for example
						// "TXF", does not match them.
						t.Add("txf", "文本");
						t.Add("txs", "字幕");
						t.Add("grd", "表格");
						t.Add("The program starting date for playing can not be larger than the end date!", "节目播放的开始日期不能大于结束日期！");
						t.Add("The program starting time for playing can not be larger than the end time!", "节目播放的开始时段不能大于结束时段！");
						t.Add("When the screen width / height less than a single receiver card, will cause not display or abnormal. At the same time we must increase the screen width / height, or reconfigured receiver card!", "当显示屏宽度/高度小于单张接收卡时，将导致显示黑屏或异常。此时须增大显示屏宽度/高度，或者重新配置接收卡！");
						t.Add("You can't export project file!", "不能导出节目播放文件！");
						t.Add("Please enter the correct folder name!", "请输入正确的文件夹名称！");
						t.Add("Unknown", "未知");
						t.Add("The IP address information is invalid, please re-enter!", "输入IP地址信息无效，请重新输入！");
						t.Add("A controller has been set for the network ID, please re-set!", "已经有一控制器设定为该网络ID，请重新设定！");
						t.Add("A controller has been set for the IP address, please re-set!", "已经有一控制器设定为该IP地址，请重新设定！");
						t.Add("Save program to USB.....", "正在保存播放文件到USB......");
						t.Add("Save program to USB success!", "保存播放文件到USB成功！");
						t.Add("Save program to USB failed!", "保存播放文件到USB失败！");
						// Two placeholders in key order. Formatting 120 and 64 gives a value
						// containing 节目大小为120MB，可用空间大小为64MB, with {0} before {1} as in the English
						// text.
						t.Add("Save program to USB failed,do not have enough storage,program szie is {0}MB,storage now is {1}MB!", "保存播放文件到USB失败，没有足够的可用空间，节目大小为{0}MB，可用空间大小为{1}MB！");
						t.Add("Please insert USB device!", "请插入USB设备！");
						t.Add("Save To USB", "保存节目到USB");
						t.Add("U disk plug and play", "U盘即插即播");
						t.Add("Import sd card play", "导入SD卡播放");
						t.Add("Storage", "存储器");
						t.Add("Send to storage", "发送到存储器");
						t.Add("File sent successfully!", "播放文件发送成功！");
						t.Add("File send failed!", "播放文件发送失败！");
						t.Add("Alert Password", "修改密码");
						t.Add("Username can't be null!", "用户名不能为空！");
						t.Add("Username is existed!", "用户名已存在！");
						t.Add("The password is not the same!", "密码不一致！");
						t.Add("Password can't be null", "密码不能为空！");
						t.Add("Password is error!", "密码错误！");
						t.Add("Please select an username!", "请选择用户名！");
						t.Add("Username or Password is null!", "用户名或密码为空！");
						t.Add("Username or Password is error,please check you user info!", "用户名或密码错误，请检查您的用户信息！");
						t.Add("Controller model mismatch, file send failed!", "控制器型号不匹配，播放文件发送失败！");
						t.Add("Screen size does not match, play file send failed!", "屏参大小不匹配，播放文件发送失败！");
						// Progress messages for sending to a control card. Each key is matched
						// whole, including its ellipsis, whose dot count can differ from the
						// value's.
						t.Add("Working with TCP connection to control card...", "正在与控制器建立TCP连接......");
						t.Add("Are logining control card...", "正在登陆控制器......");
						t.Add("Is Ping control card...", "正在Ping控制器......");
						t.Add("Stop playing program...", "正在停止播放文件......");
						t.Add("Is checking control card storage medium...", "正在查询控制器存储介质列表......");
						t.Add("Is checking SD card infos in control card...", "正在查询控制器中SD卡信息......");
						t.Add("upload file to the program control card...", "正在上传播放文件到控制器......");
						t.Add("FTP upload play file failed!", "FTP上传播放文件失败！");
						t.Add("TCP connection control card failed!", "TCP连接控制器失败！");
						t.Add("Logining control card failed!", "登陆控制器失败！");
						t.Add("Synchronize playing file data failed!", "同步播放文件数据失败！");
						t.Add("Control card is set program list......", "控制器正在设置播放列表......");
						t.Add("Playing program......", "正在播放文件......");
						t.Add("Set playing list failed!", "控制器设置播放列表失败！");
						t.Add("Check control card specified storage medium information failed!", "查询控制器指定存储介质信息失败！");
						t.Add("Check control card storage media list failed!", "查询控制器存储介质列表失败！");
						t.Add("Stop playing program failed!", "停止播放文件失败！");
						t.Add("Ping control card failed!", "Ping控制器失败！");
						t.Add("There is no selected program under this screen, please send again after selected program!", "该显示屏下目前没有选中的节目，请重新选中要发送的节目后再发送！");
						t.Add("No area or there's no playing files in the area!", "节目无区域或区域不存在播放文件！");
						t.Add("All the programs in reset parameters controller will be deleted, delete timer switches and to restore the maximum brightness, continue?", "重置屏参控制器上的所有节目信息将被删除、清除定时开关、恢复最大亮度，继续吗？");
						t.Add("Playing SD", "播放SD卡文件");
						t.Add("Playing USB", "播放U盘文件");
						t.Add("Save play files to USB", "保存播放文件到USB");
						t.Add("USB play mode", "U盘播放模式");
						t.Add("Please select a storage", "请选择存储介质");
						t.Add("The current storage medium", "当前存储介质");
						t.Add("Don't have any available storage medium!", "没有可用的存储介质!");
						t.Add("Disk drives", "磁盘驱动器");
						t.Add("Controller model mismatch!", "控制器型号不匹配！");
						t.Add("Check controller Attribute failed!", "查询控制器属性失败！");
						t.Add("Switching to SD card play......", "正在切换到SD卡播放......");
						t.Add("Switching to U disk play......", "正在切换到U盘播放......");
						t.Add("Play SD files successfully!", "播放SD卡文件成功！");
						t.Add("Play SD files failed!", "播放SD卡文件失败！");
						t.Add("Play U disk files successfully!", "播放U盘文件成功！");
						t.Add("Play U disk files failed!", "播放U盘文件失败！");
						t.Add("Continuously Move Up", "向上连移");
						t.Add("Continuously Move Down", "向下连移");
						t.Add("Continuously Move Left", "向左连移");
						t.Add("Continuously Move Right", "向右连移");
						t.Add("Four Corner Out(Rectangle)", "中间向四周(矩形)");
						t.Add("Right RollIn", "向右拉伸");
						t.Add("ZoomOut Tail", "中心缩小");
						// Three placeholders, {0} for the storage name and then {1} and {2} for
						// the two sizes in MB. They appear in the same order in the value as in
						// the key, so the arguments fill the same slots in both languages.
						t.Add("Send play file failed,{0} do not have enough storage,play file szie is {1}MB,storage now is {2}MB!", "发送播放文件失败,{0}没有足够的可用空间，节目大小为{1}MB，可用空间大小为{2}MB！");
						t.Add("Check the controller directory information", "检查控制器目录信息");
						t.Add("Please input keywords!", "请输入关键字！");
						t.Add("Search to complete!", "搜索完毕！");
						t.Add("Search is completed, there is no similar nodes.", "搜索完毕，不存在相似节点。");
						t.Add("DA default polarity is positive polarity, OE polarity is active low, 138, red, green and blue color in the order of Red 1 Green 2 Blue 3.", "描述缺省为数据正极性，OE低有效，138行译码，红绿蓝数据排序为红1绿2蓝3。");
						t.Add("Start server failed!", "启动服务器失败！");
						t.Add("IP can't be null!", "IP地址不能为空！");
						t.Add("FTP server Information", "FTP服务器信息");
						t.Add("FTP server IP address", "FTP服务器IP地址");
						t.Add("FTP server port", "FTP服务器端口");
						t.Add("FTP directory (you can use letters, numbers, underline, multi-level directory using the '/' separator)", "FTP目录(可使用字母、数字、下划线，多级目录用'/'分隔)");
						t.Add("Local IP", "本机IP");
						t.Add("FTP server ready to synchronize data to the controller", "预备同步FTP服务器数据到控制器");
						t.Add("Is synchronous FTP server data to the controller({0}%)", "正在同步FTP服务器数据到控制器({0}%)");
						// With 5 as the argument, the value reads 大概需5分钟. The placeholder keeps
						// its position before the unit word.
						t.Add("Probably need {0} minutes", "大概需{0}分钟");
						t.Add("Controller download play file failed!", "控制器下载播放文件失败！");
						t.Add("Upload firmware to the FTP server", "上传控制器程序到FTP服务器端");
						t.Add("Upload scan file to the FTP server", "上传扫描参数文件到FTP服务器端");
						t.Add("Controller downloading play file ......", "控制器正在下载播放文件......");
						t.Add("The current controller firmware is not compatible with this software version, please upgrade to the latest version of the controller firmware.", "当前控制器程序版本与本软件不兼容，请升级至最新版本控制器程序。");
						t.Add("Network ID can use letters, numbers, Underscore, Hyphen", "网路ID可使用字母、数字、下划线、中划线");
						t.Add("Please enter a 12 byte length of network ID name.", "请输入12位有效的网络ID编号。");
						t.Add("Unset the screen parameters!", "取消设置显示屏参数！");
						t.Add("The current controller firmware version is consistent with the pre upgraded version, no upgrade!", "当前控制器程序版本与预升级程序版本一致，无需升级！");
						t.Add("MAC address configuration", "MAC地址配置");
						t.Add("Be sure to use this feature, the LAN is only one controller! Otherwise, it will put all of the LAN controller is set to the current IP address.", "请确定在使用此功能时，局域网内只有一个控制器！否则，将会把局域网中的所有控制器设置为当前IP地址。");
						t.Add("Be sure to use this feature, the LAN is only one controller! Otherwise, it will put all of the LAN controller is set to the current MAC address.", "请确定在使用此功能时，局域网内只有一个控制器！否则，将会把局域网中的所有控制器设置为当前MAC地址。");
						t.Add("Auto refresh", "自动刷新");
						t.Add("Click button, the program automatically generates a new MAC address", "点此按钮程序会自动刷新生成一个新的MAC地址");
						t.Add("Send command to set the screen MAC information", "设置显示屏MAC信息命令");
						t.Add("Enter the MAC address information is invalid, please re-enter!", "输入MAC地址信息无效，请重新输入！");
						t.Add("UDP broadcast initial failed!", "UDP广播初始失败！");
						t.Add("Check the screen MAC information command", "查询当前显示屏MAC信息命令");
						t.Add("Switching controller work path ......", "正在切换控制器工作目录 ......");
						t.Add("Heavenly Stems", "显示天干");
						t.Add("Lunar Calendar", "显示农历");
						t.Add("Solar Terms", "显示节气");
						t.Add("Add Luar Zone", "添加农历区");
						t.Add("Restarting controller firmware( about {0} seconds ) ......", "正在重新启动控制器程序( 大概需{0}秒 )......");
						// With arguments A and 3 the value reads A,第3个接收卡. {1} moves after the
						// ordinal prefix, while {0} stays first.
						t.Add("{0},{1}th receiving card", "{0},第{1}个接收卡");
						t.Add("{0}th receiving card", "第{0}个接收卡");
						t.Add("Accumulation", "计时累加");
						t.Add("More Colors...", "更多颜色 ...");
						t.Add("Export screen parameter function, the only export screen parameters, commonly used software configuration information.", "导出屏幕参数功能，只导出显示屏参数、软件常用配置信息。");
						t.Add("Import screen parameter function, the only import screen parameters, commonly used software configuration information.", "导入屏幕参数功能，只导入显示屏参数、软件常用配置信息。");
						t.Add("Importing screen parameter file", "导入屏幕参数文件");
						t.Add("Screen parameter file is invalid!", "导入的屏幕参数文件无效！");
						t.Add("Screen parameter file is incomplete!", "导入的屏幕参数文件不完整！");
						t.Add("Exporting screen parameter file", "导出屏幕参数文件");
						t.Add("After the import screen parameter functions in the software program information will be cleared! Continue?", "执行导入屏幕参数功能后软件中的节目信息将被清空！继续吗？");
						t.Add("project file invalid!", "工程文件无效!");
						t.Add("Can only open the project file in the directory of [{0}] !", "只能打开[{0}]此目录下的工程文件!");
						t.Add("Import screen parameter", "导入屏幕参数");
						t.Add("Export screen parameter", "导出屏幕参数");
						t.Add("After the firmware update, the controller may be deleted of all the program information, continue?", "升级控制器程序后，控制器所有节目信息可能被删除，继续吗？");
						t.Add("File no exists,[{0}].", "文件不存在，[{0}].");
						t.Add("Detected {0},{1}th receiving card network cable connection is unstable, please try again!", "检测到{0},第{1}个接收卡网线连接不稳定，请重试！");
						t.Add("Detected {0}th receiving card network cable connection is unstable, please try again!", "检测到第{0}个接收卡网线连接不稳定，请重试！");
						t.Add("New Program file", "新建节目文件");
						t.Add("Open Program file", "打开节目文件");
						t.Add("Program file Save As", "节目文件另存为");
						t.Add("Save As", "另存");
						t.Add("Project file Save As", "播放文件另存为");
						t.Add("Dynamic DNS", "动态域名");
						t.Add("Dynamic DNS information", "动态域名信息");
						t.Add("Dynamic DNS mode", "动态域名模式");
						t.Add("The current window <Dynamic DNS>, <port> parameters will be used for corresponding new installed software which have set net ID infos.", "当前窗口“动态域名”、“端口”参数用于将各控制器上已设置好的IP信息对应录入新安装软件。");
						t.Add("Dynamic DNS mode with BX-3G industrial wireless router(CDMA2000) used together!", "动态域名模式须配合BX-3G工业无线路由器(CDMA2000)一同使用！");
						t.Add("transparent", "透明");
						t.Add("Window Alpha", "窗口透明度");
						t.Add("A controller has been set for the DNS, please re-set!", "已经有一控制器设定为该域名，请重新设定！");
						t.Add("Sure you want to create play file for {0}?", "确定要为{0}新建播放文件吗？");
						t.Add("Graphic area overlap, text and table support only part of a display effects.", "图文区重叠时，文本和表格仅支持部分显示特效。");
						t.Add("Success", "成功");
						t.Add("Failed", "失败");
						t.Add("Set Group Volume", "群组音量调节");
						t.Add("Select Screen", "显示屏选择");
						// Four placeholders in two bracketed ranges. The value uses them in the
						// same order, so [{0}-{1}] and [{2}-{3}] keep their pairing.
						t.Add("Current time switch [{0}-{1}] and [{2}-{3}] of the timer switch time of the range of nesting conflict,re-edit!", "当前设定的定时开关[{0}-{1}]与[{2}-{3}]的定时开关时段范围有嵌套冲突,请重新编辑！");
						t.Add("Uploading switch screen file to control card...", "正在上传屏幕定时开关文件...");
						t.Add("FTP upload switch screen file failed!", "上传屏幕定时开关文件失败！");
						t.Add("Add Temperature Zone", "添加温度区");
						t.Add("Add Humidity Zone", "添加湿度区");
						t.Add("Add Noise Zone", "添加噪声区");
						t.Add("Temperature", "温度");
						t.Add("Humidity", "湿度");
						t.Add("Noise", "噪声");
						t.Add("Each two time group can not be nested.", "每组开关机时间值之间不得互相嵌套。");
						t.Add("Can't Add TemperaturePanel !", "不能添加温度区!");
						t.Add("Can't Add HumidityPanel !", "不能添加加温湿度区!");
						t.Add("Can't Add NoisePanel !", "不能添加噪声区!");
						t.Add("Can't Add LightPanel !", "不能添加亮度区!");
						t.Add("sensor type", "传感器类型");
						t.Add("Temperature unit", "温度单位");
						t.Add("Correction value", "修正值");
						t.Add("Value width", "传感值宽度");
						t.Add("unit scale", "单位显示比例");
						t.Add("Normal color", "正常值颜色");
						t.Add("Conditions", "条件");
						t.Add("Threshold", "报警");
						t.Add("Threshold color", "报警值颜色");
						t.Add("Limit value", "报警值");
						// The degree signs ℃ and ℉ are part of both key and value, so a key
						// written with a plain "C" or "F" would not match.
						t.Add("Degree Celsius(℃)", "摄氏度(℃)");
						t.Add("Degree Fahrenheit(℉)", "华氏度(℉)");
						t.Add("Degree Celsius(None)", "摄氏度(无)");
						t.Add("Degree Fahrenheit(None)", "华氏度(无)");
						t.Add("Interger", "整数型");
						t.Add("Float", "浮点型");
						t.Add("Less than", "小于");
						t.Add("Greater than", "大于");
						t.Add("Relative humidity(%RH)", "相对湿度(%RH)");
						t.Add("sensor address", "传感器地址");
						t.Add("board address", "功能板地址");
						t.Add("Humiture", "温湿度");
						t.Add("Light Sensor", "亮度传感器");
						t.Add("Electric Relay", "继电器");
						t.Add("Sound Level Met", "声级计");
						t.Add("Temperature Port", "温度端口");
						t.Add("Humiture Port", "温湿度端口");
						t.Add("Noise Port", "噪音端口");
						t.Add("Decibel(dB)", "分贝(dB)");
						t.Add("Decibel(None)", "分贝(无)");
						t.Add("Noise unit", "噪音单位");
						t.Add("Humidity(%RH)", "湿度(%RH)");
						t.Add("Light", "亮度");
						t.Add("Humidity(None)", "湿度(无)");
						t.Add("Humidity unit", "湿度单位");
						t.Add("unit scale(%)", "单位显示比例(%)");
						t.Add("Threshold setting", "报警设置");
						t.Add("Init VAN server failed!", "初始化云服务失败！");
						t.Add("Start VAN server failed!", "启动云服务失败！");
						t.Add("Login Van server failed!", "登陆云服务失败！");
						// Differs from "Password can't be null" earlier only by the trailing '!'.
						// Both keys are stored, and they map to the same value.
						t.Add("Password can't be null!", "密码不能为空！");
						t.Add("Share Program", "共享节目");
						t.Add("Cancel Share Program", "取消共享节目");
						t.Add("Delete Share Program", "删除共享节目");
						t.Add("Share", "共享");
						t.Add("VAN Server configuration", "云服务配置");
						t.Add("VAN mode", "云模式");
						t.Add("VAN server Information", "云服务信息");
						t.Add("VAN server IP", "云服务IP");
						t.Add("VAN server port", "云服务端口");
						t.Add("Correction", "修正值");
						t.Add("LedshowYQ 2015 ASYNC Media Editor", "LedshowYQ 2015多媒体编辑软件");
						t.Add("Barcode", "条形码");
						t.Add("Alias", "别名");
						t.Add("Search receiver card", "检测接收卡");
						// Formatting 2 into the value gives 显示屏2. The placeholder follows the
						// Chinese word with no space, whereas the key has one.
						t.Add("Screen {0}", "显示屏{0}");
						t.Add("receiver card {0}", "接收卡{0}");
						t.Add("Row count", "垂直卡数");
						t.Add("Col count", "水平卡数");
						t.Add("Output offset", "数据组交换");
						t.Add("Did not search the receiver card!", "没有检测到接收卡！");
						t.Add("Did not search the multi function card!", "没有检测到功能卡！");
						// "Port 1" and "Port 2" share their values with "Network port 1" and
						// "Network port 2". " Port ", with a space on both sides, is yet another
						// key with the same value as "Network port".
						t.Add("Port 1", "网口1");
						t.Add("Port 2", "网口2");
						t.Add(" Port ", "网口");
						t.Add("Erase receiver card flash information", "擦除接收卡Flash信息");
						t.Add("Erase controller Flash Information", "擦除控制器Flash信息");
						// This value is identical to the one stored for the key that says "model"
						// instead of "type". The two keys differ, so both Add calls succeed.
						t.Add("The controller type is non-conforming , if continue, it will updated individually, but the process will be very slow. Or, please modify it, update again.", "检测到系统连接的接收卡控制器型号与预升级的接收卡控制器型号不一致，如继续将逐个升级，但过程会非常慢。否则去掉不同型号接收卡控制器，再重新进行升级。");
						t.Add("Send to receiver card", "加载到接收卡");
						t.Add("Detect system is connected with the receiver card number less than the current number of software settings ({0}) to receiver card, please re-confirm!", "检测到系统连接接收卡数量小于当前软件设置的接收卡数量({0})，请重新确认！");
						t.Add("The software is not set receiver card, please re-confirm!", "软件中没有设置接收卡，请重新确认！");
						t.Add("Recommend Mode", "推荐模式");
						t.Add("Video(High Refresh)", "拍摄模式(高刷)");
						t.Add("Text Mode", "文本模式");
						t.Add("Video Mode", "拍摄模式");
						t.Add("Switch the screen display mode( {0} )", "切换显示屏显示模式({0})");
						t.Add("Please select a logo file!", "请选择Logo文件！");
						// Set only after the last Add, so a true flag always means a fully filled
						// table. It is written while the lock is still held, before finally
						// releases the monitor.
						TableInitialized = true;
					}
				}
				finally
				{
					// Releases the monitor only when Enter actually took it. Monitor.Exit on a
					// lock that is not held would throw SynchronizationLockException and hide any
					// exception already thrown inside the try block.
					if (__gettext_lockTaken) global::System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Returns a new, empty Hashtable on each call, because this catalog has no msgids with
		/// plural forms. That matches the single form declared by PluralForms. Every caller gets
		/// its own instance, so adding to the result changes nothing shared.
		/// </summary>
		public static global::System.Collections.Hashtable GetMsgidPluralTable ()
		{
			global::System.Collections.Hashtable t;
			t = new global::System.Collections.Hashtable();
			return t;
		}
	}
}
