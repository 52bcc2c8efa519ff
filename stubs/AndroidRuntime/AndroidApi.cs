// Stand-in for the Mono.Android peers the binding uses: Context (constructible here, standing for
// the app's context), IAttributeSet, View with its layout pass, ViewGroup and JSONObject.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Content
{
    [Register ("android/content/Context", DoNotGenerateAcw = true)]
    public class Context : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("android/content/Context", typeof (Context));

        /// <summary>
        /// Android's Context is abstract, so Mono.Android code cannot write new Context(); this
        /// stub allows it and creates a plain Java object for it.
        /// </summary>
        public unsafe Context () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
    }
}

namespace Android.Views
{
    /// <summary>
    /// Mono.Android's View has public constructors that take a Context, and its Layout is virtual.
    /// This stub has only the JNI constructor and a non-virtual Layout.
    /// </summary>
    [Register ("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("android/view/View", typeof (View));

        protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// The Java side's layout pass: it sets the view's bounds and calls onLayout.
        /// </summary>
        public unsafe void Layout (int l, int t, int r, int b)
        {
            var __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue (l);
            __args [1] = new JniArgumentValue (t);
            __args [2] = new JniArgumentValue (r);
            __args [3] = new JniArgumentValue (b);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("layout.(IIII)V", this, __args);
        }
    }

    [Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
    public abstract class ViewGroup : View
    {
        protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        protected abstract void OnLayout (bool changed, int l, int t, int r, int b);
    }
}

namespace Org.Json
{
    [Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/json/JSONObject", typeof (JSONObject));

        protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public unsafe JSONObject (string json) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            IntPtr native_json = JNIEnv.NewString (json);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_json);
                SetHandle (_members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_json);
            }
        }
    }
}
