/*
 * Keys each string by its lowercased form but stores the original, so Item("ABC") returns "Abc" if
 * that was the string added.
 */
using System.Xml.Serialization; 

namespace Microsoft.Live.ExFxHelper 
{ 
    public class HashedStringList : HashedArrayList      
    { 
        protected override string GetKeyFromObject(object Obj)   
        {   
            return (string)Obj;   
        }   
        public new string Item(string Key)   
        {   
            return (string)base.Item(Key);   
        }   
    }  
} 
