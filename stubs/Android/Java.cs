// Stand-in for Mono.Android: the Java.Lang base types the app derives from or wraps values in.
using System;

namespace Java.Lang
{
    public class Object
    {
        readonly object value;

        public Object()
        {
        }

        Object(object value)
        {
            this.value = value;
        }

        public static implicit operator Object(string value)
        {
            return value == null ? null : new Object(value);
        }

        public static implicit operator Object(int value)
        {
            return new Object(value);
        }

        public override string ToString()
        {
            return value != null ? value.ToString() : base.ToString();
        }

    }

    public interface IRunnable
    {
        void Run();
    }

    public class Runnable : Object, IRunnable
    {
        readonly Action handler;

        public Runnable(Action handler)
        {
            this.handler = handler;
        }

        public void Run()
        {
            handler();
        }
    }
}

namespace Java.Lang.Reflect
{
    // ItemWrap imports this namespace without calling anything in it.
    public abstract class Method : Java.Lang.Object
    {
    }
}
