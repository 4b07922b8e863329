/*
 * Turns a comma-separated string or a string array into a Hashtable that maps zero-based positions
 * to item text, hands that table to the base converter through the inherited myhash, and records a
 * selected index in value. The YBComboItem attribute keeps the raw item text and builds such a
 * converter from it.
 */
using System;
using System.Collections;

namespace ValneFen.UIDesignAttri
{
    public class YBComboItemConvert : YBComboBoxItemTypeConvert
    {
        private Hashtable hash;
        /// <summary>
        /// Publishes the table built by a constructor into the inherited myhash; after the
        /// parameterless constructor hash is still null, so calling this sets myhash to null.
        /// </summary>
        public override void GetConvertHash()
        {
            this.myhash = hash;
        }

        public YBComboItemConvert()
        {

        }

        public YBComboItemConvert(string str)
        {
            hash = new Hashtable();
            // For example "Red,Green" gives key 0 for "Red" and key 1 for "Green".
            string[] ref_str = str.Split(new char[] { ',' });
            for (int i = 0; i < ref_str.Length; i++)
            {
                hash.Add(i, ref_str[i]);
            }

            this.GetConvertHash();
            this.value = 0;

        }
        public YBComboItemConvert(string[] str_arr)
        {
            hash = new Hashtable();
            foreach (string ss in str_arr)
            {
                // Using hash.Count as the key gives the same 0, 1, 2… keys as the indexed loop in
                // the string constructors.
                hash.Add(hash.Count, ss);
            }
            this.GetConvertHash();
            this.value = 0;
        }
        public int value
        {
            get;
            set;
        }
        public YBComboItemConvert(string str, int s)
        {
            hash = new Hashtable();
            string[] ref_str = str.Split(new char[] { ',' });
            for (int i = 0; i < ref_str.Length; i++)
            {
                hash.Add(i, ref_str[i]);
            }
            this.GetConvertHash();
            // s is stored as given and is not checked against the number of items.
            this.value = s;
        }

    }

    public class YBComboItem : Attribute
    {
        public string _ComboItem;
        public string[] _comboItems;
        public YBComboItem(string comboItem)
        {
            _ComboItem = comboItem;
            YBComboItemConvert c = new YBComboItemConvert(_ComboItem);
        }

        public YBComboItem(string[] comboItems)
        {
            _comboItems = comboItems;
            YBComboItemConvert c = new YBComboItemConvert(_comboItems);
        }
    }
}
