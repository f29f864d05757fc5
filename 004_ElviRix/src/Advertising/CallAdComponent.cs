/*
 * Forwards calls by name, through reflection, to static methods of a type located by an
 * assembly-qualified name, so this code runs whether or not that assembly is loaded. Each public
 * wrapper passes its own name and arguments to one of two private dispatchers. The dispatchers
 * resolve the type, take the first runtime method with a matching name, invoke it with no target
 * and swallow every exception. When the type or method is absent, or the call throws, the typed
 * wrappers return false or null and the void ones do nothing.
 */
using System;
using System.Reflection;

namespace ElviRix.Advertising
{
    /// <summary>
    /// 调用反射类Advertising.AdComponent
    /// </summary>
    internal static class CallAdComponent
    {
        /// <summary>
        /// 类型名
        /// </summary>
        private const string AdComponentTypeName = "ElviRixAdComponent.AdComponent, ElviRixAdComponent, Version=255.255.255.255, Culture=neutral, PublicKeyToken=null";
        /// <summary>
        /// Each wrapper passes a string literal that must match the target method's name exactly; a
        /// mismatch is not reported and just yields the default result.
        /// </summary>
        public static bool A(string a)
        {
            return CallAdComponentMethod<bool>("A", a);
        }
        public static string B(string a, string b, string c)
        {
            return CallAdComponentMethod<string>("B", a, b, c);
        }
        public static string C(string a, string b, string c)
        {
            return CallAdComponentMethod<string>("C", a, b, c);
        }
        /// <summary>
        /// Because a is typed object, it becomes the single element of the params array, even when
        /// it is null or itself an array.
        /// </summary>
        public static void D(object a)
        {
            CallAdComponentMethod("D", a);
        }
        public static void E()
        {
            CallAdComponentMethod("E");
        }
        public static string F(string a, string b, string c)
        {
            return CallAdComponentMethod<string>("F", a, b, c);
        }
        public static void G(string a, string b, string c)
        {
            CallAdComponentMethod("G", a, b, c);
        }
        public static void H(string a)
        {
            CallAdComponentMethod("H", a);
        }
        public static string I(string a)
        {
            return CallAdComponentMethod<string>("I", a);
        }
        public static bool J()
        {
            return CallAdComponentMethod<bool>("J");
        }
        public static void K(string a, string b, string c)
        {
            CallAdComponentMethod("K", a, b, c);
        }
        public static bool L()
        {
            return CallAdComponentMethod<bool>("L");
        }
        public static string M(string a)
        {
            return CallAdComponentMethod<string>("M", a);
        }

        /// <summary>
        /// 检查是否引用了Advertising项目
        /// </summary>
        /// <returns></returns>
        public static bool CheckAdComponentReferenced()
        {
            // Type.GetType with this overload returns null rather than throwing when the type
            // cannot be found.
            var type = Type.GetType(AdComponentTypeName);
            return type != null;
        }

        #region internal methods

        /// <summary>
        /// 调用AdComponent的指定方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="methodName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private static T CallAdComponentMethod<T>(string methodName, params object[] parameters)
        {
            try
            {
                // The type is resolved again on every call; nothing is cached.
                var adComponentType = Type.GetType(AdComponentTypeName);
                if (adComponentType != null)
                {
                    MethodInfo method = null;
                    // GetRuntimeMethods also lists non-public, instance and inherited methods.
                    // Only the name is compared, so among overloads the first one enumerated wins
                    // whatever its parameter count.
                    var methods = adComponentType.GetRuntimeMethods();
                    foreach (var m in methods)
                    {
                        if (m.Name == methodName)
                        {
                            method = m;
                            break;
                        }
                    }

                    if (method != null)
                    {
                        // The null target only works for static methods. An instance match, a
                        // wrong argument count or a throwing callee raises an exception that the
                        // empty catch absorbs.
                        var result = method.Invoke(null, parameters);
                        if (result != null)
                        {
                            // If the returned value is not a T, this cast throws
                            // InvalidCastException, which is also swallowed and leads to
                            // default(T).
                            return (T)result;
                        }
                    }
                }
            }
            catch
            {
            }

            // Reached when the type or method is missing, when the method returns null or void, or
            // when anything threw; the result is false for bool and null for string.
            return default(T);
        }

        /// <summary>
        /// 调用AdComponent的指定方法
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private static void CallAdComponentMethod(string methodName, params object[] parameters)
        {
            try
            {
                var adComponentType = Type.GetType(AdComponentTypeName);
                if (adComponentType != null)
                {
                    MethodInfo method = null;
                    var methods = adComponentType.GetRuntimeMethods();
                    foreach (var m in methods)
                    {
                        if (m.Name == methodName)
                        {
                            method = m;
                            break;
                        }
                    }

                    if (method != null)
                    {
                        method.Invoke(null, parameters);
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
