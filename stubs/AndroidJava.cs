// Stand-in for Unity's Android Java bridge (AndroidJavaObject, AndroidJavaClass): a Java class that
// the scripts name is the C# class in stubs/ with the same full name, namespace for package, and
// its members are called by name through reflection.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly Type type;
        readonly object instance;

        AndroidJavaObject(Type type, object instance)
        {
            this.type = type;
            this.instance = instance;
        }

        // A new instance of the named class.
        public AndroidJavaObject(string className, params object[] args)
        {
            type = Find(className);
            instance = Activator.CreateInstance(type, Unwrap(args));
        }

        protected AndroidJavaObject(Type type) : this(type, null)
        {
        }

        protected static Type Find(string className)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
            if (type == null)
                throw new Exception("java.lang.ClassNotFoundException: " + className);
            return type;
        }

        static object[] Unwrap(object[] args)
        {
            return args.Select(a => a is AndroidJavaObject ? ((AndroidJavaObject)a).instance : a).ToArray();
        }

        static T Wrap<T>(object result)
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(result.GetType(), result) : (T)result;
        }

        object Invoke(string methodName, object[] args)
        {
            return type.GetMethod(methodName).Invoke(instance, Unwrap(args));
        }

        public void Call(string methodName, params object[] args) { Invoke(methodName, args); }
        public T Call<T>(string methodName, params object[] args) { return Wrap<T>(Invoke(methodName, args)); }
        public void CallStatic(string methodName, params object[] args) { Invoke(methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { return Wrap<T>(Invoke(methodName, args)); }
        public T GetStatic<T>(string fieldName) { return Wrap<T>(type.GetField(fieldName).GetValue(null)); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(Find(className))
        {
        }
    }
}
