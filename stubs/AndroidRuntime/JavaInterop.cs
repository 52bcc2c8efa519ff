// Stand-in for Java.Interop's peer members, references and argument values: the members the
// binding calls, run on the stand-in Java VM (Jvm.cs).
using System;
using System.Runtime.InteropServices;
using Stubs;

namespace Java.Interop
{
    public class JniPeerMembers
    {
        public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType (jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods (this);
            StaticMethods = new JniStaticMethods (this);
            InstanceFields = new JniInstanceFields (this);
            StaticFields = new JniStaticFields (this);
        }

        public JniType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        /// <summary>
        /// The Java class, found once by its JNI name and held by JniPeerType's reference.
        /// </summary>
        internal Type JavaClass => (Type) Jvm.Deref (JniPeerType.PeerReference.Handle);

        public sealed unsafe class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods (JniPeerMembers members) => this.members = members;

            /// <summary>
            /// Allocates the Java object; the constructor runs in FinishCreateInstance.
            /// </summary>
            public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
                new JniObjectReference (Jvm.NewRef (Jvm.Allocate (members, declaringType)));

            public void FinishCreateInstance (string constructorSignature, Java.Lang.Object self, JniArgumentValue* parameters) =>
                Jvm.Call (members.JavaClass, Jvm.Deref (self.Handle), "<init>." + constructorSignature, parameters, false);

            /// <summary>
            /// Virtual on an object of the bound type itself; on a managed subclass, the bound
            /// class's method runs, so that an override's base call does not loop back.
            /// </summary>
            public void InvokeVirtualVoidMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) =>
                Jvm.Call (members.JavaClass, Jvm.Deref (self.Handle), encodedMember, parameters, self.GetType () == members.ManagedPeerType);

            public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) =>
                new JniObjectReference ((IntPtr) Jvm.Call (members.JavaClass, Jvm.Deref (self.Handle), encodedMember, parameters, self.GetType () == members.ManagedPeerType));

            public bool InvokeAbstractBooleanMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters) =>
                (bool) Jvm.Call (members.JavaClass, Jvm.Deref (self.Handle), encodedMember, parameters, true);
        }

        public sealed unsafe class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods (JniPeerMembers members) => this.members = members;

            public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) =>
                new JniObjectReference ((IntPtr) Jvm.Call (members.JavaClass, null, encodedMember, parameters, false));
        }

        public sealed class JniInstanceFields
        {
            readonly JniPeerMembers members;

            internal JniInstanceFields (JniPeerMembers members) => this.members = members;

            public int GetInt32Value (string encodedMember, Java.Lang.Object self) =>
                (int) Jvm.Field (members.JavaClass, encodedMember).GetValue (Jvm.Deref (self.Handle));

            public void SetValue (string encodedMember, Java.Lang.Object self, int value) =>
                Jvm.Field (members.JavaClass, encodedMember).SetValue (Jvm.Deref (self.Handle), value);
        }

        public sealed class JniStaticFields
        {
            readonly JniPeerMembers members;

            internal JniStaticFields (JniPeerMembers members) => this.members = members;

            public JniObjectReference GetObjectValue (string encodedMember) =>
                new JniObjectReference (Jvm.NewRef (Jvm.Field (members.JavaClass, encodedMember).GetValue (null)));
        }
    }

    public class JniType
    {
        IntPtr handle;

        /// <summary>
        /// Java.Interop's JniType looks its class up as it is made and fails there if the class is
        /// missing. This stub waits until PeerReference is first read, then keeps that handle for
        /// later reads.
        /// </summary>
        public JniType (string name) => Name = name;

        public string Name { get; }

        public JniObjectReference PeerReference {
            get {
                if (handle == IntPtr.Zero)
                    handle = Jvm.NewRef (Jvm.FindClass (Name));
                return new JniObjectReference (handle);
            }
        }
    }

    public struct JniObjectReference
    {
        public JniObjectReference (IntPtr handle) => Handle = handle;

        public IntPtr Handle { get; }
    }

    /// <summary>
    /// One slot is shared by the bool, int, float and reference forms. Java.Interop's struct also
    /// has forms for byte, char, short, long and double, which this stub lacks.
    /// </summary>
    [StructLayout (LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset (0)] internal bool z;
        [FieldOffset (0)] internal int i;
        [FieldOffset (0)] internal float f;
        [FieldOffset (0)] internal IntPtr l;

        public JniArgumentValue (bool value) : this () => z = value;
        public JniArgumentValue (int value) : this () => i = value;
        public JniArgumentValue (float value) : this () => f = value;
        public JniArgumentValue (IntPtr value) : this () => l = value;
    }
}
