// Stand-in for the UnityScript runtime library that the converted scripts call.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array : List<object>
    {
        public int length => Count;

        public void push(object item) => Add(item);

        public override string ToString() => string.Join(",", this);
    }
}
