/*
 * Binds a Java ViewGroup subclass, so that managed code can create it with any of the four
 * standard view constructors and call setBGColor, setOvalVisible, setScale and onLayout on it.
 * Calls from C# go to Java through the shared _members table. For calls from Java, each of these
 * four methods has a static delegate field, a Get…Handler method that creates the delegate on
 * first request, and an n_… callback that finds the managed peer and calls the C# method. The
 * handler is named in each method's Register attribute, so that a managed subclass overriding the
 * method can be reached from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace dalvaNor.Android
{
	/// <summary>
	/// DoNotGenerateAcw: the Java class exists already, so no Java wrapper is produced for this
	/// type itself.
	/// </summary>
	[global::Android.Runtime.Register ("com/dalvanor/sdk/ui/views/OverlayView", DoNotGenerateAcw=true)]
	public class OverlayView : global::Android.Views.ViewGroup
	{
		/// <summary>
		/// Holds the Java class and its method lookups for every member of this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dalvanor/sdk/ui/views/OverlayView", typeof (OverlayView));

		/// <summary>
		/// Gives code in this assembly the JNI handle of the OverlayView Java class.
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
		/// Lets the base class tell calls on OverlayView itself apart from calls on a managed
		/// subclass.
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
		/// Used by the runtime to wrap an existing Java view; transfer says who owns the reference.
		/// </summary>
		protected OverlayView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dalvanor.sdk.ui.views']/class[@name='OverlayView']/constructor[@name='OverlayView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe OverlayView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java view exists, so no second one is built.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				// GetType() is passed rather than typeof(OverlayView), so that a managed subclass
				// is created with its own Java peer class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Gets the same arguments as StartCreateInstance, so the Java constructor runs
				// with them once the handle has been set.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps context alive until Java has finished with it during construction.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dalvanor.sdk.ui.views']/class[@name='OverlayView']/constructor[@name='OverlayView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe OverlayView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				// IAttributeSet is an interface, so it is cast to Java.Lang.Object to reach its
				// handle; an implementation that is not a Java.Lang.Object throws
				// InvalidCastException here.
				__args [1] = new JniArgumentValue (attrs == null ? IntPtr.Zero : ((Java.Lang.Object) attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dalvanor.sdk.ui.views']/class[@name='OverlayView']/constructor[@name='OverlayView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe OverlayView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue (attrs == null ? IntPtr.Zero : ((Java.Lang.Object) attrs).Handle);
				// As in the standard Android View constructors, 0 means that no default style
				// attribute is used.
				__args [2] = new JniArgumentValue (defStyleAttr);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dalvanor.sdk.ui.views']/class[@name='OverlayView']/constructor[@name='OverlayView' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", "")]
		public unsafe OverlayView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue (attrs == null ? IntPtr.Zero : ((Java.Lang.Object) attrs).Handle);
				__args [2] = new JniArgumentValue (defStyleAttr);
				// As with defStyleAttr, 0 means that no default style resource is used.
				__args [3] = new JniArgumentValue (defStyleRes);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;II)V", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		/// <summary>
		/// Each delegate is cached in a static field, so it is created once and stays referenced
		/// while native code holds a pointer to it; a collected delegate would leave the Java
		/// callback pointing at nothing.
		/// </summary>
		static Delegate cb_onLayout_ZIIII;

		
		static Delegate cb_setBGColor_I;


		static Delegate cb_setOvalVisible_Z;

		static Delegate cb_setScale_F;

		/// <summary>
		/// Named in OnLayout's Register attribute; the runtime asks for it when it wires a Java
		/// onLayout call to a managed override.
		/// </summary>
		static Delegate GetOnLayout_ZIIIIHandler ()
		{
			// Created only on the first request; later calls return the cached delegate.
			if (cb_onLayout_ZIIII == null)
				cb_onLayout_ZIIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZIIII_V) n_OnLayout_ZIIII);
			return cb_onLayout_ZIIII;
		}

		/// <summary>
		/// Entry point from Java. GetObject with DoNotTransfer finds the managed peer for the Java
		/// "this" without taking over the reference, and the virtual call then reaches any C#
		/// override.
		/// </summary>
		static void n_OnLayout_ZIIII (IntPtr jnienv, IntPtr native__this, bool changed, int l, int t, int r, int b)
		{
			global::dalvaNor.Android.OverlayView __this = global::Java.Lang.Object.GetObject<global::dalvaNor.Android.OverlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLayout (changed, l, t, r, b);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanor.sdk.ui.views']/class[@name='OverlayView']/method[@name='onLayout' and count(parameter)=5 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("onLayout", "(ZIIII)V", "GetOnLayout_ZIIIIHandler")]
		protected override unsafe void OnLayout (bool changed, int l, int t, int r, int b)
		{
			// changed, l, t, r and b follow Android's ViewGroup.onLayout: a flag for whether the
			// size or position changed, then the left, top, right and bottom edges.
			const string __id = "onLayout.(ZIIII)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (changed);
			__args [1] = new JniArgumentValue (l);
			__args [2] = new JniArgumentValue (t);
			__args [3] = new JniArgumentValue (r);
			__args [4] = new JniArgumentValue (b);
			// Runs the Java onLayout, so a managed override that calls base.OnLayout reaches the
			// Java implementation.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Referenced from SetBGColor's Register attribute, and built the same way as the OnLayout
		/// handler.
		/// </summary>
		static Delegate GetSetBGColor_IHandler ()
		{
			if (cb_setBGColor_I == null)
				cb_setBGColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBGColor_I);
			return cb_setBGColor_I;
		}

		/// <summary>
		/// Forwards a Java setBGColor call to the managed method, so that an override sees it.
		/// </summary>
		static void n_SetBGColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			global::dalvaNor.Android.OverlayView __this = global::Java.Lang.Object.GetObject<global::dalvaNor.Android.OverlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBGColor (color);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanor.sdk.ui.views']/class[@name='OverlayView']/method[@name='setBGColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setBGColor", "(I)V", "GetSetBGColor_IHandler")]
		public virtual unsafe void SetBGColor (int color)
		{
			const string __id = "setBGColor.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (color);
			// The int colour is passed to Java unchanged; any interpretation of it happens on the
			// Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Referenced from SetOvalVisible's Register attribute.
		/// </summary>
		static Delegate GetSetOvalVisible_ZHandler ()
		{
			if (cb_setOvalVisible_Z == null)
				cb_setOvalVisible_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetOvalVisible_Z);
			return cb_setOvalVisible_Z;
		}

		/// <summary>
		/// Routes a Java setOvalVisible call to the managed peer's virtual method.
		/// </summary>
		static void n_SetOvalVisible_Z (IntPtr jnienv, IntPtr native__this, bool isOvalVisible)
		{
			global::dalvaNor.Android.OverlayView __this = global::Java.Lang.Object.GetObject<global::dalvaNor.Android.OverlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOvalVisible (isOvalVisible);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanor.sdk.ui.views']/class[@name='OverlayView']/method[@name='setOvalVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setOvalVisible", "(Z)V", "GetSetOvalVisible_ZHandler")]
		public virtual unsafe void SetOvalVisible (bool isOvalVisible)
		{
			const string __id = "setOvalVisible.(Z)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isOvalVisible);
			// Passes the flag to Java, where it takes effect.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Referenced from SetScale's Register attribute.
		/// </summary>
		static Delegate GetSetScale_FHandler ()
		{
			if (cb_setScale_F == null)
				cb_setScale_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetScale_F);
			return cb_setScale_F;
		}

		/// <summary>
		/// Routes a Java setScale call to the managed peer, so that a C# override receives the
		/// float.
		/// </summary>
		static void n_SetScale_F (IntPtr jnienv, IntPtr native__this, float scale)
		{
			global::dalvaNor.Android.OverlayView __this = global::Java.Lang.Object.GetObject<global::dalvaNor.Android.OverlayView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetScale (scale);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanor.sdk.ui.views']/class[@name='OverlayView']/method[@name='setScale' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setScale", "(F)V", "GetSetScale_FHandler")]
		public virtual unsafe void SetScale (float scale)
		{
			const string __id = "setScale.(F)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (scale);
			// Forwards scale unchanged to Java; any range checks are left to the Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
