/*
 * Wraps Windows Kernel32 locale and MUI language functions through P/Invoke and turns their native
 * results into .NET strings, string arrays and enum values. The constants are flag values passed
 * to those functions through their dwFlags parameters. The class holds no fields, so its members
 * can be called in any order. Locale names are read into fixed-size StringBuilder buffers.
 * Preferred-language lists are fetched with a size query followed by a fill call and then split on
 * null characters, and the setters join string arrays into the same null-separated form.
 * YB_Get_Language_Type builds on UserDefaultLangID and maps the user's language ID to the
 * program's own language enum.
 */
using System;
using System.Runtime.InteropServices ;
using System.Text ;


namespace ValneFen.Language
{
    
    
    public static class MUI
    {
        
        /// <summary>
        /// Used both as the StringBuilder capacity and as the character count passed to the
        /// locale-name calls, so the size reported to the native side matches the buffer that was
        /// allocated.
        /// </summary>
        public const int LOCALE_NAME_MAX_LENGTH = 85 ;
        
        /// <summary>
        /// Values such as 16, 32 and 64 appear in more than one group because each group belongs to
        /// a different function's dwFlags, so only combine flags meant for the same call.
        /// </summary>
        public const uint MUI_LANGUAGE_ID = 4;
        
        public const uint MUI_LANGUAGE_NAME = 8; 
        
        public const uint MUI_MERGE_SYSTEM_FALLBACK = 16; 
        
        public const uint MUI_MERGE_USER_FALLBACK = 32; 
        
        /// <summary>
        /// Combines both merge flags into one mask: 16 + 32 = 48.
        /// </summary>
        public const uint MUI_UI_FALLBACK = (MUI_MERGE_SYSTEM_FALLBACK + MUI_MERGE_USER_FALLBACK); 
        
        public const uint MUI_THREAD_LANGUAGES = 64; 
        
        public const uint MUI_CONSOLE_FILTER = 256; 
        
        public const uint MUI_COMPLEX_SCRIPT_FILTER = 512;
        
        public const uint MUI_RESET_FILTERS = 1; 
        
        public const uint MUI_USER_PREFERRED_UI_LANGUAGES = 16; 
        
        public const uint MUI_USE_INSTALLED_LANGUAGES = 32; 
        
        public const uint MUI_USE_SEARCH_ALL_LANGUAGES = 64; 
        
        public const uint MUI_LANG_NEUTRAL_PE_FILE = 256; 
        
        public const uint MUI_NON_LANG_NEUTRAL_FILE = 512; 
        
        public const uint MUI_MACHINE_LANGUAGE_SETTINGS = 1024; 
        
        public const uint MUI_FILETYPE_NOT_LANGUAGE_NEUTRAL = 1; 
        
        public const uint MUI_FILETYPE_LANGUAGE_NEUTRAL_MAIN = 2; 
        
        public const uint MUI_FILETYPE_LANGUAGE_NEUTRAL_MUI = 4; 
        
        public const uint MUI_QUERY_TYPE = 1; 
        
        public const uint MUI_QUERY_CHECKSUM = 2; 
        
        public const uint MUI_QUERY_LANGUAGE_NAME = 4; 
        
        public const uint MUI_QUERY_RESOURCE_TYPES = 8; 

        
        public const uint MUI_FILEINFO_VERSION = 1; 


        public const uint MUI_FULL_LANGUAGE = 1; 
        
        public const uint MUI_PARTIAL_LANGUAGE = 2; 
        
        public const uint MUI_LIP_LANGUAGE = 4; 
        
        public const uint MUI_LANGUAGE_INSTALLED = 32; 
        
        public const uint MUI_LANGUAGE_LICENSED = 64; 
        
        /// <summary>
        /// The StringBuilder lets the marshaler copy the written characters back into the caller's
        /// buffer. The int result is a character count, and the wrappers below treat any value
        /// above zero as success.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int GetUserDefaultLocaleName([Out()] System.Text.StringBuilder lpLocaleName, [In()] int cchLocaleName);
        
