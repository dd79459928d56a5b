/*
 * Pairs a string key with an untyped object value; the constructor sets both, and both stay
 * mutable through their properties.
 */
using UnityEngine;

namespace Global
{
    public class KayValuesUpdate
    {
        private string _Key;
        private object _Values;
        public string Key { get { return _Key; } set { _Key = value; } }
        public object Values { get { return _Values; } set { _Values = value; } }

        public KayValuesUpdate(string key,object Values)
        {
            _Key = key;
            _Values = Values;
        }
    }
}
