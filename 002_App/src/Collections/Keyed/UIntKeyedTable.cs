/*
 * A Hashtable keyed by boxed uint values that returns entries as KeyedItem. Because keys are boxed
 * as uint, an entry added this way is not found through the base table with an int key of the same
 * number.
 */
namespace Collections.Keyed
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    
    
    [DefaultMember("Item")]
    internal class UIntKeyedTable : System.Collections.Hashtable
    {
        
        internal UIntKeyedTable()
        {
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        internal KeyedItem GetEntry(uint key)
        {
            // Returns null when the key is absent or the stored value is not a KeyedItem.
            return (this[((object)(key))] as KeyedItem);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        internal void SetEntry(uint key, KeyedItem value)
        {
            this[((object)(key))] = ((object)(value));
        }
        
        internal void AddEntry(uint key, KeyedItem value)
        {
            // Throws ArgumentException if the key is already present; SetEntry replaces the value
            // instead.
            this.Add(((object)(key)), ((object)(value)));
        }
        
        internal void RemoveEntry(uint key)
        {
            this.Remove(((object)(key)));
        }
        
        internal bool HasEntry(uint key)
        {
            return this.Contains(((object)(key)));
        }
        
        static UIntKeyedTable()
        {
        }
    }
}