        [DllImport("Kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int GetSystemDefaultLocaleName([Out()] System.Text.StringBuilder lpLocaleName, [In()] int cchLocaleName);
        
        [DllImport("Kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private static extern UInt16 GetUserDefaultUILanguage();
        
        [DllImport("Kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private static extern UInt16 GetSystemDefaultLangID();
        
        [DllImport("Kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private static extern UInt16 GetUserDefaultLangID();
        
        [DllImport("Kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private static extern UInt16 GetThreadUILanguage();
        
        [DllImport("Kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private static extern UInt16 SetThreadUILanguage(UInt16 LangId);
        
        /// <summary>
        /// The preferred-language imports share one shape. A null buffer with a zero length asks
        /// only for the size, and pcchLanguagesBuffer comes back holding the character count that
        /// the wrappers then allocate.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool GetUserPreferredUILanguages(uint dwFlags, out int pulNumLanguages, [Out()] char[] pwszLanguagesBuffer, ref int pcchLanguagesBuffer);
        
        [DllImport("Kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool GetSystemPreferredUILanguages(uint dwFlags, out int pulNumLanguages, [Out()] char[] pwszLanguagesBuffer, ref int pcchLanguagesBuffer);
        
        [DllImport("Kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool GetProcessPreferredUILanguages(uint dwFlags, out int pulNumLanguages, [Out()] char[] pwszLanguagesBuffer, ref int pcchLanguagesBuffer);
        
        [DllImport("Kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool GetThreadPreferredUILanguages(uint dwFlags, out int pulNumLanguages, [Out()] char[] pwszLanguagesBuffer, ref int pcchLanguagesBuffer);
        
        /// <summary>
        /// The setters take the whole list as one string in which each name is followed by a null
        /// character.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool SetProcessPreferredUILanguages(uint dwFlags, string pwszLanguagesBuffer, out int pulNumLanguages);
        
        [DllImport("Kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool SetThreadPreferredUILanguages(uint dwFlags, string pwszLanguagesBuffer, out int pulNumLanguages);


        
        /// <summary>
        /// Each property calls into Kernel32 on every read, so nothing is cached and a read
        /// reflects the current setting.
        /// </summary>
        public static ushort UserDefaultUILanguage
        {
            get
            {
                return GetUserDefaultUILanguage() ;
            }
        }
        
        public static ushort UserDefaultLangID
        {
            get
            {
                return GetUserDefaultLangID() ;
            }
        }
        
        public static ushort SystemDefaultLangID
        {
            get
            {
                return GetSystemDefaultLangID() ;
            }
        }
        
        /// <summary>
        /// Reads and writes go to the calling thread's UI language, so a value set here is not seen
        /// by other threads.
        /// </summary>
        public static ushort ThreadUILanguage
        {
            get
            {
                return GetThreadUILanguage() ;
            }
            set
            {
                SetThreadUILanguage(value) ;
            }
        }
        
        /// <summary>
        /// Returns null rather than an empty string when the call reports zero characters, so
        /// callers must check for null before using the name.
        /// </summary>
        public static string GetUserDefaultLocaleName()
        {
            System.Text.StringBuilder localeName = new StringBuilder(LOCALE_NAME_MAX_LENGTH) ;
            int length = GetUserDefaultLocaleName(localeName, LOCALE_NAME_MAX_LENGTH) ;
            if ((length > 0))
            {
                return localeName.ToString() ;
            }
            else
            {
                return null;
            }
        }

        
        /// <summary>
        /// Same pattern as GetUserDefaultLocaleName, but reads the system default locale name. It
        /// also returns null when the call reports zero characters.
        /// </summary>
        public static string GetSystemDefaultLocaleName()
        {
            System.Text.StringBuilder localeName = new StringBuilder(LOCALE_NAME_MAX_LENGTH) ;
            int length = GetSystemDefaultLocaleName(localeName, LOCALE_NAME_MAX_LENGTH) ;
            if ((length > 0))
            {
                return localeName.ToString() ;
            }
            else
            {
                return null;
            }
        }

        
        public static string[] GetUserPreferredUILanguages(uint dwFlags = MUI_LANGUAGE_NAME)
        {
            int numLanguages ;
            int bufferLength = 0;
            // The first call passes no buffer, so only the required length and the language count
            // come back. A failed call or a count of zero skips to the null result.
            if ((GetUserPreferredUILanguages(dwFlags, out numLanguages, null, ref bufferLength) && (numLanguages > 0)))
            {
                // bufferLength now holds the size reported by the first call, which covers the
                // terminating nulls that end the list.
                char[] buffer = new char[bufferLength];
                GetUserPreferredUILanguages(dwFlags, out numLanguages, buffer, ref bufferLength) ;
                string languages = new string(buffer) ;
                    char[] _charList1 = { '\u0000' } ;
                // The list ends with two nulls, and trimming every trailing null before splitting
                // keeps Split from producing empty entries. For example, "en-US\0fr-FR\0\0" trims
                // to "en-US\0fr-FR" and splits into {"en-US", "fr-FR"}.
                string trimmed = languages.TrimEnd(_charList1) ;
                    char[] _charList2 = { '\u0000' } ;
                return trimmed.Split(_charList2);
        }
        else
        {
            return null;
        }
    }

        /// <summary>
        /// Same size-then-fill pattern as GetUserPreferredUILanguages, applied to the system list.
        /// It returns null when the first call fails or reports no languages.
        /// </summary>
        public static string[] GetSystemPreferredUILanguages(uint dwFlags = MUI_LANGUAGE_NAME)
        {
            int numLanguages ;
            int bufferLength = 0;
            if ((GetSystemPreferredUILanguages(dwFlags, out numLanguages, null, ref bufferLength) && (numLanguages > 0)))
            {
                char[] buffer = new char[bufferLength];
                GetSystemPreferredUILanguages(dwFlags, out numLanguages, buffer, ref bufferLength) ;
                string languages = new string(buffer) ;
                    char[] _charList1 = { '\u0000' } ;
                string trimmed = languages.TrimEnd(_charList1) ;
                    char[] _charList2 = { '\u0000' } ;
                return trimmed.Split(_charList2);
        }
        else
        {
            return null;
        }
    }

        /// <summary>
        /// Same size-then-fill pattern, applied to the process list. It returns null when the first
        /// call fails or reports no languages.
        /// </summary>
        public static string[] GetProcessPreferredUILanguages(uint dwFlags = MUI_LANGUAGE_NAME)
        {
            int numLanguages ;
            int bufferLength = 0;
            if ((GetProcessPreferredUILanguages(dwFlags, out numLanguages, null, ref bufferLength) && (numLanguages > 0)))
            {
                char[] buffer = new char[bufferLength];
                GetProcessPreferredUILanguages(dwFlags, out numLanguages, buffer, ref bufferLength) ;
                string languages = new string(buffer) ;
                    char[] _charList1 = { '\u0000' } ;
                string trimmed = languages.TrimEnd(_charList1) ;
                    char[] _charList2 = { '\u0000' } ;
                return trimmed.Split(_charList2);
        }
        else
        {
            return null;
        }
    }

        /// <summary>
        /// Same size-then-fill pattern, applied to the calling thread's list. It returns null when
        /// the first call fails or reports no languages.
        /// </summary>
        public static string[] GetThreadPreferredUILanguages(uint dwFlags = MUI_LANGUAGE_NAME)
        {
            int numLanguages ;
            int bufferLength = 0;
            if ((GetThreadPreferredUILanguages(dwFlags, out numLanguages, null, ref bufferLength) && (numLanguages > 0)))
            {
                char[] buffer = new char[bufferLength];
                GetThreadPreferredUILanguages(dwFlags, out numLanguages, buffer, ref bufferLength) ;
                string languages = new string(buffer) ;
                    char[] _charList1 = { '\u0000' } ;
                string trimmed = languages.TrimEnd(_charList1) ;
                    char[] _charList2 = { '\u0000' } ;
                return trimmed.Split(_charList2);
        }
        else
        {
            return null;
        }
    }

        /// <summary>
        /// A null array passes null through to Kernel32. A non-null array is always sent as a
        /// string, so an empty array sends an empty string rather than null.
        /// </summary>
        public static bool SetProcessPreferredUILanguages(uint dwFlags, string[] LanguagesCollection ,out int NumLanguages)
    {
        string languages = null;
        if ((LanguagesCollection != null))
        {
            System.Text.StringBuilder builder = new StringBuilder();
            foreach (string language in LanguagesCollection)
            {
                // Null and empty entries are skipped so they cannot add an extra null into the
                // joined list. For example, {"en-US", "", "de-DE"} becomes "en-US\0de-DE\0".
                if ((string.IsNullOrEmpty(language) == false))
                {
                    builder.Append(language);
                    builder.Append('\u0000');
                }

            };
            languages = builder.ToString();
            }

            // NumLanguages is filled in by the Kernel32 call, and its bool result is returned
            // unchanged to the caller.
            return SetProcessPreferredUILanguages(dwFlags, languages, out NumLanguages) ;
    }

        /// <summary>
        /// Joins the array by the same rules as SetProcessPreferredUILanguages: null passes
        /// through, empty entries are skipped, and each name gets a null after it. The list is
        /// handed to the thread-level Kernel32 call.
        /// </summary>
        public static bool SetThreadPreferredUILanguages(uint dwFlags, string[] LanguagesCollection, out int NumLanguages)
    {
        string languages = null;
        if ((LanguagesCollection != null))
        {
            System.Text.StringBuilder builder = new StringBuilder();
            foreach (string language in LanguagesCollection)
            {
                if ((string.IsNullOrEmpty(language) == false))
                {
                    builder.Append(language);
                    builder.Append('\u0000');
                }

            };
            languages = builder.ToString();
            }

            return SetThreadPreferredUILanguages(dwFlags, languages, out NumLanguages) ;
    }

    /// <summary>
    /// 获取输出的语言类型
    /// </summary>
        public static YB_Language_Type_Enum YB_Get_Language_Type()
    {
            // English is both the starting value and the default branch, so any ID not listed
            // yields English, including regional variants of a listed language that use another
            // ID.
            YB_Language_Type_Enum LanguageType = YB_Language_Type_Enum.English;
            // This reads the user default language ID rather than UserDefaultUILanguage, so the
            // two can differ. The ushort value widens to int for the switch.
            int langId = UserDefaultLangID;
            switch (langId)
            {
                case 1028:
                    // 中文（台湾） 
                    LanguageType = YB_Language_Type_Enum.TraditionalChinese;
                    break;
                case 2052:
                    // 中文（中国）
                    LanguageType = YB_Language_Type_Enum.SimplifiedChinese;
                    break;
                case 1033:
                    // 英语
                    LanguageType = YB_Language_Type_Enum.English ;
                    break;
                case 1042:
                    // 朝鲜语
                    LanguageType = YB_Language_Type_Enum.Korean ;
                    break;
                case 1041:
                    // 日语
                    LanguageType = YB_Language_Type_Enum.Japanese ;
                    break;
                case 1036:
                    // 法语
                    LanguageType = YB_Language_Type_Enum.French ;
            break;
                case 1049:
                    // 俄罗斯
                    LanguageType = YB_Language_Type_Enum.Russian ;
            break;
                case 1054:
                    // 泰语
                    LanguageType = YB_Language_Type_Enum.Thai ;
                    break;
                case 14337:
                    // 阿拉伯语 (阿联酋)
                    LanguageType = YB_Language_Type_Enum.Arabic ;
                    break;
                case 1031:
                    // 德国
                    LanguageType = YB_Language_Type_Enum.German ;
        break;
                // Two separate IDs fall through to the same body, so either one yields Spanish.
                case 1034:
                case 3082:
                    // 西班牙
                    LanguageType = YB_Language_Type_Enum.Spanish;
        break;
                case 1046:
                    // 葡萄牙
                    LanguageType = YB_Language_Type_Enum.Portuguese ;
                    break;
                case 1066:
                    // 越南
                    LanguageType = YB_Language_Type_Enum.Vietnamese ;
                    break;
                case 1050:
                    // 克罗地亚
                    LanguageType = YB_Language_Type_Enum.Croatian;
                    break;
                case 1087:
                    // 哈萨克
                    LanguageType = YB_Language_Type_Enum.Kazakh ;
                    break;
                case 1055:
                    // 土耳其
                    LanguageType = YB_Language_Type_Enum.Turkish ;
                    break;
                default:
                     LanguageType = YB_Language_Type_Enum.English ;
                    break;
            }
            return LanguageType;
        }
    }
}
