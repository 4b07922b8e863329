/*
 * Declares an empty serializable class with only a parameterless constructor.
 */
using System;

namespace ValneFen.YBProgram
{
    [Serializable]
    class ScreenConnection
    {
        public ScreenConnection()
        { }
    }
}
