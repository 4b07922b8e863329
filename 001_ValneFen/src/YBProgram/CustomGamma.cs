/*
 * Holds a single serializable integer field, custom_table, and has no behaviour.
 */
namespace ValneFen.YBProgram
{
    using System;

    [Serializable]
    public class CustomGamma
    {
        public int custom_table;
    }
}
