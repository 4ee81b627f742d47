/*
 * Keeps a name with an int and a float given at construction, and formats them into one line.
 */
using UnityEngine;
using UnityEngine.Events;

namespace LuaFramework
{
    public class TestObjectClass
    {
        public string name;
        public int value1;
        public float value2;

        public TestObjectClass(string name, int value1, float value2)
        {
            this.name = name;
            this.value1 = value1;
            this.value2 = value2;
        }

        public string ToString()
        {
            // For ("a", 1, 2f) this returns "name=a value1=1 = value2=2".
            return string.Format("name={0} value1={1} = value2={2}", name, value1, value2);
        }

    }
}
