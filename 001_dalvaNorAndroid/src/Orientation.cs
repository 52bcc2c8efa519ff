/*
 * Wraps a Java enum of camera orientations. Four static properties read the enum constants from
 * Java static fields, an instance property reads and writes the Java int field angleDegrees, and
 * static methods find a constant by degrees or by name, or list them all. All access goes through
 * the shared _members table, keyed by name and JNI type descriptor. Nothing is cached on the
 * managed side: each property read or method call goes back to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace dalvaNor.Android
{
    /// <summary>
    /// Derives from Java.Lang.Enum because the Java type is an enum. DoNotGenerateAcw stops a Java
    /// callable wrapper from being produced, since the Java class already exists.
    /// </summary>
    [global::Android.Runtime.Register ("com/dalvanor/sdk/cameray/Orientation", DoNotGenerateAcw=true)]
    public sealed class Orientation : global::Java.Lang.Enum
    {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanor.sdk.cameray']/class[@name='Orientation']/field[@name='angleDegrees']"
        [Register ("angleDegrees")]
        public int AngleDegrees {
            get {
                return _members.InstanceFields.GetInt32Value ("angleDegrees.I", this);
            }
            set {
                // Enum constants are single instances in Java, so this write changes the value
                // seen by every holder of the same constant, Java code included.
                _members.InstanceFields.SetValue ("angleDegrees.I", this, value);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanor.sdk.cameray']/class[@name='Orientation']/field[@name='LANDSCAPE']"
        [Register ("LANDSCAPE")]
        public static global::dalvaNor.Android.Orientation Landscape {
            get {
                // Reads the static field LANDSCAPE; the part after the dot is the field's JNI type
                // descriptor. The returned local reference is then taken over by the wrapper.
                return global::Java.Lang.Object.GetObject<global::dalvaNor.Android.Orientation> (_members.StaticFields.GetObjectValue ("LANDSCAPE.Lcom/dalvanor/sdk/cameray/Orientation;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanor.sdk.cameray']/class[@name='Orientation']/field[@name='PORTRAIT']"
        [Register ("PORTRAIT")]
        public static global::dalvaNor.Android.Orientation Portrait {
            get {
                // Same pattern as Landscape, for the PORTRAIT field.
                return global::Java.Lang.Object.GetObject<global::dalvaNor.Android.Orientation> (_members.StaticFields.GetObjectValue ("PORTRAIT.Lcom/dalvanor/sdk/cameray/Orientation;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanor.sdk.cameray']/class[@name='Orientation']/field[@name='REVERSE_LANDSCAPE']"
        [Register ("REVERSE_LANDSCAPE")]
        public static global::dalvaNor.Android.Orientation ReverseLandscape {
            get {
                // Same pattern, for the REVERSE_LANDSCAPE field.
                return global::Java.Lang.Object.GetObject<global::dalvaNor.Android.Orientation> (_members.StaticFields.GetObjectValue ("REVERSE_LANDSCAPE.Lcom/dalvanor/sdk/cameray/Orientation;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanor.sdk.cameray']/class[@name='Orientation']/field[@name='REVERSE_PORTRAIT']"
        [Register ("REVERSE_PORTRAIT")]
        public static global::dalvaNor.Android.Orientation ReversePortrait {
            get {
                // Same pattern, for the REVERSE_PORTRAIT field.
                return global::Java.Lang.Object.GetObject<global::dalvaNor.Android.Orientation> (_members.StaticFields.GetObjectValue ("REVERSE_PORTRAIT.Lcom/dalvanor/sdk/cameray/Orientation;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Gives code in this assembly the JNI handle of the enum class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Identifies this binding's Java class and managed type to the base class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Declared after the properties that use it; this order is harmless, because the field is
        /// initialised before any of them first reads it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dalvanor/sdk/cameray/Orientation", typeof (Orientation));
        /// <summary>
        /// Internal, so code outside this assembly cannot construct one; instances come from the
        /// Java constants.
        /// </summary>
        internal Orientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
        public unsafe bool IsPortrait {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanor.sdk.cameray']/class[@name='Orientation']/method[@name='isPortrait' and count(parameter)=0]"
            [Register ("isPortrait", "()Z", "")]
            get {
                // Invoked as an abstract method, so the call dispatches on the Java object and the
                // answer comes wholly from Java.
                return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isPortrait.()Z", this, null);
            }
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanor.sdk.cameray']/class[@name='Orientation']/method[@name='findByDegrees' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("findByDegrees", "(I)Lcom/dalvanor/sdk/cameray/Orientation;", "")]
        public static unsafe global::dalvaNor.Android.Orientation FindByDegrees (int degrees)
        {
            // Passes degrees straight to Java. What comes back for an angle that matches no
            // constant is decided there, and a null reference becomes a null result.
            const string __id = "findByDegrees.(I)Lcom/dalvanor/sdk/cameray/Orientation;";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (degrees);
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            return global::Java.Lang.Object.GetObject<global::dalvaNor.Android.Orientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanor.sdk.cameray']/class[@name='Orientation']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/dalvanor/sdk/cameray/Orientation;", "")]
        public static unsafe global::dalvaNor.Android.Orientation ValueOf (string name)
        {
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/dalvanor/sdk/cameray/Orientation;";
            // The Java string is created outside the try, so that the finally block can always
            // free it, even when the call throws.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                // For a name that matches no constant, the standard Java enum valueOf throws
                // IllegalArgumentException, and that exception surfaces through this call.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::dalvaNor.Android.Orientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanor.sdk.cameray']/class[@name='Orientation']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/dalvanor/sdk/cameray/Orientation;", "")]
        public static unsafe global::dalvaNor.Android.Orientation[] Values ()
        {
            const string __id = "values.()[Lcom/dalvanor/sdk/cameray/Orientation;";
            // values takes no arguments, so null stands in for the argument array.
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            // Turns the returned Java array into a managed Orientation array and takes over the
            // array's local reference.
            return (global::dalvaNor.Android.Orientation[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::dalvaNor.Android.Orientation));
        }

    }
}
