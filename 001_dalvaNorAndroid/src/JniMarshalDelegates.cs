using System;

// The marshalling delegate types that OverlayView's handlers are cast to, as the binding generator
// writes them into the binding assembly: the JNI environment, the Java object, then the arguments.
delegate void _JniMarshal_PPZIIII_V (IntPtr jnienv, IntPtr native__this, bool p0, int p1, int p2, int p3, int p4);
delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr native__this, int p0);
delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr native__this, bool p0);
delegate void _JniMarshal_PPF_V (IntPtr jnienv, IntPtr native__this, float p0);
