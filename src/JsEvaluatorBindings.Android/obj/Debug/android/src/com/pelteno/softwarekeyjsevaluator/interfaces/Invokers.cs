/*
 * Lets managed code call Java objects that implement five Java interfaces (a JavaScript evaluator,
 * a WebView wrapper, a call-result listener, a handler wrapper and a JavaScript callback) through
 * JNI, and routes Java-side calls back into managed implementations. Each invoker checks its
 * handle against the Java interface, keeps a global reference to the object's concrete class, and
 * looks up each method ID on first use and caches it per instance. Outgoing calls turn strings and
 * arrays into JNI local references, invoke the void Java method, then release those references.
 * Static n_ methods do the reverse: they wrap raw JNI arguments as managed objects and call the
 * managed interface, with their delegates built once and cached in static fields.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Pelteno.Softwarekeyjsevaluator.Interfaces {
	/// <summary>
	/// Wraps a Java object implementing the evaluator interface and exposes its three methods:
	/// callFunction and two evaluate overloads.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelteno/softwarekeyjsevaluator/interfaces/JsEvaluatorInterface", DoNotGenerateAcw=true)]
	internal class IJsEvaluatorInterfaceInvoker : global::Java.Lang.Object, IJsEvaluatorInterface {

		/// <summary>
		/// Resolved once, when the type is first initialized, to the Java interface itself; it is
		/// used only by Validate for the instance check, never for method lookup.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/pelteno/softwarekeyjsevaluator/interfaces/JsEvaluatorInterface");

		/// <summary>
		/// Global reference to the wrapped object's concrete runtime class, owned by this instance
		/// and released in Dispose; every GetMethodID call below resolves against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so callers get the result typed as the interface; transfer
		/// states whether ownership of the JNI handle passes to the wrapper.
		/// </summary>
		public static new IJsEvaluatorInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IJsEvaluatorInterface> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor initializer, before the base constructor, so a handle of the
		/// wrong Java type throws InvalidCastException before any wrapper state or global reference
		/// exists; the message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pelteno.softwarekeyjsevaluator.interfaces.JsEvaluatorInterface"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference first and zeroes it, so a second Dispose does not delete the
		/// same global reference twice; the base then releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass yields a local reference that is only valid in the current JNI frame, so
		/// it is promoted to a global reference for the wrapper's lifetime and the local one is
		/// freed at once to keep the local-reference table small.
		/// </summary>
		public IJsEvaluatorInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports the concrete class and this invoker type to the Java.Lang.Object base, which
		/// uses them when deciding how to dispatch calls on this object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IJsEvaluatorInterfaceInvoker); }
		}

		/// <summary>
		/// Static, so a single delegate serves every instance; it stays null until the handler
		/// getter below first runs.
		/// </summary>
		static Delegate cb_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_CallFunction with JNINativeWrapper.CreateDelegate on the first request and
		/// returns the cached delegate afterwards.
		/// </summary>
		static Delegate GetCallFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CallFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		/// <summary>
		/// Entry point for calls arriving from Java: every argument is wrapped with DoNotTransfer
		/// because the Java caller still owns those references.
		/// </summary>
		static void n_CallFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsEvaluatorInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsEvaluatorInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The Java Object[] becomes a managed array of Java.Lang.Object wrappers.
			global::Java.Lang.Object[] p3 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			__this.CallFunction (p0, p1, p2, p3);
			// Copies elements back into the Java array so that changes the managed implementation
			// made to p3 reach the Java caller; skipped when p3 is null.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache; IntPtr.Zero means not yet looked up.
		/// </summary>
		IntPtr id_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_;
		/// <summary>
		/// p3 is a params array, so callers may pass trailing objects directly; p1 is passed as a
		/// JValue built from the managed object rather than a new string reference.
		/// </summary>
		public unsafe void CallFunction (string p0, global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback p1, string p2, params global::Java.Lang.Object[] p3)
		{
			if (id_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "callFunction", "(Ljava/lang/String;Lcom/pelteno/softwarekeyjsevaluator/interfaces/JsCallback;Ljava/lang/String;[Ljava/lang/Object;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// p3 is turned into a Java array that is a local reference and must be released after
			// the call.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JNIEnv.CallVoidMethod (Handle, id_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			// After the call, elements the Java method changed in the array are copied back into
			// p3 before its local reference is deleted; both steps happen only when p3 is
			// non-null.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// The two Evaluate overloads share the Java name evaluate, so each keeps its own delegate
		/// field and method ID, keyed by its JNI signature.
		/// </summary>
		static Delegate cb_evaluate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetEvaluate_Ljava_lang_String_Handler ()
		{
			if (cb_evaluate_Ljava_lang_String_ == null)
				cb_evaluate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Evaluate_Ljava_lang_String_);
			return cb_evaluate_Ljava_lang_String_;
		}

		/// <summary>
		/// Native entry for the one-argument evaluate: converts the Java string and forwards to the
		/// managed Evaluate(string).
		/// </summary>
		static void n_Evaluate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsEvaluatorInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsEvaluatorInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Evaluate (p0);
		}
#pragma warning restore 0169

		IntPtr id_evaluate_Ljava_lang_String_;
		/// <summary>
		/// Looks up evaluate with signature (Ljava/lang/String;)V on first use, then passes the
		/// string as a temporary local reference that is deleted straight after the call.
		/// </summary>
		public unsafe void Evaluate (string p0)
		{
			if (id_evaluate_Ljava_lang_String_ == IntPtr.Zero)
				id_evaluate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "evaluate", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_evaluate_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_;
#pragma warning disable 0169
		static Delegate GetEvaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Handler ()
		{
			if (cb_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_ == null)
				cb_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_);
			return cb_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_;
		}

		/// <summary>
		/// Native entry for the two-argument evaluate; the callback is wrapped without taking
		/// ownership, like the other arguments.
		/// </summary>
		static void n_Evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsEvaluatorInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsEvaluatorInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Evaluate (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_;
		/// <summary>
		/// Only p0 needs a new local reference; the callback p1 goes in as a JValue, so there is
		/// one reference to delete afterwards.
		/// </summary>
		public unsafe void Evaluate (string p0, global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback p1)
		{
			if (id_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_ == IntPtr.Zero)
				id_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_ = JNIEnv.GetMethodID (class_ref, "evaluate", "(Ljava/lang/String;Lcom/pelteno/softwarekeyjsevaluator/interfaces/JsCallback;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}

namespace Com.Pelteno.Softwarekeyjsevaluator.Interfaces {
	/// <summary>
	/// Same invoker pattern for the WebView wrapper interface, which has a single method,
	/// loadJavaScript, taking one string.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelteno/softwarekeyjsevaluator/interfaces/WebViewWrapperInterface", DoNotGenerateAcw=true)]
	internal class IWebViewWrapperInterfaceInvoker : global::Java.Lang.Object, IWebViewWrapperInterface {

		/// <summary>
		/// Interface class used only for the Validate instance check; method IDs come from
		/// class_ref.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/pelteno/softwarekeyjsevaluator/interfaces/WebViewWrapperInterface");

		IntPtr class_ref;

		public static new IWebViewWrapperInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IWebViewWrapperInterface> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pelteno.softwarekeyjsevaluator.interfaces.WebViewWrapperInterface"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor; the concrete class is then pinned with a
		/// global reference and its local reference freed.
		/// </summary>
		public IWebViewWrapperInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IWebViewWrapperInterfaceInvoker); }
		}

		static Delegate cb_loadJavaScript_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLoadJavaScript_Ljava_lang_String_Handler ()
		{
			if (cb_loadJavaScript_Ljava_lang_String_ == null)
				cb_loadJavaScript_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadJavaScript_Ljava_lang_String_);
			return cb_loadJavaScript_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry: converts the script string and calls the managed LoadJavaScript.
		/// </summary>
		static void n_LoadJavaScript_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IWebViewWrapperInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IWebViewWrapperInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LoadJavaScript (p0);
		}
#pragma warning restore 0169

		IntPtr id_loadJavaScript_Ljava_lang_String_;
		/// <summary>
		/// Resolves loadJavaScript with signature (Ljava/lang/String;)V on first call; the string's
		/// local reference is deleted once the call returns.
		/// </summary>
		public unsafe void LoadJavaScript (string p0)
		{
			if (id_loadJavaScript_Ljava_lang_String_ == IntPtr.Zero)
				id_loadJavaScript_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "loadJavaScript", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_loadJavaScript_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

}

namespace Com.Pelteno.Softwarekeyjsevaluator.Interfaces {
	/// <summary>
	/// Same invoker pattern for the result listener, whose single method jsCallFinished takes a
	/// string and a boxed Integer.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelteno/softwarekeyjsevaluator/interfaces/CallJavaResultInterface", DoNotGenerateAcw=true)]
	internal class ICallJavaResultInterfaceInvoker : global::Java.Lang.Object, ICallJavaResultInterface {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/pelteno/softwarekeyjsevaluator/interfaces/CallJavaResultInterface");

		IntPtr class_ref;

		public static new ICallJavaResultInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICallJavaResultInterface> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pelteno.softwarekeyjsevaluator.interfaces.CallJavaResultInterface"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// On a handle that is not a CallJavaResultInterface, Validate throws here and no class
		/// reference is created.
		/// </summary>
		public ICallJavaResultInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICallJavaResultInterfaceInvoker); }
		}

		static Delegate cb_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetJsCallFinished_Ljava_lang_String_Ljava_lang_Integer_Handler ()
		{
			if (cb_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_ == null)
				cb_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_JsCallFinished_Ljava_lang_String_Ljava_lang_Integer_);
			return cb_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Native entry: the second argument is wrapped as Java.Lang.Integer rather than int
		/// because the Java parameter is the boxed java.lang.Integer type.
		/// </summary>
		static void n_JsCallFinished_Ljava_lang_String_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.ICallJavaResultInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.ICallJavaResultInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Integer p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.JsCallFinished (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_;
		/// <summary>
		/// p1 is already a Java object wrapper, so only p0 gets a temporary local reference; the
		/// signature (Ljava/lang/String;Ljava/lang/Integer;)V must name Integer, not the primitive
		/// I.
		/// </summary>
		public unsafe void JsCallFinished (string p0, global::Java.Lang.Integer p1)
		{
			if (id_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_ == IntPtr.Zero)
				id_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "jsCallFinished", "(Ljava/lang/String;Ljava/lang/Integer;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

}

namespace Com.Pelteno.Softwarekeyjsevaluator.Interfaces {
	/// <summary>
	/// Same invoker pattern for the handler wrapper interface, which has a single method, post,
	/// taking a Runnable.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelteno/softwarekeyjsevaluator/interfaces/HandlerWrapperInterface", DoNotGenerateAcw=true)]
	internal class IHandlerWrapperInterfaceInvoker : global::Java.Lang.Object, IHandlerWrapperInterface {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/pelteno/softwarekeyjsevaluator/interfaces/HandlerWrapperInterface");

		IntPtr class_ref;

		public static new IHandlerWrapperInterface GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IHandlerWrapperInterface> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pelteno.softwarekeyjsevaluator.interfaces.HandlerWrapperInterface"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Builds the wrapper only after Validate succeeds, then keeps a global reference to the
		/// concrete class that Dispose later deletes.
		/// </summary>
		public IHandlerWrapperInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IHandlerWrapperInterfaceInvoker); }
		}

		static Delegate cb_post_Ljava_lang_Runnable_;
#pragma warning disable 0169
		static Delegate GetPost_Ljava_lang_Runnable_Handler ()
		{
			if (cb_post_Ljava_lang_Runnable_ == null)
				cb_post_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Post_Ljava_lang_Runnable_);
			return cb_post_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Native entry: wraps the incoming Runnable as a managed IRunnable and hands it to the
		/// managed Post.
		/// </summary>
		static void n_Post_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IHandlerWrapperInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IHandlerWrapperInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Post (p0);
		}
#pragma warning restore 0169

		IntPtr id_post_Ljava_lang_Runnable_;
		/// <summary>
		/// The Runnable is passed straight through as a JValue; with no string or array conversion,
		/// no local references are created and none are deleted.
		/// </summary>
		public unsafe void Post (global::Java.Lang.IRunnable p0)
		{
			if (id_post_Ljava_lang_Runnable_ == IntPtr.Zero)
				id_post_Ljava_lang_Runnable_ = JNIEnv.GetMethodID (class_ref, "post", "(Ljava/lang/Runnable;)V");
			JNIEnv.CallVoidMethod (Handle, id_post_Ljava_lang_Runnable_, new JValue (p0));
		}

	}

}

namespace Com.Pelteno.Softwarekeyjsevaluator.Interfaces {
	/// <summary>
	/// Same invoker pattern for the JavaScript callback interface, which has a single method,
	/// onResult, taking one string; the evaluator methods above take this type as a parameter.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelteno/softwarekeyjsevaluator/interfaces/JsCallback", DoNotGenerateAcw=true)]
	internal class IJsCallbackInvoker : global::Java.Lang.Object, IJsCallback {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/pelteno/softwarekeyjsevaluator/interfaces/JsCallback");

		IntPtr class_ref;

		public static new IJsCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IJsCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pelteno.softwarekeyjsevaluator.interfaces.JsCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Class reference setup mirrors the other invokers: local reference from GetObjectClass,
		/// promoted to global, local deleted.
		/// </summary>
		public IJsCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IJsCallbackInvoker); }
		}

		static Delegate cb_onResult_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnResult_Ljava_lang_String_Handler ()
		{
			if (cb_onResult_Ljava_lang_String_ == null)
				cb_onResult_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResult_Ljava_lang_String_);
			return cb_onResult_Ljava_lang_String_;
		}

		/// <summary>
		/// Native entry: converts the Java result string and calls the managed OnResult on the
		/// wrapped callback.
		/// </summary>
		static void n_OnResult_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}
#pragma warning restore 0169

		IntPtr id_onResult_Ljava_lang_String_;
		/// <summary>
		/// Resolves onResult with signature (Ljava/lang/String;)V on first use and frees the
		/// string's local reference after the call.
		/// </summary>
		public unsafe void OnResult (string p0)
		{
			if (id_onResult_Ljava_lang_String_ == IntPtr.Zero)
				id_onResult_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_onResult_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

}
#pragma warning restore 1591
