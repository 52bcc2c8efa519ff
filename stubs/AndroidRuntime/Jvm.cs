// Stand-in for the Java VM behind the Android runtime. A Java object is a C# object (of the classes
// under the Java package names in this project, or a string or an array) addressed by handles; a
// class is found by its JNI name, and a call "name.signature" runs the member of that name.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Android.Runtime;
using Java.Interop;

namespace Stubs
{
    public static class Jvm
    {
        static readonly ConcurrentDictionary<IntPtr, object> references = new ConcurrentDictionary<IntPtr, object> ();
        static readonly ConditionalWeakTable<object, Java.Lang.Object> peers = new ConditionalWeakTable<object, Java.Lang.Object> ();
        static readonly ConcurrentDictionary<Type, Dictionary<string, Delegate>> nativesByManagedType = new ConcurrentDictionary<Type, Dictionary<string, Delegate>> ();
        static long lastHandle;

        /// <summary>
        /// A new reference to the object; each reference has a handle of its own.
        /// </summary>
        public static IntPtr NewRef (object value)
        {
            if (value == null)
                return IntPtr.Zero;
            var handle = new IntPtr (System.Threading.Interlocked.Increment (ref lastHandle));
            references [handle] = value;
            return handle;
        }

        /// <summary>
        /// The Java object a handle refers to, as the Java side holds it.
        /// </summary>
        public static object Deref (IntPtr handle) => handle == IntPtr.Zero ? null : references [handle];

        public static void DeleteRef (IntPtr handle) => references.TryRemove (handle, out _);

        public static Type FindClass (string jniName) =>
            typeof (Jvm).Assembly.GetType (jniName.Replace ('/', '.').Replace ('$', '+'))
                ?? throw new Java.Lang.Throwable ("NoClassDefFoundError: " + jniName);

        internal static Java.Lang.Object PeerOf (object value) => peers.TryGetValue (value, out var peer) ? peer : null;

        internal static void Bind (object value, Java.Lang.Object peer) => peers.AddOrUpdate (value, peer);

        /// <summary>
        /// Allocates an object of the class without running a constructor. An object made for a
        /// managed subclass gets the natives of the methods that subclass overrides.
        /// </summary>
        internal static object Allocate (JniPeerMembers members, Type declaringType)
        {
            var value = (java.lang.Object) RuntimeHelpers.GetUninitializedObject (members.JavaClass);
            if (declaringType != members.ManagedPeerType)
                value.natives = nativesByManagedType.GetOrAdd (declaringType, RegisterNatives);
            return value;
        }

        /// <summary>
        /// Runs "name.signature" of the class on target (null for a static member), its arguments
        /// read by the signature. A virtual call runs a managed override's native where there is one.
        /// </summary>
        internal static unsafe object Call (Type cls, object target, string id, JniArgumentValue* args, bool isVirtual)
        {
            var signature = id.Substring (id.IndexOf ('.') + 1);
            var kinds = ParameterKinds (signature);
            var values = new object [kinds.Count];
            for (int i = 0; i < values.Length; i++)
                values [i] = kinds [i] == 'Z' ? args [i].z : kinds [i] == 'I' ? args [i].i : kinds [i] == 'F' ? args [i].f : Deref (args [i].l);
            var result = Dispatch (cls, target, id, values, isVirtual);
            var returned = signature [signature.IndexOf (')') + 1];
            return returned == 'L' || returned == '[' ? NewRef (result) : result;
        }

        /// <summary>
        /// A virtual call made by the Java side itself, such as View.layout calling onLayout.
        /// </summary>
        public static object CallVirtual (java.lang.Object target, string id, params object [] values) =>
            Dispatch (target.GetType (), target, id, values, true);

        static object Dispatch (Type cls, object target, string id, object [] values, bool isVirtual)
        {
            var name = id.Substring (0, id.IndexOf ('.'));
            try {
                if (isVirtual && target is java.lang.Object self && self.natives != null && self.natives.TryGetValue (id, out var native)) {
                    var handle = NewRef (target);
                    try {
                        return native.DynamicInvoke (new object [] { IntPtr.Zero, handle }.Concat (values).ToArray ());
                    } finally {
                        DeleteRef (handle);
                    }
                }
                if (name == "<init>") {
                    cls.GetConstructors ().First (c => c.GetParameters ().Length == values.Length).Invoke (target, values);
                    return null;
                }
                var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
                return cls.GetMethods (flags).First (m => m.Name == name && m.GetParameters ().Length == values.Length).Invoke (target, values);
            } catch (TargetInvocationException e) {
                ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
                throw;
            }
        }

        internal static FieldInfo Field (Type cls, string id) => cls.GetField (id.Substring (0, id.IndexOf ('.')));

        static List<char> ParameterKinds (string signature)
        {
            var kinds = new List<char> ();
            for (int i = 1; signature [i] != ')';) {
                kinds.Add (signature [i]);
                while (signature [i] == '[')
                    i++;
                i = signature [i] == 'L' ? signature.IndexOf (';', i) + 1 : i + 1;
            }
            return kinds;
        }

        /// <summary>
        /// As the Android runtime registers a managed subclass's Java class: each method the
        /// subclass overrides, whose bound method's Register attribute names a handler, gets the
        /// delegate that handler gives as its native.
        /// </summary>
        static Dictionary<string, Delegate> RegisterNatives (Type managedType)
        {
            var natives = new Dictionary<string, Delegate> ();
            for (var type = managedType; type.GetCustomAttribute<RegisterAttribute> (false) == null; type = type.BaseType) {
                foreach (var method in type.GetMethods (BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
                    var parameters = method.GetParameters ().Select (p => p.ParameterType).ToArray ();
                    for (var bound = type.BaseType; bound != null; bound = bound.BaseType) {
                        var boundMethod = bound.GetMethod (method.Name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, parameters, null);
                        var register = boundMethod?.GetCustomAttribute<RegisterAttribute> (false);
                        if (register == null)
                            continue;
                        if (!string.IsNullOrEmpty (register.Connector))
                            natives.TryAdd (register.Name + "." + register.Signature, (Delegate) bound.GetMethod (register.Connector, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null));
                        break;
                    }
                }
            }
            return natives;
        }
    }
}
