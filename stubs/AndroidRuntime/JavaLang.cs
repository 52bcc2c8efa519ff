// Stand-in for Mono.Android's Java.Lang peers: Object, Enum and the Java exceptions that reach C#.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;
using Stubs;

namespace Java.Lang
{
    [Register ("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

        public Object (IntPtr handle, JniHandleOwnership transfer) => SetHandle (handle, transfer);

        public IntPtr Handle { get; private set; }

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Binds this peer to the Java object, through a reference of its own. A zero handle leaves
        /// the peer unbound until a constructor sets it.
        /// </summary>
        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
                return;
            var target = Jvm.Deref (value);
            Handle = Jvm.NewRef (target);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                Jvm.DeleteRef (value);
            Jvm.Bind (target, this);
        }

        public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : Object =>
            (T) GetObject (handle, transfer, typeof (T));

        public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : Object =>
            GetObject<T> (handle, transfer);

        /// <summary>
        /// The peer already bound to the handle's object, else a new one made through the type's
        /// (IntPtr, JniHandleOwnership) constructor; null for a null handle.
        /// </summary>
        public static Object GetObject (IntPtr handle, JniHandleOwnership transfer, System.Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var peer = Jvm.PeerOf (Jvm.Deref (handle));
            if (peer == null)
                return (Object) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                Jvm.DeleteRef (handle);
            return peer;
        }

        public override unsafe string ToString () =>
            JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("toString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
    }

    [Register ("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }

    public class Throwable : System.Exception
    {
        public Throwable (string message) : base (message)
        {
        }
    }

    public class IllegalArgumentException : Throwable
    {
        public IllegalArgumentException (string message) : base (message)
        {
        }
    }

    public class NullPointerException : Throwable
    {
        public NullPointerException (string message) : base (message)
        {
        }
    }
}
