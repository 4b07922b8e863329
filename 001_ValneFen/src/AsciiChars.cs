namespace ValneFen
{
    /// <summary>
    /// Characters the MAC address boxes accept: hex digits, Backspace and Enter.
    /// </summary>
    public static class AsciiChars
    {
        public const char Zero = '0';
        public const char Nine = '9';
        public const char LowercaseA = 'a';
        public const char LowercaseF = 'f';
        public const char UppercaseA = 'A';
        public const char UppercaseF = 'F';
        public const char Backspace = '\b';
        public const char CarriageReturn = '\r';
    }
}
