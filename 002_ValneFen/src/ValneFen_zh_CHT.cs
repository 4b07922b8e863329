/*
 * Holds one gettext resource set that maps English message ids to Traditional Chinese text, built
 * on the GNU.Gettext GettextResourceSet base class. ReadResources fills the inherited Table
 * hashtable one time, under a lock on the instance, and then sets TableInitialized so later calls
 * return at once. PluralForms reports a single plural form with index 0, and GetMsgidPluralTable
 * returns an empty table, so no entry here carries a plural msgid. Keys are matched exactly, with
 * case, punctuation and spacing all counting, and each key may appear only once because
 * Hashtable.Add rejects a repeated key.
 */
namespace ValneFen
{
    using System.Collections;
    using GNU.Gettext;

    /// <summary>
    /// Keeps no strings of its own; every pair goes into the Table field inherited from
    /// GettextResourceSet, which this class creates only when it is still null. Apart from the
    /// strings, its only state is the flag that records whether that fill has finished.
    /// </summary>
    public class ValneFen_zh_CHT : GettextResourceSet
    {
        /// <summary>
        /// Stays false until the last Add in ReadResources has returned, because it is set only
        /// after the final entry. If any Add throws partway, the flag stays false and the table
        /// keeps the pairs added so far. The next ReadResources call then starts again from the
        /// first key, and that first Add throws because the key is already present.
        /// </summary>
        private bool TableInitialized;
        /// <summary>
        /// Does no work itself. No entries exist after construction; they appear only once
        /// ReadResources runs.
        /// </summary>
        public ValneFen_zh_CHT()
        {
        }

        /// <summary>
        /// Gettext plural header for this language. nplurals=1 declares one form per message, and
        /// plural=0 picks index 0 for every count, so n = 1 and n = 5 both select the same stored
        /// string.
        /// </summary>
        public override string PluralForms
        {
            get
            {
                return "nplurals=1; plural=0;";
            }
        }

