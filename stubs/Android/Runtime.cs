/*
 * Stand-in for the Java bridge of Mono.Android (Android.Runtime, Java.Interop, Java.Lang and the
 * Java classes the binding passes along): the members the app and the PayPal binding call. There
 * is no Java side here, so every JNI call that would give an object gives null or a zero handle,
 * and every other call zero or false. The type manager keeps the packages' type registrations
 * that the runtime hands it at start, and really looks Java names up in them.
 */
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
            : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; private set; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public interface IJavaObject
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    public struct JValue
    {
        readonly IntPtr l;
        readonly bool z;

        public JValue(IntPtr value)
        {
            l = value;
            z = false;
        }

        public JValue(bool value)
        {
            l = IntPtr.Zero;
            z = value;
        }

        public JValue(IJavaObject value)
            : this(value == null ? IntPtr.Zero : value.Handle)
        {
        }
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle) { return cachedJniClassHandle; }
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) { return IntPtr.Zero; }
        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) { return IntPtr.Zero; }
        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) { return IntPtr.Zero; }
        public static IntPtr GetStaticObjectField(IntPtr kls, IntPtr fieldID) { return IntPtr.Zero; }
        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID) { return IntPtr.Zero; }
        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, JValue* args) { return IntPtr.Zero; }
        public static bool CallBooleanMethod(IntPtr obj, IntPtr methodID) { return false; }
        public static IntPtr CallStaticObjectMethod(IntPtr kls, IntPtr methodID) { return IntPtr.Zero; }
        public static IntPtr CallStaticObjectMethod(IntPtr kls, IntPtr methodID, JValue* args) { return IntPtr.Zero; }
        public static void CallStaticVoidMethod(IntPtr kls, IntPtr methodID, JValue* args) { }
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* args) { return IntPtr.Zero; }
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* args) { return IntPtr.Zero; }
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* args) { }
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* args) { }
        public static IntPtr NewString(string text) { return IntPtr.Zero; }
        public static string GetString(IntPtr value, JniHandleOwnership transfer) { return null; }
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) { return null; }
        public static void DeleteLocalRef(IntPtr jobject) { }
    }

    /// <summary>
    /// Resource ids come from the app's designer file as they are, so there is nothing to update.
    /// </summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly List<KeyValuePair<string, Converter<string, Type>>> packages = new List<KeyValuePair<string, Converter<string, Type>>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (TypeManager.packages)
                for (int i = 0; i < packages.Length; i++)
                    TypeManager.packages.Add(new KeyValuePair<string, Converter<string, Type>>(packages[i], lookups[i]));
        }

        /// <summary>
        /// Finds the entry "javaType:ManagedType" in a package's table and gives its managed
        /// name, or null when the table doesn't hold that Java name.
        /// </summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            var prefix = javaType + ":";
            foreach (var mapping in mappings)
                if (mapping.StartsWith(prefix, StringComparison.Ordinal))
                    return mapping.Substring(prefix.Length);
            return null;
        }

        /// <summary>
        /// The managed type that wraps a Java class, asked of the registered package whose name
        /// is the class's package; null when nothing registered knows it.
        /// </summary>
        public static Type GetJavaToManagedType(string javaType)
        {
            var package = javaType.Substring(0, System.Math.Max(0, javaType.LastIndexOf('/')));
            lock (packages)
                foreach (var entry in packages)
                    if (entry.Key == package)
                        return entry.Value(javaType);
            return null;
        }
    }
}

namespace Java.Lang
{
    public class Object : Android.Runtime.IJavaObject
    {
        public Object()
        {
        }

        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass
        {
            get { return IntPtr.Zero; }
        }

        protected virtual Type ThresholdType
        {
            get { return GetType(); }
        }

        protected void SetHandle(IntPtr value, Android.Runtime.JniHandleOwnership transfer)
        {
            Handle = value;
        }

        /// <summary>
        /// The wrapper of a Java reference; with no Java side every reference is null.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            where T : class, Android.Runtime.IJavaObject
        {
            return null;
        }
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}

namespace Java.Math
{
    public class BigDecimal : Java.Lang.Object
    {
        public BigDecimal(string val)
        {
        }
    }
}

namespace Org.Json
{
    public class JSONObject : Java.Lang.Object
    {
        protected JSONObject(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
