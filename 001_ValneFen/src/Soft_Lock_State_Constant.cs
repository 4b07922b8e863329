namespace ValneFen
{
    /// <summary>
    /// Lock state of a tree node's data (soft_locked); plain int constants, as callers pass them
    /// straight to int parameters.
    /// </summary>
    public static class Soft_Lock_State_Constant
    {
        public const int UnLocked = 0;
        public const int Locked = 1;
    }
}