        /// <summary>
        /// Loads every English-to-Chinese pair into the inherited Table. After one run that
        /// succeeds, it returns before any Add on every later call, because both flag checks run
        /// ahead of the fill. A run that throws leaves the flag unset, as described at the field.
        /// </summary>
        protected override void ReadResources()
        {
            // Fast path: once the fill has succeeded, callers leave here without taking the lock,
            // so repeated lookups pay no locking cost.
            if (TableInitialized)
            {
                return;
            }

            // The lock on this instance lets only one thread run the fill at a time. Without it,
            // two threads could both pass the first check, and the second to reach a given key
            // would have Add throw on a key the first thread had already stored.
            lock (this)
            {
                // Second check inside the lock: a thread that waited while another thread finished
                // the fill sees the flag set here and returns, instead of adding every key again
                // and throwing on the first one.
                if (TableInitialized)
                {
                    return;
                }

                // Table is inherited and may already hold an object. A new Hashtable is created
                // only when it is null. Otherwise the entries go into the existing table, where
                // any key already stored in it makes Add throw and stops the fill at that key.
                if (Table == null)
                {
                    Table = new Hashtable();
                }

                // A second reference to the same Hashtable object, not a copy, since Hashtable is
                // a reference type. Every Add below therefore changes the inherited Table.
                Hashtable table = Table;
                // Each Add stores one msgid and its translation. Keys use the string's own
                // equality, so case, spaces and trailing punctuation all make keys different.
                // Values may repeat freely; only a repeated key makes Add throw.
                table.Add("Shanghai Renrira Colors", "上海仰邦異步全彩");
                // Key lookups are ordinal and case-sensitive. Login here and Logout further on are
                // unrelated entries, and a lookup that differs from the stored key by even one
                // letter's case finds nothing in this table.
                table.Add("Login", "登錄");
                table.Add("CheckCurrProgramInfo", "查詢當前節目信息");
                table.Add("SetPlayList", "設置播放列表");
                table.Add("Connect", "連接");
                table.Add("IP Address", "IP地址");
                table.Add("Port", "端口");
                table.Add("DisConn", "未連接");
                // UserName and the later Username are two separate keys because the string keys
                // are case-sensitive. Both map to the same translation, so either spelling can be
                // passed to a lookup.
                table.Add("UserName", "用戶名");
                // The translation contains two spaces between its characters. Lookups return it
                // exactly as stored, spaces included.
                table.Add("Password", "密  碼");
                table.Add("User Management", "用戶管理");
                table.Add("User Login", "用戶登錄");
                table.Add("User Unregister", "用戶註銷");
                table.Add("RePassword", "重複密碼");
                table.Add("User Delete", "用戶刪除");
                table.Add("User Register", "用戶註冊");
                table.Add("Register", "註冊");
                table.Add("CheckRegistered", "查詢註冊信息");
                table.Add("Logout", "退出登錄");
                table.Add("Program Management", "節目管理");
                table.Add("UnLock Program", "解鎖節目");
                table.Add("Lock Program", "鎖定節目");
                table.Add("UnInsertProgram", "不插入節目");
                table.Add("Insert Program", "插入節目");
                table.Add("Resume Program", "重啟節目");
                table.Add("Stop Program", "停止節目");
                table.Add("Net Management", "網絡管理");
                table.Add("Device Command", "設備命令");
                table.Add("Please Wait......", "請等待......");
                // OK and the later Enter key share this value. Duplicate values are allowed, so
                // both lookups return identical text.
                table.Add("OK", "確定");
                table.Add("Cancel", "取消");
                table.Add("ReName", "重命名");
                table.Add("Select", "選擇");
                table.Add("UpLoad", "上傳");
                table.Add("UpLoad Progress", "上傳進度");
                table.Add("All Progress", "總進度");
                table.Add("Log", "日誌");
                table.Add("FTP Setup", "FTP設置");
                table.Add("Clear", "清空");
                table.Add("Select File", "選擇文件");
                table.Add("Download", "下載");
                table.Add("FTP Client", "FTP客戶端");
                table.Add("Delete", "刪除");
                table.Add("Properties", "屬性");
                table.Add("File", "文件");
                table.Add("New", "新建");
                table.Add("Open", "打開");
                table.Add("Quit", "退出");
                table.Add("Close", "關閉");
                table.Add("Address", "地址");
                table.Add("Name", "名稱");
                table.Add("Size", "大小");
                table.Add("User", "用戶");
                table.Add("Net Connect Mode", "網絡連接模式");
                table.Add("Fixed IP mode", "固定IP模式");
                table.Add("Server mode", "服務器模式");
                table.Add("Screen IP Infos", "顯示屏IP信息");
                table.Add("Direct Connect", "單機直連");
                table.Add("Gateway", "網關");
                table.Add("Subnet Mask", "子網掩碼");
                table.Add("Server IP Information", "服務器IP信息");
                table.Add("Server Port", "服務器端口");
                table.Add("Screen Setup", "屏幕設置");
                table.Add("Network ID(12 bytes)", "網絡ID編號(12位)");
                table.Add("Heartbeat interval", "心跳間隔");
                // Setup and the lowercase setup further down are distinct keys and map to
                // different translations. Changing the case of a lookup key therefore changes
                // which text comes back, not just whether a match is found.
                table.Add("Setup", "設置");
                table.Add("Get Local IP", "本地IP");
                table.Add("Start server", "啟動服務器");
                table.Add("Stop server", "停止服務器");
                table.Add("Setup Server", "服務器設置");
                table.Add("Screen List", "屏幕列表");
                table.Add("Screen Parameters", "屏幕參數");
                table.Add("Net ID", "網絡ID");
                table.Add("Device IP Setup", "屏幕IP設置");
                table.Add("Controller", "控制器");
                table.Add("Height", "高度");
                table.Add("Width", "寬度");
                table.Add("Screen Name", "屏幕名稱");
                table.Add("Scan Configuration", "掃描配置");
                table.Add("Smart scan", "智能掃描配置");
                table.Add("Auto Detect", "自動檢測");
                table.Add("Start", "開始");
                table.Add("Interval", "間隔");
                table.Add("Scan Mode", "掃描方式");
                table.Add("Other", "其他");
                table.Add("Static", "靜態");
                // Each of these fraction ids maps to itself. The identity entry still gives a
                // match in this table for these ids.
                table.Add("1/2", "1/2");
                table.Add("1/4", "1/4");
                table.Add("1/8", "1/8");
                table.Add("1/16", "1/16");
                table.Add("Connect Configuration", "連接配置");
                // No., NO. and No are three different keys because case and the final dot both
                // count. This one maps to a different value from NO., which is stored further
                // down.
                table.Add("No.", "第");
                table.Add("Auto List", "自動列表");
                table.Add("Col Count", "橫向卡數");
                table.Add("Row Count", "縱向卡數");
                table.Add("Connect Style", "連接方式");
                table.Add("Complex", "複雜");
                table.Add("Standard", "標準");
                table.Add("Edit", "編輯");
                table.Add("Add", "添加");
                table.Add("Manual", "手動");
                table.Add("Property Area", "屬性區");
                table.Add("Text", "文本");
                table.Add("Grid", "表格");
                table.Add("Up", "上移");
                table.Add("Down", "下移");
                table.Add("Program Area", "節目區");
                table.Add("Search", "搜索");
                table.Add("AutoFit", "適應");
                table.Add("Resource Area", "資源區");
                table.Add("Original", "原始");
                table.Add("Zoom", "放大");
                table.Add("Narrow", "縮小");
                table.Add("Lock", "鎖定");
                table.Add("Unlock", "解鎖");
                table.Add("Upper Layer", "上層");
                table.Add("Lower Layer", "下層");
                table.Add("Top Layer", "頂層");
                table.Add("Bottom Layer", "底層");
                table.Add("Preview", "預覽");
                table.Add("Audio", "音頻");
                table.Add("Audio Index", "音頻索引");
                table.Add("Audio Name", "音頻名稱");
                table.Add("Volume Set", "音量設置");
                table.Add("Volume", "音量");
                table.Add("Volume Min", "音量最小值");
                table.Add("Volume Max", "音量最大值");
                table.Add("Play Mode", "播放模式");
                table.Add("Mode", "模式");
                table.Add("Length", "長度");
                table.Add("Color", "顏色");
                table.Add("Date Setup", "日期設置");
                table.Add("Time Setup", "時間設置");
                table.Add("Start Date", "開始日期");
                table.Add("End Date", "結束日期");
                table.Add("Start Time", "開始時間");
                table.Add("End Time", "結束時間");
                table.Add("Week Setup", "星期屬性");
                // Each short weekday id maps to the full weekday name. The dot is part of each
                // key, so a lookup without it does not match.
                table.Add("Mon.", "星期一");
                table.Add("Tues.", "星期二");
                table.Add("Wed.", "星期三");
                table.Add("Thur.", "星期四");
                table.Add("Fri.", "星期五");
                table.Add("Sat.", "星期六");
                // Sat. and Sun. end the seven weekday keys. Each one has to be unique against
                // every other key in the table, or Add throws and ends the fill early.
                table.Add("Sun.", "星期日");
                table.Add("Fixed-length", "定長");
                table.Add("Fixed-time", "定次");
                table.Add("Yes", "是");
                table.Add("No", "否");
                table.Add("Linear", "線形");
                table.Add("Round", "圓形");
                table.Add("Square", "方形");
                table.Add("Figure", "數字");
                table.Add("Roman", "羅馬");
                table.Add("Normal", "正常");
                table.Add("Bold", "粗體");
                table.Add("Italic", "斜體");
                table.Add("Underline", "下劃線");
                table.Add("Size Location", "大小位置");
                table.Add("Time +/-", "時差");
                table.Add("Hour", "小時");
                table.Add("Minute", "分鐘");
                table.Add("Background Setup", "背景設置");
                table.Add("Background Color", "背景顏色");
                table.Add("Picture Path", "圖片路徑");
                table.Add("Font Properties", "字體屬性");
                table.Add("Font Name", "字體");
                table.Add("Font Height", "字號");
                table.Add("3.6.9 Attributes", "3.6.9點屬性");
                table.Add("Hour Point", "整點屬性");
                table.Add("Minute Point", "分點屬性");
                table.Add("Appearance", "形狀");
                table.Add("Hour Hand", "時針");
                table.Add("Minute Hand", "分針");
                table.Add("Second Hand", "秒針");
                table.Add("Custom Text", "固定文字");
                table.Add("Enable", "是否可用");
                table.Add("Text Content", "文字內容");
                table.Add("Transitions", "轉場特效");
                table.Add("Effects mode", "特效方式");
                table.Add("Running speed", "運行速度");
                table.Add("Residence time(s)", "停留時間(秒)");
                table.Add("Repetitions", "重複次數");
                table.Add("Visible", "可見");
                table.Add("Show Style", "顯示方式");
                table.Add("Aligment", "對齊");
                table.Add("Show", "顯示");
                // These message keys include their closing exclamation mark. A lookup that leaves
                // out the punctuation is a different key and does not find this text.
                table.Add("You can not delete the default retention screen!", "不能刪除默認保留屏幕！");
                table.Add("Please select the node to be removed!", "請選擇要刪除的節點！");
                // The translation is stored exactly as written, including every character in its
                // escape sequence, and is returned exactly that way.
                table.Add("You can not delete the last screen in the default retention group!", "不能刪除默認保留分組中的最後一個屏\u200B\u200B幕！");
                table.Add("Group", "分組");
                table.Add("Screen", "屏幕");
                table.Add("Save", "保存");
                // Save as here and Save As further down differ only in case, so both are kept as
                // separate keys. Their translations also differ.
                table.Add("Save as", "另存為");
                table.Add("Import", "導入");
                table.Add("Export", "導出");
                table.Add("Create...", "生成...");
                table.Add("Undo", "撤銷");
                table.Add("Redo", "重做");
                table.Add("Copy", "複製");
                table.Add("Paste", "粘貼");
                table.Add("Cut", "剪切");
                table.Add("Select All", "全選");
                table.Add("Unselect All", "取消全選");
                table.Add("Picture Area", "圖片區");
                table.Add("Text Area", "文本區");
                table.Add("Video Area", "視頻區");
                table.Add("Marquee Area", "字幕區");
                table.Add("Time Area", "時間區");
                table.Add("Dynamic Area", "動態區");
                table.Add("Gradation", "層次");
                table.Add("Full Screen", "全屏");
                table.Add("Options", "選項");
                table.Add("Device", "終端");
                table.Add("Send", "發送");
                table.Add("Command", "命令");
                // Each language name is its own key. A new language needs a new key here;
                // otherwise a lookup of its name finds nothing in this table.
                table.Add("English", "英語");
                table.Add("Simplified Chinese", "簡體中文");
                table.Add("Traditional Chinese", "繁體中文");
                table.Add("Korean", "朝鮮語");
                table.Add("Japanese", "日語");
                table.Add("French", "法語");
                table.Add("Russian", "俄語");
                table.Add("Thai", "泰語");
                table.Add("Arabic", "阿拉伯語");
                table.Add("German", "德語");
                table.Add("Spanish", "西班牙語");
                table.Add("Portuguese", "葡萄牙語");
                table.Add("Vietnamese", "越南語");
                table.Add("Turkish", "土耳其語");
                table.Add("Croatian", "克羅地亞語");
                // Kazakh ends the list of language names. Any language added after it must not
                // reuse a key already stored, or Add throws and the fill stops at that key.
                table.Add("Kazakh", "哈薩克語");
                table.Add("User Manual", "使用說明");
                table.Add("About", "關於");
                table.Add("Update", "更新");
                table.Add("Program", "節目");
                table.Add("Subtitle", "字幕");
                table.Add("Picture", "圖文");
                table.Add("Timer", "計時");
                table.Add("Lunar", "農曆");
                table.Add("Video", "視頻");
                table.Add("Time", "時間");
                table.Add("Dial", "錶盤");
                table.Add("Brightness", "調亮");
                table.Add("Timing", "校時");
                // Each startup progress message is a separate full-sentence key. The whole
                // sentence, spacing and ellipsis included, must match for a lookup to succeed.
                table.Add("Please Wait,Now Connecting Data ...", "請稍等，開始啟動程序...");
                table.Add("Please wait,Initialize the log information ...", "請稍等，正常初始化日誌信息...");
                table.Add("Please wait,Initialize directory information ...", "請稍等，正常初始化目錄信息...");
                table.Add("Please wait,Initialization Interface Information ...", "請稍等，正常初始化界面信息...");
                table.Add("Please wait,Initialization Design Form parameter information ...", "請稍等，正常初始化設計窗體參數信息...");
                table.Add("Please wait,Initialization Pictures Default Information ...", "請稍等，正常初始化圖片區默認值信息...");
                table.Add("Please wait,Initialization Video Default Information ...", "請稍等，正常初始化視頻區默認值信息...");
                table.Add("Please wait,Initialization Dial Default Information ...", "請稍等，正常初始化錶盤區默認值信息...");
                table.Add("Please wait,Initialization Time Default Information ...", "請稍等，正常初始化時間區默認值信息...");
                table.Add("Please wait,Initialization Timer Default Information ...", "請稍等，正常初始化計時區默認值信息...");
                // The last startup message. Its wording shares a prefix with the messages above
                // but still counts as its own key.
                table.Add("Please wait,Initialization System Configuration Information ...", "請稍等，正常初始化系統配置信息...");
                table.Add("Welcome to use this system ...", "歡迎使用本系統...");
                table.Add("Welcome Window", "歡迎窗口");
                table.Add("Scenes", "片段");
                table.Add("Delete Scenes", "刪除片段");
                table.Add("Add Picture Zone", "添加圖文區");
                table.Add("Add Video Zone", "添加視頻區");
                table.Add("Add Audio Zone", "添加音頻區");
                table.Add("Add Dial Zone", "添加錶盤區");
                table.Add("Add Datetime Zone", "添加時間區");
                table.Add("Add Timer Zone", "添加計時區");
                table.Add("Add Text Zone", "添加字庫區");
                table.Add("Add Marquee Zone", "添加字幕區");
                table.Add("Add Program", "添加節目");
                table.Add("Delete Program", "刪除節目");
                table.Add("Add Scenes", "添加片段");
                table.Add("Play Aging", "播放時效");
                table.Add("Play Period", "播放時段");
                table.Add("Align Top", "頂端對齊");
                table.Add("Align Middle", "中間對齊");
                table.Add("Align Bottom", "底端對齊");
                table.Add("Align Left", "左對齊");
                table.Add("Align Center", "居中對齊");
                table.Add("Align Right", "右對齊");
                // The ampersand marks the access-key letter in Windows menu text, and the
                // translation keeps the same (&F) marker, so the same letter still acts as the
                // shortcut after translation. The other menu keys that follow work the same way.
                table.Add("File(&F)", "文件(&F)");
                table.Add("Edit(&E)", "編輯(&E)");
                table.Add("Design(&D)", "設計(&D)");
                table.Add("View(&V)", "視圖(&V)");
                table.Add("Setup(&S)", "設置(&S)");
                table.Add("Language(&L)", "語言(&L)");
                table.Add("Help(&H)", "幫助(&H)");
                table.Add("Progress", "進度");
                // The single letter s is a whole key. It shares its translation with the Second
                // and second keys further down, which are separate because of length and case.
                table.Add("s", "秒");
                table.Add("Ftp DownLoad", "Ftp下載");
                table.Add("Screen Address", "安裝地址");
                table.Add("Device IP Address", "控制器IP地址");
                table.Add("Timer Area", "計時區");
                table.Add("Dial Area", "錶盤區");
                table.Add("Audio Area", "音頻區");
                table.Add("Screen heartbeat information", "顯示屏心跳信息");
                table.Add("Server IP Address", "服務器IP地址");
                table.Add("Play List", "播放列表");
                table.Add("Power down save", "掉電保存");
                table.Add("Name can not be empty!", "名稱不能為空！");
                table.Add("Prompt", "提示");
                table.Add("Are you sure you exit the program!", "是否確定退出程序！");
                table.Add("Save the program before exist!", "保存節目後退出程序！");
                table.Add("Notice", "注意");
                table.Add("Error", "錯誤");
                table.Add("Alarm", "警告");
                // Single and Multi-line are separate keys. The later Sigle-Multi Line key is
                // another distinct string, so each spelling needs its own entry.
                table.Add("Single", "單行顯示");
                table.Add("Multi-line", "多行顯示");
                table.Add("No Effects", "無特效");
                table.Add("Random Display", "隨機顯示");
                table.Add("Specific Effects", "指定特效");
                table.Add("Original Ratio", "原始比例");
                table.Add("Window Ratio", "窗口比例");
                table.Add("Show Mode", "顯示模式");
                table.Add("Scale Mode", "縮放模式");
                table.Add("Video Params", "視頻參數");
                table.Add("Simsum", "宋體");
                table.Add("Unicode", "Unicode編碼");
                table.Add("Please wait,Initialization Program Default Information ...", "請稍等，正常初始化節目\u200B\u200B默認信息...");
                table.Add("Please wait,Initialization Scene Default Information ...", "請稍等，正常初始化片段默認信息...");
                table.Add("Please wait,Initialization Picture Unit Default Information ...", "請稍等，正常初始化圖元默認信息...");
                table.Add("Please wait,Initialization Video Unit Default Information ...", "請稍等，正常初始化視頻元默認信息...");
                table.Add("Please wait,Initialization FontTable Information ...", "請稍等，正常初始化字庫信息...");
                table.Add("Please wait,Initialization FTP Server Information ...", "請稍等，正常初始化FTP服務器信息...");
                table.Add("Export SDCard Pack Failed!", "導出控制器使用的播放文件包失敗！");
                table.Add("Upload Pack To SDCard FTP Failed!", "上傳播放文件包到FTP服務器失敗！");
                table.Add("No Sequence", "無序");
                table.Add("Sequence", "順序");
                table.Add("Scene Preview", "片段預覽");
                table.Add("Resource Manage", "資源管理");
                table.Add("Transparency", "透明度");
                table.Add("display effects", "顯示特效");
                table.Add("clear effects", "清場特效");
                table.Add("display speed", "運行速度");
                table.Add("Quick Type", "快速打出");
                table.Add("Random", "隨機");
                table.Add("Static Display", "靜止顯示");
                // The Push, Slide, Build Up and Reveal keys that follow each name one transition.
                // Every id is distinct, so adding another effect requires a key that differs from
                // all of these in at least one character.
                table.Add("Push Up", "向上移動");
                table.Add("Push Down", "向下移動");
                table.Add("Push Left", "向左移動");
                table.Add("Push Right", "向右移動");
                table.Add("Slide In From Top", "從上移入");
                table.Add("Slide In From Bottom", "從下移入");
                table.Add("Slide In From Left", "從左移入");
                table.Add("Slide In From Right", "從右移入");
                table.Add("Build Up From Down", "向下鐳射");
                table.Add("Build Up From Up", "向上鐳射");
                table.Add("Build Up From Right", "向右鐳射");
                table.Add("Build Up From Left", "向左鐳射");
                table.Add("Reveal From Bottom", "向上拉幕");
                table.Add("Reveal From Up", "向下拉幕");
                table.Add("Reveal From Right", "向左拉幕");
                table.Add("Reveal From Left", "向右拉幕");
                // The four corner Reveal keys differ only by corner words. A lookup must spell the
                // corner exactly as stored to get the matching translation.
                table.Add("Reveal From Top Left", "左上角覆蓋(直)");
                table.Add("Reveal From Top Right", "右上角覆蓋(直)");
                table.Add("Reveal From Bottom Left", "左下角覆蓋(直)");
                table.Add("Reveal From Bottom Right", "右下角覆蓋(直)");
                table.Add("Reveal In To Center", "四周向中間(矩形)");
                table.Add("Four Corner In", "四周向中間(十字)");
                table.Add("Four Corner Out", "中間向四周(十字)");
                table.Add("Bars From Both Sides", "左右交叉拉幕");
                table.Add("Bars From Top And Bottom", "上下交叉拉幕");
                table.Add("Blind Vertically", "垂直百葉");
                table.Add("Blind Horizontally", "水平百葉");
                table.Add("Slind In From Top And Bottom", "上下閉合");
                table.Add("Reveal From Middle", "上下對開");
                table.Add("Reveal Out From Middle", "左右對開");
                table.Add("Reveal In From Sides", "左右閉合");
                table.Add("Expand Out From Center", "中心放大");
                table.Add("Random Squares Appear", "馬賽克");
                table.Add("Fade", "漸變");
                table.Add("Expand From Left", "向左拉伸");
                // Box Line Wipe ends this block of effect names. Effect ids listed further down,
                // such as the Continuously Move keys, are still separate entries in the same
                // table.
                table.Add("Box Line Wipe", "箱盒擦除");
                table.Add("Please Select a Screen Node!", "請選擇屏幕節點！");
                table.Add("Please Select a Program Node!", "請選擇節目節點！");
                table.Add("Please Select a Scene Node!", "請選擇片段節點！");
                table.Add("You can not delete group node!", "不能刪除分組節點！");
                table.Add("You can not delete screen node!", "不能刪除屏幕節點！");
                table.Add("Please select a node!", "請選擇節點！");
                table.Add("FileName", "文件名稱");
                table.Add("Update Date", "修改日期");
                table.Add("Type", "類型");
                table.Add("Display", "顯示");
                table.Add("Unit Name", "單位名稱");
                table.Add("CountDown Setup", "計時設置");
                table.Add("CountDown Accumunating", "計時累加");
                table.Add("Display Unit", "顯示單位");
                table.Add("Sigle-Multi Line", "單多行顯示");
                table.Add("CountDown Target", "倒計時目標");
                table.Add("Date", "日期");
                table.Add("Day Setup", "天設置");
                table.Add("Hour Setup", "時設置");
                table.Add("Minute Setup", "分設置");
                table.Add("Second Setup", "秒設置");
                table.Add("Backup", "副本");
                table.Add("Display Screen", "顯示屏");
                table.Add("Bulletin", "公告");
                table.Add("Bulletin Manage", "公告管理");
                table.Add("User Manage", "用戶管理");
                table.Add("Group Manage", "群組管理");
                table.Add("Stretch", "拉伸");
                table.Add("Ratio", "原比例");
                table.Add("Screen effect", "顯示效果");
                table.Add("Firmware Maintenance", "控制器程序維護");
                table.Add("Firmware Update", "升級控制器程序");
                table.Add("Firmware Name", "控制器程序名稱");
                table.Add("Controller Type", "控制器類型");
                table.Add("Version", "版本號");
                table.Add("Modified Time", "修改時間");
                table.Add("Check", "查詢");
                table.Add("Restore factory settings", "恢復出廠程序");
                table.Add("Check the Firmware", "查詢控制器程序");
                table.Add("Display parameter", "顯示參數配置");
                table.Add("Unable to open an invalid file, please try again!", "無法打開無效文件，請重試！");
                table.Add("Generat batch file", "生成批處理文件");
                // The key starts with a space, and so does the one after it. A lookup has to
                // include that leading space to match, and the returned translation has no leading
                // space.
                table.Add(" failed!", "失敗！");
                table.Add(" successed!", "成功！");
                table.Add("Establish communication with the controller", "與控制器建立通訊");
                table.Add("Login controller", "登錄控制器");
                table.Add("Detect the compatibility of firmware version", "檢測控制器程序版本兼容性");
                table.Add("Upload firmware to the controller by FTP", "通過FTP上傳控制器程序到控制器");
                table.Add("Controller process update", "控制器程序升級");
                table.Add("Set screen parameters", "設置屏參");
                table.Add("Stop scheduled tasks", "停止計劃任務");
                table.Add("Resume scheduled tasks", "恢復計劃任務");
                table.Add("Stop bulletin infos", "停止公告信息");
                table.Add("Resume bulletin infos", "恢復公告信息");
                table.Add("Stop playing program infos", "停止播放文件信息");
                table.Add("Resume playing program infos", "恢復播放文件信息");
                table.Add("Update the FPGA parameters infos", "更新FPGA參數信息");
                table.Add("FPGA reset", "FPGA復位");
                table.Add("Did not find the specified scan file!", "沒找到指定的掃描配置文件！");
                table.Add("FTP upload scan file to the controller", "通過FTP上傳掃描參數文件到控制器");
                table.Add("Set the screen scan parameters", "設置顯示屏掃描參數");
                table.Add("Set the screen parameters", "設置顯示屏參數");
                table.Add("Ping controller", "Ping連接控制器");
                table.Add("Generate the target firmware file", "生成目標控制器程序");
                // The {0} placeholder stays inside the angle brackets in both texts. A
                // string.Format call on the translated text therefore still has a slot for its
                // argument, placed in the same bracketed spot as in the English.
                table.Add("Detection system connected to the controller and the pre-upgrade controller program sub version is inconsistent, reload the controller program version type <V******{0}>!", "檢測到系統連接的控制器與預升級控制器程序子版本不一致，請重新載入版本類型為<V******{0}>的控制器程序！");
                table.Add("Screen_Switch", "屏顯定時");
                table.Add("Font_Install", "字庫安裝");
                table.Add("Video Convert", "視頻轉碼");
                table.Add("Open Video", "打開視頻");
                table.Add("Settings", "設置");
                table.Add("SizeList", "尺寸列表");
                table.Add("ZoomMode", "縮放方式");
                table.Add("VideoEncode", "視頻編碼");
                table.Add("VideoBit", "視頻碼率");
                table.Add("VideoFrame", "視頻幀率");
                table.Add("DisplayRatio", "顯示比率");
                table.Add("VideoFormat", "視頻格式");
                table.Add("AudioEncode", "音頻編碼");
                table.Add("AudioBit", "音頻碼率");
                table.Add("SoundChannel", "聲道");
                table.Add("SampleRate", "音頻採樣");
                table.Add("StartConvert", "開始轉換");
                table.Add("expand", "擴展");
                table.Add("Please select a video file!", "請選擇視頻轉換文件！");
                table.Add("Screen--Brightness", "屏幕--亮度調整");
                table.Add("manual brightness", "手動調亮");
                table.Add("timing brightness", "分時調亮");
                table.Add("automatic brightness(external sensor needed)", "自動調亮（須外接傳感器）");
                table.Add("message board", "消息提示欄");
                table.Add("fonts information list", "字庫信息列表");
                table.Add("option", "選擇項");
                table.Add("fonts name", "字庫名稱");
                table.Add("fonts directory", "字庫路徑");
                table.Add("fonts capacity", "字庫大小");
                table.Add("add fonts file", "添加字庫文件");
                table.Add("install the selected fonts", "安裝所選字庫");
                table.Add("delete the selected fonts", "刪除所選字庫");
                table.Add("Screen Display Setup", "定時屏顯設置");
                // Lowercase setup maps to a different translation from Setup, so exact case
                // decides which of the two texts comes back.
                table.Add("setup", "設定");
                table.Add("Notice!The period of ON/OFF in each group can not be nested,cross day setting only support one group!", "注意！每組開關屏幕時間之間不得互相嵌套，跨天（過零點）設置的情況只支持一組設置。");
                table.Add("Timing Setup", "定時設置");
                table.Add("turn on", "軟件開機");
                table.Add("turn off", "軟件關機");
                table.Add("Screen Information List", "顯示屏信息列表");
                table.Add("screen name", "顯示屏名稱");
                table.Add("controller type", "控制器型號");
                table.Add("screen size", "屏幕尺寸");
                table.Add("screen ip address", "屏幕IP地址");
                table.Add("Controller Info", "控制器信息");
                table.Add("TCP Port", "TCP端口號");
                table.Add("UDP Port", "UDP端口號");
                table.Add("FTP Port", "FTP端口號\u200B\u200B");
                table.Add("Logo Settings", "Logo設置");
                table.Add("Logo Size", "Logo大小");
                table.Add("Set Logo Location", "設置Logo坐標");
                table.Add("Logo Location", "Logo坐標");
                table.Add("Logo File", "Logo文件");
                table.Add("Please wait,Initialization VideoConvert Default Information ...", "請稍等，正常初始化視頻轉碼默認參數信息...");
                table.Add("Please wait,Initialization VideoSize Default Information ...", "請稍等，正常初始化視頻大小默認參數信息...");
                // Username duplicates the translation of UserName but is a distinct key. Removing
                // either one would make lookups with that exact casing find nothing.
                table.Add("Username", "用戶名");
                table.Add("Enter", "確定");
                table.Add("UserManger", "用戶管理");
                table.Add("Add User", "添加用戶");
                table.Add("Alert Pwd", "修改密碼");
                table.Add("Delete User", "刪除用戶");
                table.Add("Certification user", "認證用戶");
                table.Add("Screens", "屏幕");
                table.Add("SuperUser", "管理員");
                table.Add("Repassword", "確認密碼");
                table.Add("Stop", "停止");
                table.Add("Log Info", "日誌信息");
                // The translation keeps {0} and its percent sign. For example, string.Format with
                // 42 turns the stored text into 總進度[42%], and the Current Progress entry after it
                // works the same way.
                table.Add("Total Progress [{0}%]", "總進度[{0}%]");
                table.Add("Current Progress [{0}%]", "當前進度[{0}%]");
                table.Add("VideoList", "視頻列表");
                table.Add("Video source pixel is too high, please add after transcoding; If you insist on adding, there will be a long time to send programs, please confirm whether addor not?", "視頻源像素過高,請轉碼後再添加；若要繼續添加，視頻轉碼會導致發送節目時等待時間過長，請確認是否添加？");
                table.Add("Remark", "備註");
                table.Add("Tools(&T)", "工具(&T)");
                table.Add("Location", "坐標");
                table.Add("Send again", "失敗重發");
                table.Add("ScreenName", "屏幕名稱");
                table.Add("IP", "IP");
                table.Add("Status", "狀態");
                table.Add("Result", "結果");
                table.Add("Waiting for sending ...", "等待發送...");
                table.Add("sending ...", "正在發送...");
                table.Add("finished", "完成");
                table.Add("Creating program package......", "正在生成異步全彩控件卡可用的播放文件數據包......");
                table.Add("Creating program package success!", "生成異步全彩控件卡可用的節目數據包已成功！");
                table.Add("Creating program package failed!", "生成異步全彩控件卡可用的節目數據包失敗！");
                table.Add("Time corrected Successed!", "校正系統時間成功！");
                table.Add("Time corrected failed!", "校正系統時間失敗！");
                table.Add("Set Volume Successed!", "設置音量成功！");
                table.Add("Set Volume failed!", "設置音量失敗！");
                table.Add("Set Logo Successed!", "設置Logo成功！");
                table.Add("Set Logo failed!", "設置Logo失敗！");
                table.Add("Program No Panel Data!", "節目沒有區域！");
                table.Add("Please select the sending Program!", "請勾選發送節目！");
                table.Add("You can't copy group node!", "禁止複制分組節點！");
                table.Add("You can't copy screen node!", "禁止複制屏幕節點！");
                table.Add("Please copy a program node!", "請複制節目節點！");
                table.Add("Please copy a program node or a scene node!", "請複制節目節點或片段節點！");
                table.Add("Please copy a scene node or a panel node!", "請複製片段節點或區域節點！");
                table.Add("Please copy a panel node!", "請複制區域節點！");
                table.Add("You can't delete group node!", "禁止刪除分組節點！");
                table.Add("You can't delete screen node!", "禁止刪除屏幕節點！");
                table.Add("Week", "星期");
                table.Add("Bulletin Params", "公告參數");
                table.Add("PlayTime", "播放時長");
                table.Add("Second", "秒");
                table.Add("FontName", "字體名稱");
                // FontSize and the later Font Size key map to the same text. The missing space
                // makes them different keys, so both must stay for both spellings to match.
                table.Add("FontSize", "字體大小");
                table.Add("FontColor", "字體顏色");
                table.Add("bgColor", "背景顏色");
                table.Add("Cover", "覆蓋");
                table.Add("PowerDownProtection", "掉電保護");
                // StartDate and the earlier Start Date are separate keys because of the space.
                // Both return the same translation.
                table.Add("StartDate", "開始日期");
                table.Add("EndDate", "結束日期");
                table.Add("OnTime1", "開始時段1");
                table.Add("OffTime1", "結束時段1");
                table.Add("OnTime2", "開始時段2");
                table.Add("OffTime2", "結束時段2");
                table.Add("OnTime3", "開始時段3");
                table.Add("OffTime3", "結束時段3");
                table.Add("Bulletin Context", "公告內容");
                table.Add("Bulletin name is NULL!", "公告名稱為空！");
                table.Add("Bulletin content is NULL!", "公告內容為空！");
                table.Add("Bulletin context max length is 255!", "公告內容最大長度為255個字符！");
                table.Add("Pre Step", "上一步");
                table.Add("Next Step", "下一步");
                table.Add("LedshowYQ 2014 ASYNC Media Editor", "LedshowYQ 2014多媒體編輯軟件");
                table.Add("Common Command(&C)", "常用命令(&C)");
                table.Add("Advanced Configuration(&A)", "高級配置(&A)");
                table.Add("Group Communication(&G)", "群組發送(&G)");
                // Correction time and the earlier Timing key share one translation. Duplicate
                // values are allowed, while their distinct keys let either id be looked up.
                table.Add("Correction time", "校時");
                // Turn On and the earlier lowercase turn on are distinct keys with the same value.
                // Each casing needs its own entry to match.
                table.Add("Turn On", "軟件開機");
                table.Add("Turn Off", "軟件關機");
                table.Add("Time for switch", "定時開關");
                table.Add("Start logo configuration", "啟動Logo配置");
                table.Add("Sensors configuration", "傳感器配置");
                // Font Library maps to the same text as the earlier Font_Install key. The
                // underscore key and this one do not collide because the strings differ.
                table.Add("Font Library", "字庫安裝");
                table.Add("Group send program", "群組發送節目");
                table.Add("Group adjust brightness", "群組亮度調整");
                table.Add("Group volume", "群組音量調節");
                table.Add("Group correction time", "群組校時");
                table.Add("Group turn on", "群組開機");
                table.Add("Group turn off", "群組關機");
                table.Add("Group time for switch", "群組定時開關");
                table.Add("Set Screen Parameters", "設置屏參");
                table.Add("Reset Screen Parameters", "重置屏參");
                table.Add("Display parameter configuration", "顯示參數配置");
                table.Add("IP configuration", "控制器IP配置");
                table.Add("MAC Address Maintenance", "MAC地址維護");
                table.Add("Check the screen state", "查詢顯示屏狀態");
                table.Add("Import project file", "導入播放文件");
                table.Add("Export project file", "導出播放文件");
                table.Add("Open project file", "打開播放文件");
                table.Add("Save project file", "保存播放文件");
                table.Add("Add Subtitle", "添加字幕");
                table.Add("Add Picture", "添加圖文");
                table.Add("Add Timer", "添加計時");
                table.Add("Add Lunar", "添加農曆");
                table.Add("Add Video", "添加視頻");
                table.Add("Add Time", "添加時間");
                table.Add("Add Dial", "添加錶盤");
                table.Add("Delete Area", "刪除區域");
                table.Add("Adjust Volume", "音量調節");
                table.Add("Adjust Brightness", "亮度調整");
                table.Add("Playing program success!", "播放文件成功！");
                table.Add("Playing program failed!", "播放文件失敗！");
                table.Add("Playing bulletin success!", "播放公告成功！");
                table.Add("Playing bulletin failed!", "播放公告失敗！");
                table.Add("Adjust brightness success!", "調整亮度成功！");
                table.Add("Adjust brightness failed!", "調整亮度失敗！");
                table.Add("Screen switch success!", "顯示屏定時開關成功！");
                table.Add("Screen switch failed!", "顯示屏定時開關失敗！");
                table.Add("Export Project Success!", "導出播放文件成功！");
                table.Add("Export Project failed!", "導出播放文件失敗！");
                table.Add("Stop send program failed!", "停止發送節目失敗！");
                table.Add("Turn On the screen success!", "屏幕開啟成功！");
                table.Add("Turn On the screen failed!", "屏幕開啟失敗！");
                table.Add("Turn Off the screen success!", "屏幕關閉成功！");
                table.Add("Turn Off the screen failed!", "屏幕關閉失敗！");
                table.Add("GroupName", "分組名");
                table.Add("Scwitch Screen failed!", "屏幕開關機失敗！");
                table.Add("Sending program package.....", "正在發送節目......");
                table.Add("Are rendering video ......", "正在渲染視頻......");
                table.Add("Sending bulletin .....", "正在發送公告......");
                table.Add("Adjusting system time .....", "正在校時......");
                table.Add("Adjusting brightness .....", "正在調整亮度......");
                table.Add("Setting time for switch .....", "正在設置定時開關......");
                table.Add("Setting volume .....", "正在設置音量......");
                table.Add("Setting logo .....", "正在設置Logo......");
                table.Add("Exporting project .....", "正在導出播放文件......");
                table.Add("Turning on the screen.....", "正在開機......");
                table.Add("Turning off the screen.....", "正在關機......");
                table.Add("App version", "主程序版本號");
                table.Add("FPGA version", "FPGA版本號");
                table.Add("XSer version", "XSer版本號");
                table.Add("Load controller on-screen reference information will be deleted all programs, clear timer switches to restore the maximum brightness, continue?", "加載屏參控制器上的所有節目信息將被刪除、清除定時開關、恢復最大亮度，繼續嗎？");
                table.Add("Set parameters", "設置屏參");
                table.Add("Continue to delete the screen?", "確定要刪除該顯示屏嗎？");
                table.Add("Continue to delete the group and all the screens in this group?", "確定要刪除該分組以及該分組下的所有分支和顯示屏嗎？");
                table.Add("This group contains the last display screen, you can not delete the group!", "該組包含系統的最後一組顯示屏，不能刪除該組！");
                table.Add("Install Address", "安裝地址");
                table.Add("Server configuration", "服務器配置");
                table.Add("Quickly scan configuration", "快捷掃描配置");
                table.Add("Main Performance", "主要性能參數");
                table.Add("Set Scan", "加載掃描配置");
                table.Add("Smart scan configuration", "智能掃描配置");
                table.Add("Scanning Mode", "掃描方式");
                table.Add("Parameters Setting", "屏參設置");
                table.Add("Controller IP configuration", "控制器IP配置");
                table.Add("Simple Video Convert", "快捷視頻轉碼");
                table.Add("Professional Video Convert", "專業視頻轉碼");
                table.Add("Common Quality", "普通品質");
                table.Add("Middle Quality", "中等品質");
                table.Add("High Quality", "高品質");
                table.Add("Video Addr", "視頻源地址");
                table.Add("Save Addr", "保存地址");
                table.Add("All keep the same settings", "保持所有設置一致");
                table.Add("Importing project .....", "正在導入播放文件......");
                table.Add("Import Project Success!", "導入播放文件成功！");
                table.Add("Import Project failed!", "導入播放文件失敗！");
                table.Add("Import project invalid!", "導入的播放文件無效！");
                table.Add("Import project is not complete!", "導入的播放文件不完整！");
                table.Add("Delete All Programs", "刪除全部節目");
                table.Add("Delete Checked Programs", "刪除勾選節目");
                table.Add("Clock Style", "錶盤風格");
                table.Add("Style", "風格");
                table.Add("Scale", "縮放");
                table.Add("Dark(0)", "暗(0)");
                table.Add("Light(7)", "亮(7)");
                table.Add("Storage location", "存儲位置");
                table.Add("USB storage", "U盤");
                table.Add("SD card", "SD卡");
                table.Add("Quick", "常見");
                table.Add("Maximum pixels:", "最大像素點:");
                // The key begins with three spaces and the translation keeps three spaces, so the
                // indent survives translation. A lookup without those spaces does not match.
                table.Add("   Full-colors", "   全彩色");
                table.Add("Communication interface:", "通訊接口:");
                table.Add("   100M Network/USB/SD", "   100M網絡/USB/SD");
                // The key has a leading space and the translation does not. Text built by joining
                // a number and this value therefore has no space between them.
                table.Add(" dots", "點");
                table.Add("Display Mode:", "顯示模式:");
                table.Add("Timer support", "定時開關 支持");
                table.Add("Support full-screen test", "全屏測試 支持");
                table.Add("Support button function configuration", "按鈕功能配置 支持");
                table.Add("Support startup screen configuration", "開機畫面配置 支持");
                table.Add("Password...", "密碼對話框");
                table.Add("Please Enter the Password", "請輸入密碼");
                table.Add("The password error, please re-enter!", "密碼錯誤，請重新輸入!");
                table.Add("Connecting controller failed, continue to enter into demo mode?", "連接控制器失敗，繼續將進入演示模式，繼續嗎？");
                table.Add("Did not find the corresponding controller firmware file <{0}>, please reopen!", "沒有找到對應的<{0}>控制器升級文件，請重新打開嘗試！");
                table.Add("Network port 1", "網口1");
                table.Add("Network port 2", "網口2");
                table.Add("Bottom left corner into <Z> type serial number", "左下角進入Z");
                table.Add("Bottom right corner into <Z> type serial number", "右下角進入Z");
                table.Add("Bottom left corner into <N> type serial number", "左下角進入N");
                table.Add("Bottom right corner into <N> type serial number", "右下角進入N");
                table.Add("Upper left corner into <Z> type serial number", "左上角進入Z");
                table.Add("Upper right corner into <Z> type serial number", "右上角進入Z");
                table.Add("Upper left corner into <N> type serial number", "左上角進入N");
                table.Add("Upper right corner into <N> type serial number", "右上角進入N");
                table.Add("Manual arrangement serial number", "手動排列序號");
                table.Add("Number", "序號");
                // Row cards and Cros cards reuse the translations of Row Count and Col Count. Each
                // spelling is matched exactly, so lookups that use the earlier ids never reach
                // these entries.
                table.Add("Row cards", "縱向卡數");
                table.Add("Cros cards", "橫向卡數");
                table.Add("Empty card", "空卡");
                // NO. differs from No. only in case, so it is stored as its own key. Its
                // translation is not the one stored for No.
                table.Add("NO.", "序號");
                table.Add("Send to receiving card", "發送到接收卡");
                table.Add("Video converting ......", "正在轉換視頻......");
                table.Add("Video convert finished!", "轉換視頻已完成！");
                table.Add("Erase flash information", "擦除Flash信息");
                table.Add("Setting the receiving card parameters", "設置顯示屏接收卡連接參數");
                table.Add("Program Preview", "節目預覽");
                table.Add("Only support one video area !", "僅支持一個視頻區！");
                table.Add("Maximum support 8 panels !", "最多支持8個區域！");
                table.Add("Receiving card maintenance", "接收卡程序維護");
                table.Add("Check receiving card", "查詢接收卡");
                table.Add("Check screen receiving card list", "查詢顯示屏的接收卡列表");
                table.Add("Did not find the receiving card!", "沒有找到接收卡！");
                // Each key includes its parenthesized unit. The translation puts spaces inside the
                // parentheses, and lookups return them as stored.
                table.Add("Order Play(times)", "順序播放( 次 )");
                table.Add("Play Time(second)", "播放時間( 秒 )");
                table.Add("Order Play", "順序播放");
                table.Add("Play Time", "播放時間");
                table.Add("times", "次");
                table.Add("second", "秒");
                table.Add("Program Name", "節目名稱");
                table.Add("End", "結束");
                table.Add("Controller Type:", "控制器型號：");
                table.Add("Screen Specifications:", "顯示屏規格：");
                table.Add("IP Address:", "IP地址：");
                table.Add("TCP Port:", "TCP端口號：");
                table.Add("UDP Port:", "UDP端口號：");
                table.Add("FTP Port:", "FTP端口號\u200B\u200B：");
                table.Add("Font", "字體");
                table.Add("Target Time", "目標時間");
                table.Add("Display Countdown Unit", "計時單位顯示");
                table.Add("Please select an item!", "請選擇一項！");
                table.Add("Confirm to set the following file as current state!", "確認以下文件設置為當前狀態！");
                table.Add("Full color", "全彩色");
                table.Add("Standard configuration", "標準配置");
                table.Add("Storage Space:", "存儲空間：");
                table.Add("Network Communication:", "網絡通訊：");
                table.Add("Playing Program:", "播放文件：");
                table.Add("YYYY/MM/DD", "年月日");
                table.Add("Unit Type", "單元類型");
                table.Add("Timediff", "時差");
                table.Add("Font Size", "字號");
                table.Add("Hour Attributes", "時點屬性");
                table.Add("Minute Attributes", "分點屬性");
                table.Add("Update receiving card firmware", "升級接收卡控制器程序");
                table.Add("FPGA maintenance", "FPGA程序維護");
                table.Add("Update the FPGA firmware of controller", "升級控制器FPGA程序");
                table.Add("Please select a valid scan mode!", "請選擇一個有效的掃描方式！");
                table.Add("Check the controller FPGA version", "查詢控制器FPGA版本");
                // This key and the later near-identical one that says type instead of model are
                // distinct keys with identical translations. Both must stay for either wording to
                // find its text.
                table.Add("The controller model is non-conforming , if continue, it will updated individually, but the process will be very slow. Or, please modify it, update again.", "檢測到系統連接的接收卡控制器型號與預升級的接收卡控制器型號不一致，如繼續將逐個升級，但過程會非常慢。否則去掉不同型號接收卡控制器，再重新進行升級。");
                table.Add("Network port", "網口");
                table.Add("Be sure there's only one controller when you use this function! Otherwise, it will set all of the LAN controllers as the current IP address.", "請確認在設置IP地址時，局域網內只有一個控制器！否則，將會把局域網中的所有控制器設置為當前IP地址。");
                table.Add("'Server IP address' is the server in the Internet network IP address. 'Server port' must be the same with 'Port' parameter in 'Network server configuration' window !", "“服務器IP地址”是服務器在Internet網絡中的IP地址。“服務器端口”必須與“網絡服務器端配置”窗口中的“端口”參數一致！");
                table.Add("Set screen IP address command", "設置顯示屏IP信息命令");
                table.Add("Change the IP address, subnet mask, gateway, port,etc, click on the <controller IP configuration>, carry on IP information set.", "更改控制器的IP地址、子網掩碼、網關、端口等IP信息，點擊“控制器IP配置”，進行IP信息設置。");
                table.Add("The option of current window <Network ID> will used for corresponding new installed software which have set net ID infos.", "當前窗口“網絡ID”中的選項用於將各控制器上已設置好的網絡ID信息對應錄入新安裝軟件。");
                table.Add("The current window <controller IP address>, <port> parameters will be used for corresponding new installed software which have set net ID infos.", "當前窗口“控制器IP地址”、“端口”參數用於將各控制器上已設置好的IP信息對應錄入新安裝軟件。");
                table.Add("Card No.", "卡序號");
                table.Add("Reset", "重置");
                table.Add("Set to same width for current row receving cards.", "設定當前列所有接收卡寬度一致。");
                table.Add("Set to same height for current row receving cards.", "設定當前行所有接收卡高度一致。");
                table.Add("Auto activation", "自動激活");
                table.Add("Before update controller, FPGA firmware, please confirm to match with the controller, FPGA version of the firmware, and please operate this function with the help of technicists from this factory!", "升級控制器、FPGA程序前請確認對應控制器、FPGA程序的版本，且由廠家專業人員在電話指導下使用該功能！");
                table.Add("Save project file!", "保存工程文件！");
                table.Add("Playing File:", "播放文件:");
                table.Add("txf", "文本");
                table.Add("txs", "字幕");
                table.Add("grd", "表格");
                table.Add("The program starting date for playing can not be larger than the end date!", "節目播放的開始日期不能大於結束日期！");
                table.Add("The program starting time for playing can not be larger than the end time!", "節目播放的開始時段不能大於結束時段！");
                table.Add("When the screen width / height less than a single receiver card, will cause not display or abnormal. At the same time we must increase the screen width / height, or reconfigured receiver card!", "當顯示屏寬度/高度小於單張接收卡時，將導致顯示黑屏或異常。此時須增大顯示屏寬度/高度，或者重新配置接收卡！");
                table.Add("You can't export project file!", "不能導出節目播放文件！");
                table.Add("Please enter the correct folder name!", "請輸入正確的文件夾名稱！");
                table.Add("Unknown", "未知");
                table.Add("The IP address information is invalid, please re-enter!", "輸入IP地址信息無效，請重新輸入！");
                table.Add("A controller has been set for the network ID, please re-set!", "已經有一控制器設定為該網絡ID，請重新設定！");
                table.Add("A controller has been set for the IP address, please re-set!", "已經有一控制器設定為該IP地址，請重新設定！");
                table.Add("Save program to USB.....", "正在保存播放文件到USB......");
                table.Add("Save program to USB success!", "保存播放文件到USB成功！");
                table.Add("Save program to USB failed!", "保存播放文件到USB失敗！");
                // The translation keeps {0} and {1} in the same order, each followed by MB. For
                // example, formatting with 120 and 80 yields a message stating 120MB for the
                // program size and 80MB of free space.
                table.Add("Save program to USB failed,do not have enough storage,program szie is {0}MB,storage now is {1}MB!", "保存播放文件到USB失敗，沒有足夠的可用空間，節目大小為{0}MB，可用空間大小為{1}MB！");
                table.Add("Please insert USB device!", "請插入USB設備！");
                table.Add("Save To USB", "保存節目到USB");
                table.Add("U disk plug and play", "U盤即插即播");
                table.Add("Import sd card play", "導入SD卡播放");
                table.Add("Storage", "存儲器");
                table.Add("Send to storage", "發送到存儲器");
                table.Add("File sent successfully!", "播放文件發送成功！");
                table.Add("File send failed!", "播放文件發送失敗！");
                table.Add("Alert Password", "修改密碼");
                table.Add("Username can't be null!", "用戶名不能為空！");
                table.Add("Username is existed!", "用戶名已存在！");
                table.Add("The password is not the same!", "密碼不壹致！");
                // Password can't be null without the exclamation mark is a separate key from the
                // later one with it. Both map to the same kind of message.
                table.Add("Password can't be null", "密碼不能為空！");
                table.Add("Password is error!", "密碼錯誤！");
                table.Add("Please select an username!", "請選擇用戶名！");
                table.Add("Username or Password is null!", "用戶名或密碼為空！");
                table.Add("Username or Password is error,please check you user info!", "用戶名或密碼錯誤，請檢查您的用戶信息！");
                table.Add("Controller model mismatch, file send failed!", "控制器型號不匹配，播放文件發送失敗！");
                table.Add("Screen size does not match, play file send failed!", "屏參大小不匹配，播放文件發送失敗！");
                table.Add("Working with TCP connection to control card...", "正在與控制器建立TCP連接......");
                table.Add("Are logining control card...", "正在登陸控制器......");
                table.Add("Is Ping control card...", "正在Ping控制器......");
                table.Add("Stop playing program...", "正在停止播放文件......");
                table.Add("Is checking control card storage medium...", "正在查詢控制器存儲介質列表......");
                table.Add("Is checking SD card infos in control card...", "正在查詢控制器中SD卡信息......");
                table.Add("upload file to the program control card...", "正在上傳播放文件到控制器......");
                table.Add("FTP upload play file failed!", "FTP上傳播放文件失敗！");
                table.Add("TCP connection control card failed!", "TCP連接控制器失敗！");
                table.Add("Logining control card failed!", "登陸控制器失敗！");
                table.Add("Synchronize playing file data failed!", "同步播放文件數據失敗！");
                table.Add("Control card is set program list......", "控制器正在設置播放列表......");
                table.Add("Playing program......", "正在播放文件......");
                table.Add("Set playing list failed!", "控制器設置播放列表失敗！");
                table.Add("Check control card specified storage medium information failed!", "查詢控制器指定存儲介質信息失敗！");
                table.Add("Check control card storage media list failed!", "查詢控制器存儲介質列表失敗！");
                table.Add("Stop playing program failed!", "停止播放文件失敗！");
                table.Add("Ping control card failed!", "Ping控制器失敗！");
                table.Add("There is no selected program under this screen, please send again after selected program!", "該顯示屏下目前沒有選中的節目，請重新選中要發送的節目後再發送！");
                table.Add("No area or there's no playing files in the area!", "節目無區域或區域不存在播放文件！");
                table.Add("All the programs in reset parameters controller will be deleted, delete timer switches and to restore the maximum brightness, continue?", "重置屏參控制器上的所有節目信息將被刪除、清除定時開關、恢復最大亮度，繼續嗎？");
                table.Add("Playing SD", "播放SD卡文件");
                table.Add("Playing USB", "播放U盤文件");
                table.Add("Save play files to USB", "保存播放文件到USB");
                table.Add("USB play mode", "U盤播放模式");
                table.Add("Please select a storage", "請選擇存儲介質");
                table.Add("The current storage medium", "當前存儲介質");
                table.Add("Don't have any available storage medium!", "沒有可用的存儲介質!");
                table.Add("Disk drives", "磁盤驅動器");
                table.Add("Controller model mismatch!", "控制器型號不匹配！");
                table.Add("Check controller Attribute failed!", "查詢控制器屬性失敗！");
                table.Add("Switching to SD card play......", "正在切換到SD卡播放......");
                table.Add("Switching to U disk play......", "正在切換到U盤播放......");
                table.Add("Play SD files successfully!", "播放SD卡文件成功！");
                table.Add("Play SD files failed!", "播放SD卡文件失敗！");
                table.Add("Play U disk files successfully!", "播放U盤文件成功！");
                table.Add("Play U disk files failed!", "播放U盤文件失敗！");
                table.Add("Continuously Move Up", "向上連移");
                table.Add("Continuously Move Down", "向下連移");
                table.Add("Continuously Move Left", "向左連移");
                table.Add("Continuously Move Right", "向右連移");
                table.Add("Four Corner Out(Rectangle)", "中間向四周(矩形)");
                table.Add("Right RollIn", "向右拉伸");
                table.Add("ZoomOut Tail", "中心缩小");
                // All three placeholders appear in the translation in their original order, so
                // string.Format fills {0} with the storage name, then {1} and {2} with the two
                // sizes.
                table.Add("Send play file failed,{0} do not have enough storage,play file szie is {1}MB,storage now is {2}MB!", "發送播放文件失敗,{0}沒有足夠的可用空間，節目大小為{1}MB，可用空間大小為{2}MB！");
                table.Add("Check the controller directory information", "檢查控制器目錄信息");
                table.Add("Please input keywords!", "請輸入關鍵字！");
                table.Add("Search to complete!", "搜索完畢！");
                table.Add("Search is completed, there is no similar nodes.", "搜索完畢，不存在相似節點。");
                table.Add("DA default polarity is positive polarity, OE polarity is active low, 138, red, green and blue color in the order of Red 1 Green 2 Blue 3.", "描述缺省為數據正極性，OE低有效，138行譯碼，紅綠藍數據排序為紅1綠2藍3。");
                table.Add("Start server failed!", "啓動服務器失敗！");
                table.Add("IP can't be null!", "IP地址不能爲空！");
                table.Add("FTP server Information", "FTP服務器信息");
                table.Add("FTP server IP address", "FTP服務器IP地址");
                table.Add("FTP server port", "FTP服務器端口");
                table.Add("FTP directory (you can use letters, numbers, underline, multi-level directory using the '/' separator)", "FTP目錄(可使用字母、數字、下劃線，多級目錄用'/'分隔)");
                table.Add("Local IP", "本機IP");
                table.Add("FTP server ready to synchronize data to the controller", "預備同步FTP服務器數據到控制器");
                // The translation keeps ({0}%) at its end. Formatting with 35 places 35% inside
                // the parentheses, as in the English text.
                table.Add("Is synchronous FTP server data to the controller({0}%)", "正在同步FTP服務器數據到控制器({0}%)");
                // {0} sits between the characters of the translation, so a formatted value such as
                // 3 stays inside the sentence rather than at its end.
                table.Add("Probably need {0} minutes", "大概需{0}分鐘");
                table.Add("Controller download play file failed!", "控制器下載播放文件失敗!");
                table.Add("Upload firmware to the FTP server", "上傳控制器程序到FTP服務器端");
                table.Add("Upload scan file to the FTP server", "上傳掃描參數文件到FTP服務器端");
                table.Add("Controller downloading play file ......", "控制器正在下載播放文件......");
                table.Add("The current controller firmware is not compatible with this software version, please upgrade to the latest version of the controller firmware.", "當前控制器程序版本與本軟件不兼容，請升級至最新版本控制器程序。");
                table.Add("Network ID can use letters, numbers, Underscore, Hyphen", "網路ID可使用字母、數字、下劃線、中劃線");
                table.Add("Please enter a 12 byte length of network ID name.", "請輸入12位有效的網絡ID編號。");
                table.Add("Unset the screen parameters!", "取消設置顯示屏參數！");
                table.Add("The current controller firmware version is consistent with the pre upgraded version, no upgrade!", "當前控制器程序版本與預升級程序版本一致，無需升級！");
                table.Add("MAC address configuration", "MAC地址配置");
                table.Add("Be sure to use this feature, the LAN is only one controller! Otherwise, it will put all of the LAN controller is set to the current IP address.", "請確定在使用此功能時，局域網內只有一個控制器！否則，將會把局域網中的所有控制器設置為當前IP地址。");
                table.Add("Be sure to use this feature, the LAN is only one controller! Otherwise, it will put all of the LAN controller is set to the current MAC address.", "請確定在使用此功能時，局域網內只有一個控制器！否則，將會把局域網中的所有控制器設置為當前MAC地址。");
                table.Add("Auto refresh", "自動刷新");
                table.Add("Click button, the program automatically generates a new MAC address", "點此按鈕程序會自動刷新生成一個新的MAC地址");
                table.Add("Send command to set the screen MAC information", "設置顯示屏MAC信息命令");
                table.Add("Enter the MAC address information is invalid, please re-enter!", "輸入MAC地址信息無效，請重新輸入！");
                table.Add("UDP broadcast initial failed!", "UDP廣播初始失敗！");
                table.Add("Check the screen MAC information command", "查詢當前顯示屏MAC信息命令");
                table.Add("Switching controller work path ......", "正在切換控制器工作目錄 ......");
                table.Add("Heavenly Stems", "顯示天幹");
                table.Add("Lunar Calendar", "顯示農歷");
                table.Add("Solar Terms", "顯示節氣");
                table.Add("Add Luar Zone", "添加農歷區");
                table.Add("Restarting controller firmware( about {0} seconds ) ......", "正在重新啟動控制器程序( 大概需{0}秒 )......");
                // Both placeholders are kept. string.Format with A and 3 yields A,第3個接收卡, with the
                // comma copied from the key unchanged.
                table.Add("{0},{1}th receiving card", "{0},第{1}個接收卡");
                // The single placeholder sits between the two characters of the translation.
                // Formatting with 5 gives 第5個接收卡.
                table.Add("{0}th receiving card", "第{0}個接收卡");
                table.Add("Accumulation", "計時累加");
                table.Add("More Colors...", "更多顏色 ...");
                table.Add("Export screen parameter function, the only export screen parameters, commonly used software configuration information.", "導出屏幕參數功能，只導出顯示屏參數、軟件常用配置信息。");
                table.Add("Import screen parameter function, the only import screen parameters, commonly used software configuration information.", "導入屏幕參數功能，只導入顯示屏參數、軟件常用配置信息。");
                table.Add("Importing screen parameter file", "導入屏幕參數文件");
                table.Add("Screen parameter file is invalid!", "導入的屏幕參數文件無效！");
                table.Add("Screen parameter file is incomplete!", "導入的屏幕參數文件不完整！");
                table.Add("Exporting screen parameter file", "導出屏幕參數文件");
                table.Add("After the import screen parameter functions in the software program information will be cleared! Continue?", "執行導入屏幕參數功能後軟件中的節目信息將被清空！繼續嗎？");
                table.Add("project file invalid!", "工程文件無效!");
                table.Add("Can only open the project file in the directory of [{0}] !", "只能打開[{0}]此目錄下的工程文件!");
                table.Add("Import screen parameter", "導入屏幕參數");
                table.Add("Export screen parameter", "導出屏幕參數");
                table.Add("After the firmware update, the controller may be deleted of all the program information, continue?", "升級控制器程序後，控制器所有節目信息可能被刪除，繼續嗎？");
                table.Add("File no exists,[{0}].", "文件不存在，[{0}].");
                // This key and the one after it differ only in whether a {0}, prefix is present.
                // Each translation keeps exactly the placeholders of its own key, so formatting
                // each with its own argument count works.
                table.Add("Detected {0},{1}th receiving card network cable connection is unstable, please try again!", "檢測到{0},第{1}個接收卡網線連接不穩定，請重試！");
                table.Add("Detected {0}th receiving card network cable connection is unstable, please try again!", "檢測到第{0}個接收卡網線連接不穩定，請重試！");
                table.Add("New Program file", "新建節目文件");
                table.Add("Open Program file", "打開節目文件");
                table.Add("Program file Save As", "節目文件另存為");
                // Save As is distinct from the earlier Save as because of case, and maps to a
                // different translation.
                table.Add("Save As", "另存");
                table.Add("Project file Save As", "播放文件另存為");
                table.Add("Dynamic DNS", "動態域名");
                table.Add("Dynamic DNS information", "動態域名信息");
                table.Add("Dynamic DNS mode", "動態域名模式");
                table.Add("The current window <Dynamic DNS>, <port> parameters will be used for corresponding new installed software which have set net ID infos.", "當前窗口“動態域名”、“端口”參數用於將各控制器上已設置好的IP信息對應錄入新安裝軟件。");
                table.Add("Dynamic DNS mode with BX-3G industrial wireless router(CDMA2000) used together!", "動態域名模式須配合BX-3G工業無線路由器(CDMA2000)一同使用！");
                table.Add("transparent", "透明");
                table.Add("Window Alpha", "窗口透明度");
                table.Add("A controller has been set for the DNS, please re-set!", "已經有一控制器設定為該域名，請重新設定！");
                table.Add("Sure you want to create play file for {0}?", "確定要為{0}新建播放文件嗎？");
                table.Add("Graphic area overlap, text and table support only part of a display effects.", "圖文區重疊時，文本和表格僅支持部分顯示特效。");
                table.Add("Success", "成功");
                table.Add("Failed", "失敗");
                table.Add("Set Group Volume", "群組音量調節");
                table.Add("Select Screen", "顯示屏選擇");
                // The four placeholders come out as two bracketed ranges, [{0}-{1}] and [{2}-{3}],
                // in the same order in both texts. The caller's four arguments therefore land in
                // the same slots after translation.
                table.Add("Current time switch [{0}-{1}] and [{2}-{3}] of the timer switch time of the range of nesting conflict,re-edit!", "當前設定的定時開關[{0}-{1}]與[{2}-{3}]的定時開關時段範圍有嵌套衝突,請重新編輯！");
                table.Add("Uploading switch screen file to control card...", "正在上傳屏幕定時開關文件...");
                table.Add("FTP upload switch screen file failed!", "上傳屏幕定時開關文件失敗！");
                table.Add("Add Temperature Zone", "添加溫度區");
                table.Add("Add Humidity Zone", "添加濕度區");
                table.Add("Add Noise Zone", "添加噪聲區");
                table.Add("Temperature", "溫度");
                table.Add("Humidity", "濕度");
                table.Add("Noise", "噪聲");
                // Each Can't Add message below names a panel type in one word, with a space before
                // the exclamation mark. That space is part of each key and must be present in a
                // lookup.
                table.Add("Each two time group can not be nested.", "每組開關機時間值之間不得互相嵌套。");
                table.Add("Can't Add TemperaturePanel !", "不能添加溫度區!");
                table.Add("Can't Add HumidityPanel !", "不能添加加溫濕度區!");
                table.Add("Can't Add NoisePanel !", "不能添加噪聲區!");
                table.Add("Can't Add LightPanel !", "不能添加亮度區!");
                table.Add("sensor type", "傳感器類型");
                table.Add("Temperature unit", "溫度單位");
                table.Add("Correction value", "修正值");
                table.Add("Value width", "傳感值寬度");
                table.Add("unit scale", "單位顯示比例");
                table.Add("Normal color", "正常值顔色");
                table.Add("Conditions", "條件");
                table.Add("Threshold", "報警");
                table.Add("Threshold color", "報警值顔色");
                table.Add("Limit value", "報警值");
                // The unit keys differ only by the bracketed suffix. The ℃ and ℉ symbols are
                // copied unchanged into the translations.
                table.Add("Degree Celsius(℃)", "攝氏度(℃)");
                table.Add("Degree Fahrenheit(℉)", "華氏度(℉)");
                table.Add("Degree Celsius(None)", "攝氏度(無)");
                table.Add("Degree Fahrenheit(None)", "華氏度(無)");
                table.Add("Interger", "整數型");
                table.Add("Float", "浮點型");
                table.Add("Less than", "小于");
                table.Add("Greater than", "大于");
                table.Add("Relative humidity(%RH)", "相對濕度(%RH)");
                table.Add("sensor address", "傳感器地址");
                table.Add("board address", "功能板地址");
                table.Add("Humiture", "溫濕度");
                table.Add("Light Sensor", "亮度傳感器");
                table.Add("Electric Relay", "繼電器");
                table.Add("Sound Level Met", "聲級計");
                table.Add("Temperature Port", "溫度端口");
                table.Add("Humiture Port", "溫濕度端口");
                table.Add("Noise Port", "噪音端口");
                table.Add("Decibel(dB)", "分貝(dB)");
                table.Add("Decibel(None)", "分貝(無)");
                table.Add("Noise unit", "噪音單位");
                table.Add("Humidity(%RH)", "濕度(%RH)");
                table.Add("Light", "亮度");
                table.Add("Humidity(None)", "濕度(無)");
                table.Add("Humidity unit", "濕度單位");
                table.Add("unit scale(%)", "單位顯示比例(%)");
                table.Add("Threshold setting", "報警設置");
                // These keys use VAN in capitals, except Login Van server failed!, which uses
                // mixed case. Each is matched exactly as written here.
                table.Add("Init VAN server failed!", "初始化雲服務失敗！");
                table.Add("Start VAN server failed!", "啓動雲服務失敗！");
                table.Add("Login Van server failed!", "登陸雲服務失敗！");
                // This key ends with an exclamation mark and so is distinct from the earlier
                // Password can't be null, whose translation uses a different character form.
                table.Add("Password can't be null!", "密碼不能爲空！");
                table.Add("Share Program", "共享節目");
                table.Add("Cancel Share Program", "取消共享節目");
                table.Add("Delete Share Program", "刪除共享節目");
                table.Add("Share", "共享");
                table.Add("VAN Server configuration", "雲服務配置");
                table.Add("VAN mode", "雲模式");
                table.Add("VAN server Information", "雲服務信息");
                table.Add("VAN server IP", "雲服務IP");
                table.Add("VAN server port", "雲服務端口");
                // Correction maps to the same translation as the earlier Correction value key.
                // Both keys stay in the table, and each lookup finds its own entry.
                table.Add("Correction", "修正值");
                table.Add("LedshowYQ 2015 ASYNC Media Editor", "LedshowYQ 2015多媒體編輯軟件");
                table.Add("Barcode", "條形碼");
                table.Add("Alias", "別名");
                table.Add("Search receiver card", "檢測接收卡");
                // The placeholder sits at the end of both texts. Formatting with 2 yields 顯示幕2.
                table.Add("Screen {0}", "顯示幕{0}");
                table.Add("receiver card {0}", "接收卡{0}");
                // Row count and Col count here differ in case from the earlier Row Count and Col
                // Count, so they are new keys, and their translations differ from the earlier
                // ones.
                table.Add("Row count", "垂直卡數");
                table.Add("Col count", "水準卡數");
                table.Add("Output offset", "數據組交換");
                table.Add("Did not search the receiver card!", "沒有檢測到接收卡！");
                table.Add("Did not search the multi function card!", "沒有檢測到功能卡！");
                // Port 1 and Port 2 share the translations stored for Network port 1 and Network
                // port 2. They are separate keys.
                table.Add("Port 1", "網口1");
                table.Add("Port 2", "網口2");
                // The key has a space on both sides and the translation has none. Text built by
                // joining strings around this value therefore loses those spaces.
                table.Add(" Port ", "網口");
                table.Add("Erase receiver card flash information", "擦除接收卡Flash資訊");
                table.Add("Erase controller Flash Information", "擦除控制器Flash資訊");
                table.Add("The controller type is non-conforming , if continue, it will updated individually, but the process will be very slow. Or, please modify it, update again.", "檢測到系統連接的接收卡控制器型號與預升級的接收卡控制器型號不一致，如繼續將逐個升級，但過程會非常慢。否則去掉不同型號接收卡控制器，再重新進行升級。");
                table.Add("Send to receiver card", "加載到接收卡");
                // The translation keeps ({0}) after the card count, so a formatted value such as 8
                // reads as (8) in the same place as in the English text.
                table.Add("Detect system is connected with the receiver card number less than the current number of software settings ({0}) to receiver card, please re-confirm!", "檢測到系統連接接收卡數量小於當前軟體設置的接收卡數量({0})，請重新確認！");
                table.Add("The software is not set receiver card, please re-confirm!", "軟體中沒有設置接收卡，請重新確認！");
                table.Add("Recommend Mode", "推薦模式");
                table.Add("Video(High Refresh)", "拍攝模式(高刷)");
                table.Add("Text Mode", "文本模式");
                table.Add("Video Mode", "拍攝模式");
                // The English key wraps {0} in spaced parentheses, while the translation puts {0}
                // straight after the text. Both still carry exactly one slot for string.Format.
                table.Add("Switch the screen display mode( {0} )", "切換顯示屏的顯示模式{0}");
                table.Add("Please select a logo file!", "請選擇Logo文件！");
                // Set only after the last Add returns. Any exception above leaves the flag false,
                // and the next call starts the fill again from the first key.
                TableInitialized = true;
            }
        }

        /// <summary>
        /// Returns a new, empty Hashtable on every call, so changes a caller makes to one result do
        /// not carry into the next. No msgid here has a plural form, which matches the single form
        /// in PluralForms.
        /// </summary>
        public static Hashtable GetMsgidPluralTable()
        {
            Hashtable table = new Hashtable();
            return table;
        }
    }
}
