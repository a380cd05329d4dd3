// Stand-ins for the Boo and UnityScript runtime libraries that the converted scripts call.
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // UnityScript's "+": joins the two operands as text, a null as empty.
        public static string op_Addition(object lhs, object rhs) => $"{lhs}{rhs}";
    }
}

namespace UnityScript.Lang
{
    public class Array : List<object>
    {
        public int length => Count;

        public void push(object item) => Add(item);

        public override string ToString() => string.Join(",", this);
    }
}
