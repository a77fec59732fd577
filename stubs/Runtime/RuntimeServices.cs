// Stand-in for the Boo runtime (Boo.Lang) under Unity's scripts, which no registry serves.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // An engine object is false once destroyed.
        public static bool ToBool(object value)
        {
            if (value is UnityEngine.Object) return (UnityEngine.Object)value;
            if (value is bool) return (bool)value;
            return value != null;
        }

        public static object Coerce(object value, Type toType) { return Convert.ChangeType(value, toType); }

        // A destroyed engine object equals null.
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs is UnityEngine.Object || rhs is UnityEngine.Object)
                return ReferenceEquals(lhs, rhs) || !ToBool(lhs) && !ToBool(rhs);
            return Equals(lhs, rhs);
        }
    }
}
