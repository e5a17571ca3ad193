// Stand-in for Mono.Android: the Java.Lang base types the app derives from or wraps values in, and the java.io, java.util and java.text pieces its file log writes with.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        readonly object value;

        /// <summary>There is no Java peer here: every object has the same null handle.</summary>
        public IntPtr Handle
        {
            get { return IntPtr.Zero; }
        }

        /// <summary>The Java class of the object, by its .NET name.</summary>
        public Class Class
        {
            get { return new Class(GetType().FullName); }
        }

        public void Dispose()
        {
        }

        public static explicit operator int(Object value)
        {
            return (int)value.value;
        }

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

        /// <summary>A wrapped value (a tag of 6, a string) equals another wrapping of the same value, as Java's boxes do.</summary>
        public override bool Equals(object obj)
        {
            return value != null ? obj is Object other && Equals(value, other.value) : ReferenceEquals(this, obj);
        }

        public override int GetHashCode()
        {
            return value != null ? value.GetHashCode() : base.GetHashCode();
        }

    }

    public sealed class Class : Object
    {
        internal Class(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public sealed class Integer : Object
    {
        readonly int value;

        public Integer(int value)
        {
            this.value = value;
        }

        public static explicit operator int(Integer integer)
        {
            return integer.value;
        }

        public override bool Equals(object obj)
        {
            return obj is Integer other && other.value == value;
        }

        public override int GetHashCode()
        {
            return value;
        }
    }

    public sealed class Long : Object
    {
    }

    /// <summary>Java's exceptions are .NET exceptions here, as Xamarin makes them.</summary>
    public class Exception : System.Exception
    {
        public Exception()
        {
        }

        public Exception(string message) : base(message)
        {
        }
    }

    public class ClassNotFoundException : System.Exception
    {
        public ClassNotFoundException(string message) : base(message)
        {
        }
    }

    public class NoSuchFieldError : Exception
    {
        public NoSuchFieldError(string message) : base(message)
        {
        }
    }

    public class IllegalStateException : Exception
    {
        public IllegalStateException(string message) : base(message)
        {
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

namespace Java.IO
{
    /// <summary>An open file of the app (an asset or a file under its data folder), by its path.</summary>
    public sealed class FileDescriptor : Java.Lang.Object
    {
        internal FileDescriptor(string path)
        {
            Path = path;
        }

        internal string Path { get; }
    }

    /// <summary>A path on the device (under its data folder when the app made it).</summary>
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            AbsolutePath = System.IO.Path.GetFullPath(path);
        }

        public File(File parent, string child) : this(System.IO.Path.Combine(parent.AbsolutePath, child))
        {
        }

        public string AbsolutePath { get; }

        public string Path
        {
            get { return AbsolutePath; }
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(AbsolutePath); }
        }

        public bool Exists()
        {
            return System.IO.File.Exists(AbsolutePath) || System.IO.Directory.Exists(AbsolutePath);
        }

        public string Parent
        {
            get { return System.IO.Path.GetDirectoryName(AbsolutePath); }
        }

        public bool CreateNewFile()
        {
            if (Exists())
            {
                return false;
            }
            System.IO.File.Create(AbsolutePath).Dispose();
            return true;
        }

        public bool Mkdirs()
        {
            System.IO.Directory.CreateDirectory(AbsolutePath);
            return true;
        }

        public long Length()
        {
            return System.IO.File.Exists(AbsolutePath) ? new System.IO.FileInfo(AbsolutePath).Length : 0;
        }

        public bool Delete()
        {
            if (!System.IO.File.Exists(AbsolutePath))
            {
                return false;
            }
            System.IO.File.Delete(AbsolutePath);
            return true;
        }

        public override string ToString()
        {
            return AbsolutePath;
        }
    }

    public class FileNotFoundException : System.IO.FileNotFoundException
    {
        public FileNotFoundException(string message) : base(message)
        {
        }
    }
}

namespace Java.IO
{
    public class FileOutputStream : Java.Lang.Object
    {
        readonly System.IO.FileStream stream;

        public FileOutputStream(File file)
        {
            stream = System.IO.File.Create(file.AbsolutePath);
        }

        public void Write(byte[] buffer)
        {
            stream.Write(buffer, 0, buffer.Length);
        }

        public void Flush()
        {
            stream.Flush();
        }
    }
}

namespace Java.Lang
{
    public static class JavaSystem
    {
        public static long CurrentTimeMillis()
        {
            return System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}

namespace Java.Util
{
    public class Date : Java.Lang.Object
    {
        public Date(long milliseconds)
        {
            Value = System.DateTimeOffset.FromUnixTimeMilliseconds(milliseconds).LocalDateTime;
        }

        internal System.DateTime Value { get; }
    }

    public sealed class Locale : Java.Lang.Object
    {
        public static readonly Locale Us = new Locale();
    }
}

namespace Java.Text
{
    public class SimpleDateFormat : Java.Lang.Object
    {
        readonly string pattern;

        /// <summary>Java's pattern letters as .NET reads them; k (hour 1-24) is taken as H.</summary>
        public SimpleDateFormat(string pattern, Java.Util.Locale locale)
        {
            this.pattern = pattern.Replace('k', 'H');
        }

        public string Format(Java.Util.Date date)
        {
            return date.Value.ToString(pattern, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
