/*
 * Exposes a Java helper class to managed code over JNI: two static calls convert between an
 * Android org.json JSONObject and the SDK's Options object, and a set of string constants mirrors
 * Java static fields. Every call goes through the single static _members table, which resolves the
 * Java class by its JNI name and finds each method by a "name.signature" string. Arguments are
 * packed into a stack-allocated JniArgumentValue array, a null managed argument becomes a zero
 * handle, and each returned local reference is handed to GetObject so that the managed wrapper
 * takes it over.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Json;
using Android.Content;

namespace dalvaNor.Android
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dalvanor.sdk.bridge']/class[@name='OptionsBridge']"
    [global::Android.Runtime.Register("com/dalvanor/sdk/bridge/OptionsBridge", DoNotGenerateAcw = true)]
    public class OptionsBridge : Java.Lang.Object
    {
        /// <summary>
        /// Returns the JNI class handle held by _members; "new" hides the base member of the same
        /// name, so code in this assembly gets this Java class rather than java.lang.Object.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the runtime this type's member table, so that inherited calls resolve against this
        /// Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Together with ThresholdType, tells the base class which Java class and managed type this
        /// binding stands for, so that calls made on this exact type can be told apart from calls
        /// made on a managed subclass.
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
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether the
        /// wrapper takes over the passed reference or only borrows it.
        /// </summary>
        protected OptionsBridge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Shared by every member below, and initialised before the first member reads it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dalvanor/sdk/bridge/OptionsBridge", typeof (OptionsBridge));

        [Register (".ctor", "()V", "")]
        public unsafe OptionsBridge () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java object exists, so this constructor must
            // not create a second one.
            if (Handle != IntPtr.Zero)
                return;

            // Takes over the local reference returned for the new object. FinishCreateInstance
            // then completes construction on the handle set here, so the two calls must stay in
            // this order.
            SetHandle (
                    _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
                    JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        [Register ("fromJson", "(Landroid/content/Context;Lorg/json/JSONObject;)Lcom/dalvanor/sdk/DalvaNor$Options;", "")]
        public static unsafe global::DalvaNor.Options FromJson(Context context, JSONObject json)
        {
            // Forwards to the Java static method fromJson. Null arguments go across as a zero
            // handle, so how they are treated is decided on the Java side.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
                __args [1] = new JniArgumentValue (json == null ? IntPtr.Zero : json.Handle);
                // The lookup key is the Java method name, a dot and its JNI signature; it must
                // match the Java declaration exactly, or the method is not found when the call is
                // made.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Landroid/content/Context;Lorg/json/JSONObject;)Lcom/dalvanor/sdk/DalvaNor$Options;", __args);
                // Wraps the returned local reference in a managed Options and takes it over; a
                // zero handle comes back as null.
                return global::Java.Lang.Object.GetObject<global::DalvaNor.Options>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps both managed wrappers reachable until the native call has returned, so
                // their Java references are not released while Java is still using them.
                GC.KeepAlive (context);
                GC.KeepAlive (json);
            }
        }

        [Register ("toJsonForAnalytics", "(Lcom/dalvanor/sdk/DalvaNor$Options;)Lorg/json/JSONObject;", "")]
        public static unsafe JSONObject ToJsonForAnalytics(global::DalvaNor.Options options)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (options == null ? IntPtr.Zero : options.Handle);
                // Uses the same lookup scheme as FromJson, with one Options argument and a
                // JSONObject result.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("toJsonForAnalytics.(Lcom/dalvanor/sdk/DalvaNor$Options;)Lorg/json/JSONObject;", __args);
                return global::Java.Lang.Object.GetObject<JSONObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps options reachable for the whole Java call.
                GC.KeepAlive (options);
            }
        }
        
        /// <summary>
        /// Each Register name ties a constant to a Java static field. Because these are const,
        /// their values are compiled into every caller, so a change on the Java side only takes
        /// effect here once it is copied by hand.
        /// </summary>
        [Register ("AUTO_START_DISABLED_KEY")]
        public const string AutoStartDisabledKey = "auto_start_disabled";

        [Register ("BACKGROUND_COLOR_KEY")]
        public const string BackgroundColorKey = "background_color";

        [Register ("CAMERA_KEY")]
        public const string CameraKey = "camera";

        [Register ("CAPTURE_KEY")]
        public const string CaptureKey = "capture";

        [Register ("CERTIFICATES_KEY")]
        public const string CertificatesKey = "certificates";

        [Register ("CLOSE_BUTTON_IMAGE_KEY")]
        public const string CloseButtonImageKey = "close_button_image";

        [Register ("CLOSE_BUTTON_IMAGE_RESOURCE_KEY")]
        public const string CloseButtonImageResourceKey = "close_button_image_resource";

        [Register ("CLOSE_BUTTON_TINT_COLOR_KEY")]
        public const string CloseButtonTintColorKey = "close_button_tint_color";

        /// <summary>
        /// The next four are registered as *_VALUE fields rather than *_KEY fields; their strings
        /// are values, not key names.
        /// </summary>
        [Register ("CUSTOM_VALUE")]
        public const string CustomValue = "custom";

        [Register ("DEFAULT_VALUE")]
        public const string DefaultValue = "default";

        [Register ("EMPTY_VALUE")]
        public const string EmptyValue = "empty";

        [Register ("ENABLE_SCREENSHOTS_KEY")]
        public const string EnableScreenshotsKey = "enable_screenshots";

        [Register ("FACE_DETECTOR_KEY")]
        public const string FaceDetectorKey = "face_detector";

        [Register ("FILTER_KEY")]
        public const string FilterKey = "filter";

        /// <summary>
        /// The Java field names for the two floating-prompt entries have no _KEY suffix, unlike
        /// most of their neighbours.
        /// </summary>
        [Register ("FLOATING_PROMPT_ENABLED")]
        public const string FloatingPromptEnabled = "floating_prompt_enabled";

        [Register ("FLOATING_PROMPT_ROUNDED_CORNERS")]
        public const string FloatingPromptRoundedCorners = "floating_prompt_rounded_corners";

        [Register ("FONT_PATH_KEY")]
        public const string FontPathKey = "font_path";

        [Register ("FONT_RESOURCE_KEY")]
        public const string FontResourceKey = "font_resource";

        [Register ("FOOTER_BACKGROUND_COLOR_KEY")]
        public const string FooterBackgroundColorKey = "footer_background_color";

        [Register ("FOOTER_TEXT_COLOR_KEY")]
        public const string FooterTextColorKey = "footer_text_color";

        [Register ("GENUINE_PRESENCE_ASSURANCE_KEY")]
        public const string GenuinePresenceAssuranceKey = "genuine_presence_assurance";

        [Register ("HEADER_BACKGROUND_COLOR_KEY")]
        public const string HeaderBackgroundColorKey = "header_background_color";

        [Register ("HEADER_TEXT_COLOR_KEY")]
        public const string HeaderTextColorKey = "header_text_color";

        [Register ("LINE_COLOR_KEY")]
        public const string LineColorKey = "line_color";

        [Register ("LIVENESS_ASSURANCE_KEY")]
        public const string LivenessAssuranceKey = "liveness_assurance";

        /// <summary>
        /// Here and in the next few entries, the Java field name carries a LIVENESS_ prefix that
        /// the string value lacks: this one maps to "floating_prompt_background_color".
        /// </summary>
        [Register ("LIVENESS_FLOATING_PROMPT_BACKGROUND_COLOR_KEY")]
        public const string LivenessFloatingPromptBackgroundColorKey = "floating_prompt_background_color";

        [Register ("LIVENESS_OVERLAY_STROKE_COLOR_KEY")]
        public const string LivenessOverlayStrokeColorKey = "overlay_stroke_color";

        [Register ("LIVENESS_PRIMARY_TINT_COLOR_KEY")]
        public const string LivenessPrimaryTintColorKey = "primary_tint_color";

        /// <summary>
        /// The string value for this entry keeps a "liveness_" prefix, unlike the LIVENESS_ entries
        /// just above.
        /// </summary>
        [Register ("LIVENESS_SCANNING_COLOR_KEY")]
        public const string LivenessScanningColorKey = "liveness_scanning_color";

        [Register ("LIVENESS_SECONDARY_TINT_COLOR_KEY")]
        public const string LivenessSecondaryTintColorKey = "secondary_tint_color";

        [Register ("LIVENESS_TINT_COLOR_KEY")]
        public const string LivenessTintColorKey = "liveness_tint_color";

        [Register ("LOGO_IMAGE_KEY")]
        public const string LogoImageKey = "logo_image";

        [Register ("LOGO_IMAGE_RESOURCE_KEY")]
        public const string LogoImageResourceKey = "logo_image_resource";

        [Register ("MAX_PITCH_KEY")]
        public const string MaxPitchKey = "max_pitch";

        [Register ("MAX_ROLL_KEY")]
        public const string MaxRollKey = "max_roll";

        [Register ("MAX_YAW_KEY")]
        public const string MaxYawKey = "max_yaw";

        [Register ("NETWORK_KEY")]
        public const string NetworkKey = "network";

        [Register ("NOT_READY_FLOATING_PROMPT_BACKGROUND_COLOR_KEY")]
        public const string NotReadyFloatingPromptBackgroundColorKey = "not_ready_floating_prompt_background_color";

        [Register ("NOT_READY_OVERLAY_STROKE_COLOR_KEY")]
        public const string NotReadyOverlayStrokeColorKey = "not_ready_overlay_stroke_color";

        [Register ("NOT_READY_TINT_COLOR_KEY")]
        public const string NotReadyTintColorKey = "not_ready_tint_color";

        [Register ("NULL_VALUE")]
        public const string NullValue = "null";

        [Register ("ORIENTATION_KEY")]
        public const string OrientationKey = "orientation";

        [Register ("PATH_KEY")]
        public const string PathKey = "path";

        [Register ("PROGRESS_BAR_COLOR_KEY")]
        public const string ProgressBarColorKey = "progress_bar_color";

        [Register ("PROMPT_TEXT_COLOR_KEY")]
        public const string PromptTextColorKey = "prompt_text_color";

        [Register ("READY_FLOATING_PROMPT_BACKGROUND_COLOR_KEY")]
        public const string ReadyFloatingPromptBackgroundColorKey = "ready_floating_prompt_background_color";

        [Register ("READY_OVERLAY_STROKE_COLOR_KEY")]
        public const string ReadyOverlayStrokeColorKey = "ready_overlay_stroke_color";

        [Register ("READY_TINT_COLOR_KEY")]
        public const string ReadyTintColorKey = "ready_tint_color";

        [Register ("TIMEOUT_KEY")]
        public const string TimeoutKey = "timeout";

        [Register ("TITLE_KEY")]
        public const string TitleKey = "title";

        [Register ("UI_KEY")]
        public const string UiKey = "ui";

        /// <summary>
        /// The string value differs from the Java field name: it is
        /// "activity_compatibility_request_code", not "activity_request_code".
        /// </summary>
        [Register ("ACTIVITY_REQUEST_CODE_KEY")]
        public const string ActivityRequestCodeKey = "activity_compatibility_request_code";
    }
}
