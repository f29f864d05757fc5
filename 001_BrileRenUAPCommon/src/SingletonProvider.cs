/*
 * Exposes one shared instance per type T, created on first read of Instance.
 */
namespace BrileRen.UAP.Common
{
    using System;

    public class SingletonProvider<T> where T : new()
    {
        public SingletonProvider() { }

        public static T Instance
        {
            get { return SingletonCreator.instance; }
        }

        private class SingletonCreator // 实例创建器
        {
            static SingletonCreator() { }

            // 实例化静态字段
            internal static readonly T instance = default(T) is null ? Activator.CreateInstance<T>() : default(T);

        }
    }
}
