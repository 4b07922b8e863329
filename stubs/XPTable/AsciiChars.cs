// Stand-in for the XPTable library's XPTable.Win32.AsciiChars: named character codes.
namespace XPTable.Win32
{
    public abstract class AsciiChars
    {
        public const char Backspace = '\b';
        public const char CarriageReturn = '\r';
        public const char Zero = '0';
        public const char Nine = '9';
        public const char UppercaseA = 'A';
        public const char UppercaseF = 'F';
        public const char LowercaseA = 'a';
        public const char LowercaseF = 'f';
    }
}
