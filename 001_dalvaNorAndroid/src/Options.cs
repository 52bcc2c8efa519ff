/*
 * Binds the Java class com/dalvanor/sdk/DalvaNor$Options as a managed peer that only wraps a Java
 * reference it is given. Its class name and managed type go to the base class through shared peer
 * members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DalvaNor
{
    /// <summary>
    /// Managed peer of the SDK's options. Instances come from Java, through OptionsBridge.FromJson.
    /// </summary>
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dalvanor.sdk']/class[@name='DalvaNor.Options']"
    [global::Android.Runtime.Register ("com/dalvanor/sdk/DalvaNor$Options", DoNotGenerateAcw=true)]
    public class Options : global::Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dalvanor/sdk/DalvaNor$Options", typeof (Options));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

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
        /// Wraps an existing Java reference; transfer says whether the peer takes that reference
        /// over.
        /// </summary>
        protected Options (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
