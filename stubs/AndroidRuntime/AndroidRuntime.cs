// Stand-in for Mono.Android's runtime types that the binding calls (Android.Runtime), run on the
// stand-in Java VM (Jvm.cs).
using System;
using Java.Interop;
using Stubs;

namespace Android.Runtime
{
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute (string name) => Name = name;

        public RegisterAttribute (string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        /// <summary>
        /// The handler that gives the native delegate through which the Java side reaches an override.
        /// </summary>
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNIEnv
    {
        public static IntPtr NewString (string text) => Jvm.NewRef (text);

        public static string GetString (IntPtr value, JniHandleOwnership transfer)
        {
            var text = (string) Jvm.Deref (value);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                Jvm.DeleteRef (value);
            return text;
        }

        public static void DeleteLocalRef (IntPtr handle) => Jvm.DeleteRef (handle);

        /// <summary>
        /// Copies a Java array into a new managed array of the elements' peers.
        /// </summary>
        public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero)
                return null;
            var values = (Array) Jvm.Deref (array_ptr);
            var result = Array.CreateInstance (element_type, values.Length);
            for (int i = 0; i < values.Length; i++)
                result.SetValue (Java.Lang.Object.GetObject (Jvm.NewRef (values.GetValue (i)), JniHandleOwnership.TransferLocalRef, element_type), i);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                Jvm.DeleteRef (array_ptr);
            return result;
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate itself. Mono.Android's version wraps it so that a managed exception
        /// thrown inside is caught and handed to the runtime instead of crossing into Java.
        /// </summary>
        public static Delegate CreateDelegate (Delegate dlg) => dlg;
    }
}
