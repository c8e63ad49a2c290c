/*
 * Exposes a Java JavaScript evaluator class to C# through JNI: each C# member looks up a Java
 * method or field ID once, converts its arguments to JNI handles, calls into Java and deletes the
 * temporary local references it created. The virtual members make a virtual JNI call when the
 * object is exactly JsEvaluator, and a nonvirtual call to the Java implementation when it is a C#
 * subclass, so a base call from an override does not loop back into itself. In the other
 * direction, every virtual member has a static n_ callback that Java invokes when it calls that
 * method on a subclass instance. Each callback is reached through a lazily created delegate named
 * in the member's Register attribute; it unwraps the handles and calls the virtual C# member. All
 * cached IDs, the class reference and the delegates are static and shared by every instance, while
 * the static escape helpers and GetJsForEval call static Java methods and return new C# strings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Pelteno.Softwarekeyjsevaluator {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']"
	[global::Android.Runtime.Register ("com/pelteno/softwarekeyjsevaluator/JsEvaluator", DoNotGenerateAcw=true)]
	public class JsEvaluator : global::Java.Lang.Object, global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.ICallJavaResultInterface, global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsEvaluatorInterface {

		/// <summary>
		/// The Register attribute ties this constant to the Java field JS_NAMESPACE, but the value
		/// is a C# compile-time constant, so reading it makes no JNI call.
		/// </summary>
		[Register ("JS_NAMESPACE")]
		public const string JsNamespace = "exampleJsEvaluator";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']/field[@name='mWebViewWrapper']"
		[Register ("mWebViewWrapper")]
		protected global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IWebViewWrapperInterface MWebViewWrapper {
			// Reads the Java field directly rather than going through getWebViewWrapper, so no
			// Java getter logic and no C# override of WebViewWrapper is involved. The field ID is
			// looked up on first use and kept in a static that the getter and setter share.
			get {
				if (mWebViewWrapper_jfieldId == IntPtr.Zero)
					mWebViewWrapper_jfieldId = JNIEnv.GetFieldID (class_ref, "mWebViewWrapper", "Lcom/pelteno/softwarekeyjsevaluator/interfaces/WebViewWrapperInterface;");
				// GetObjectField returns a new local reference, and TransferLocalRef hands it to
				// the returned wrapper, so it is not deleted here.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mWebViewWrapper_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IWebViewWrapperInterface> (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			// Uses the same cached field ID as the getter, so whichever accessor runs first does
			// the lookup.
			set {
				if (mWebViewWrapper_jfieldId == IntPtr.Zero)
					mWebViewWrapper_jfieldId = JNIEnv.GetFieldID (class_ref, "mWebViewWrapper", "Lcom/pelteno/softwarekeyjsevaluator/interfaces/WebViewWrapperInterface;");
				// The value becomes a local reference only for the SetField call and is deleted
				// right after. The Java field keeps its own reference to the object once it is
				// set.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, mWebViewWrapper_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		} static IntPtr mWebViewWrapper_jfieldId;

		/// <summary>
		/// Caches the Java class reference: FindClass fills it on the first read of class_ref, and
		/// later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method and field ID lookup in this class is made against this class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/pelteno/softwarekeyjsevaluator/JsEvaluator", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this marks where the bound Java class ends. Members compare
		/// GetType() with ThresholdType to tell an exact JsEvaluator from a C# subclass, and on the
		/// subclass path they call this Java class nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// A C# subclass has a different GetType(), which is what sends its calls down the
		/// nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (JsEvaluator); }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java object; transfer says whether the wrapper takes
		/// ownership of javaReference or only borrows it.
		/// </summary>
		protected JsEvaluator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']/constructor[@name='JsEvaluator' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public JsEvaluator (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when the runtime attached a Java peer before this
			// constructor body ran, for example when Java itself created the object. In that case
			// no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass, the Java object is created from the subclass's own type, so that
			// Java calls to overridden methods reach the C# overrides. The constructor is matched
			// by its signature string, and this path does not use the cached constructor ID.
			if (GetType () != typeof (JsEvaluator)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				return;
			}

			// For the exact type, the constructor ID of the bound Java class is looked up once and
			// reused.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			// StartCreateInstance allocates the Java object and returns a local reference that
			// SetHandle takes over. FinishCreateInstance then runs the Java constructor with p0,
			// so Handle is valid before the constructor runs.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}
		/// <summary>
		/// Stays zero until the first exact-type construction looks up the constructor ID.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;

		/// <summary>
		/// Holds the callback delegate once it exists, so every request returns the same instance.
		/// </summary>
		static Delegate cb_getResultCallbacks;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute of ResultCallbacks; the runtime calls
		/// it to get the native entry point for a C# subclass that overrides the property.
		/// JNINativeWrapper.CreateDelegate wraps n_GetResultCallbacks with the runtime's handling
		/// for calls that arrive from Java.
		/// </summary>
		static Delegate GetGetResultCallbacksHandler ()
		{
			if (cb_getResultCallbacks == null)
				cb_getResultCallbacks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResultCallbacks);
			return cb_getResultCallbacks;
		}

		/// <summary>
		/// Java enters here when getResultCallbacks is called on a subclass instance. The this
		/// handle belongs to the Java caller, hence DoNotTransfer. The C# list is converted into a
		/// Java list local reference, which is returned to Java.
		/// </summary>
		static IntPtr n_GetResultCallbacks (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback>.ToLocalJniHandle (__this.ResultCallbacks);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached for the virtual call path only; the subclass path below looks the ID up on
		/// ThresholdClass on every call.
		/// </summary>
		static IntPtr id_getResultCallbacks;
		/// <summary>
		/// The Java method's return type is ArrayList. The result is wrapped as a JavaList of
		/// IJsCallback, which takes ownership of the returned local reference.
		/// </summary>
		public virtual global::System.Collections.Generic.IList<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback> ResultCallbacks {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']/method[@name='getResultCallbacks' and count(parameter)=0]"
			[Register ("getResultCallbacks", "()Ljava/util/ArrayList;", "GetGetResultCallbacksHandler")]
			get {
				if (id_getResultCallbacks == IntPtr.Zero)
					id_getResultCallbacks = JNIEnv.GetMethodID (class_ref, "getResultCallbacks", "()Ljava/util/ArrayList;");
				// For a C# subclass the call must be nonvirtual on the bound class. A virtual call
				// would dispatch to the subclass's Java method, which calls back into the C#
				// override, so a base call from that override would recurse without end.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getResultCallbacks), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResultCallbacks", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached connector delegate for the WebViewWrapper getter, created on first request like
		/// the others.
		/// </summary>
		static Delegate cb_getWebViewWrapper;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the WebViewWrapper getter, and used when a subclass
		/// overrides the property.
		/// </summary>
		static Delegate GetGetWebViewWrapperHandler ()
		{
			if (cb_getWebViewWrapper == null)
				cb_getWebViewWrapper = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWebViewWrapper);
			return cb_getWebViewWrapper;
		}

		/// <summary>
		/// Java enters here for getWebViewWrapper on a subclass instance. The C# property value is
		/// turned into a new local reference and returned to the Java caller.
		/// </summary>
		static IntPtr n_GetWebViewWrapper (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WebViewWrapper);
		}
#pragma warning restore 0169

		/// <summary>
		/// The setter has its own delegate, separate from the getter's, because Java sees two
		/// distinct methods.
		/// </summary>
		static Delegate cb_setWebViewWrapper_Lcom_pelteno_softwarekeyjsevaluator_interfaces_WebViewWrapperInterface_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the WebViewWrapper setter.
		/// </summary>
		static Delegate GetSetWebViewWrapper_Lcom_pelteno_softwarekeyjsevaluator_interfaces_WebViewWrapperInterface_Handler ()
		{
			if (cb_setWebViewWrapper_Lcom_pelteno_softwarekeyjsevaluator_interfaces_WebViewWrapperInterface_ == null)
				cb_setWebViewWrapper_Lcom_pelteno_softwarekeyjsevaluator_interfaces_WebViewWrapperInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWebViewWrapper_Lcom_pelteno_softwarekeyjsevaluator_interfaces_WebViewWrapperInterface_);
			return cb_setWebViewWrapper_Lcom_pelteno_softwarekeyjsevaluator_interfaces_WebViewWrapperInterface_;
		}

		/// <summary>
		/// Both incoming handles belong to the Java caller, so they are wrapped without taking
		/// ownership before the C# setter runs.
		/// </summary>
		static void n_SetWebViewWrapper_Lcom_pelteno_softwarekeyjsevaluator_interfaces_WebViewWrapperInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IWebViewWrapperInterface p0 = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IWebViewWrapperInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WebViewWrapper = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter keep separate cached method IDs, each looked up the first time
		/// that accessor runs.
		/// </summary>
		static IntPtr id_getWebViewWrapper;
		static IntPtr id_setWebViewWrapper_Lcom_pelteno_softwarekeyjsevaluator_interfaces_WebViewWrapperInterface_;
		/// <summary>
		/// Unlike MWebViewWrapper, this property goes through Java's getWebViewWrapper and
		/// setWebViewWrapper, so any logic in those Java methods, or in a C# override, applies.
		/// </summary>
		public virtual unsafe global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IWebViewWrapperInterface WebViewWrapper {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']/method[@name='getWebViewWrapper' and count(parameter)=0]"
			[Register ("getWebViewWrapper", "()Lcom/pelteno/softwarekeyjsevaluator/interfaces/WebViewWrapperInterface;", "GetGetWebViewWrapperHandler")]
			get {
				if (id_getWebViewWrapper == IntPtr.Zero)
					id_getWebViewWrapper = JNIEnv.GetMethodID (class_ref, "getWebViewWrapper", "()Lcom/pelteno/softwarekeyjsevaluator/interfaces/WebViewWrapperInterface;");
				// Same dispatch rule as ResultCallbacks: a virtual call for the exact type, and a
				// nonvirtual call on ThresholdClass for a subclass.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IWebViewWrapperInterface> (JNIEnv.CallObjectMethod (Handle, id_getWebViewWrapper), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IWebViewWrapperInterface> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWebViewWrapper", "()Lcom/pelteno/softwarekeyjsevaluator/interfaces/WebViewWrapperInterface;")), JniHandleOwnership.TransferLocalRef);
			}
			// The connector named here is the setter's own handler, which Java reaches through
			// setWebViewWrapper.
			[Register ("setWebViewWrapper", "(Lcom/pelteno/softwarekeyjsevaluator/interfaces/WebViewWrapperInterface;)V", "GetSetWebViewWrapper_Lcom_pelteno_softwarekeyjsevaluator_interfaces_WebViewWrapperInterface_Handler")]
			set {
				if (id_setWebViewWrapper_Lcom_pelteno_softwarekeyjsevaluator_interfaces_WebViewWrapperInterface_ == IntPtr.Zero)
					id_setWebViewWrapper_Lcom_pelteno_softwarekeyjsevaluator_interfaces_WebViewWrapperInterface_ = JNIEnv.GetMethodID (class_ref, "setWebViewWrapper", "(Lcom/pelteno/softwarekeyjsevaluator/interfaces/WebViewWrapperInterface;)V");
				// The value is passed as an object JValue, so no local reference is created or
				// deleted here, unlike the string arguments in other members.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setWebViewWrapper_Lcom_pelteno_softwarekeyjsevaluator_interfaces_WebViewWrapperInterface_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWebViewWrapper", "(Lcom/pelteno/softwarekeyjsevaluator/interfaces/WebViewWrapperInterface;)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Cached connector delegate for callFunction, whose six-pointer signature covers the JNI
		/// environment, this, and four arguments.
		/// </summary>
		static Delegate cb_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of CallFunction, and used when a C# subclass overrides
		/// it.
		/// </summary>
		static Delegate GetCallFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CallFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		/// <summary>
		/// Converts the four Java arguments, calls the C# CallFunction, then copies p3 back into
		/// the Java array so that changes the override made to its elements reach the Java caller.
		/// For example, if Java passes an array of two objects and the override replaces element 0,
		/// CopyArray writes the new element 0 into native_p3.
		/// </summary>
		static void n_CallFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java strings are copied into new C# strings; their handles stay owned by Java.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The Java Object[] is copied into a managed array of Java.Lang.Object, which is why
			// changes have to be copied back afterwards.
			global::Java.Lang.Object[] p3 = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			__this.CallFunction (p0, p1, p2, p3);
			// A null p3 means Java passed no array, so there is nothing to copy back into.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for callFunction, keyed by its full four-argument signature.
		/// </summary>
		static IntPtr id_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']/method[@name='callFunction' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.pelteno.softwarekeyjsevaluator.interfaces.JsCallback'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Object...']]"
		[Register ("callFunction", "(Ljava/lang/String;Lcom/pelteno/softwarekeyjsevaluator/interfaces/JsCallback;Ljava/lang/String;[Ljava/lang/Object;)V", "GetCallFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
		public virtual unsafe void CallFunction (string p0, global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback p1, string p2, params global::Java.Lang.Object[] p3)
		{
			// The ID is only for the exact-type path; a subclass looks it up on ThresholdClass on
			// each call.
			if (id_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "callFunction", "(Ljava/lang/String;Lcom/pelteno/softwarekeyjsevaluator/interfaces/JsCallback;Ljava/lang/String;[Ljava/lang/Object;)V");
			// Both strings become new Java string local references. The p1 callback is passed as
			// an object JValue and needs no conversion.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// p3 becomes a new Java Object[] holding its elements, so the params array arrives in
			// Java as its varargs parameter.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_callFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "callFunction", "(Ljava/lang/String;Lcom/pelteno/softwarekeyjsevaluator/interfaces/JsCallback;Ljava/lang/String;[Ljava/lang/Object;)V"), new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			// The string references are deleted as soon as the call returns, so repeated calls do
			// not build up entries in the JNI local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			// When p3 is non-null, Java's changes to the array elements are copied back into p3
			// before the Java array reference is released, so the C# caller sees them.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Cached static method ID; static Java methods have no subclass dispatch, so there is no
		/// ThresholdType check.
		/// </summary>
		static IntPtr id_escapeClosingScript_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']/method[@name='escapeClosingScript' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("escapeClosingScript", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EscapeClosingScript (string p0)
		{
			// Static method IDs come from GetStaticMethodID on class_ref and cannot be mixed with
			// instance method IDs.
			if (id_escapeClosingScript_Ljava_lang_String_ == IntPtr.Zero)
				id_escapeClosingScript_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "escapeClosingScript", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The Java result is a new local reference that GetString turns into a C# string and
			// releases through TransferLocalRef, so only the argument reference needs an explicit
			// delete.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_escapeClosingScript_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Same static-call pattern as EscapeClosingScript. The escaping itself is done by the Java
		/// method escapeNewLines.
		/// </summary>
		static IntPtr id_escapeNewLines_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']/method[@name='escapeNewLines' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("escapeNewLines", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EscapeNewLines (string p0)
		{
			// Looked up once on first use and reused by every later call.
			if (id_escapeNewLines_Ljava_lang_String_ == IntPtr.Zero)
				id_escapeNewLines_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "escapeNewLines", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_escapeNewLines_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Same static-call pattern, calling the Java method escapeSingleQuotes.
		/// </summary>
		static IntPtr id_escapeSingleQuotes_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']/method[@name='escapeSingleQuotes' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("escapeSingleQuotes", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EscapeSingleQuotes (string p0)
		{
			// Looked up once on first use and reused by every later call.
			if (id_escapeSingleQuotes_Ljava_lang_String_ == IntPtr.Zero)
				id_escapeSingleQuotes_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "escapeSingleQuotes", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_escapeSingleQuotes_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Same static-call pattern, calling the Java method escapeSlash.
		/// </summary>
		static IntPtr id_escapeSlash_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']/method[@name='escapeSlash' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("escapeSlash", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string EscapeSlash (string p0)
		{
			// Looked up once on first use and reused by every later call.
			if (id_escapeSlash_Ljava_lang_String_ == IntPtr.Zero)
				id_escapeSlash_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "escapeSlash", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_escapeSlash_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Connector delegate for the one-argument evaluate. It is kept apart from the two-argument
		/// overload's delegate because their JNI signatures differ.
		/// </summary>
		static Delegate cb_evaluate_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of Evaluate(string).
		/// </summary>
		static Delegate GetEvaluate_Ljava_lang_String_Handler ()
		{
			if (cb_evaluate_Ljava_lang_String_ == null)
				cb_evaluate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Evaluate_Ljava_lang_String_);
			return cb_evaluate_Ljava_lang_String_;
		}

		/// <summary>
		/// Java enters here for evaluate(String) on a subclass instance; the string is copied and
		/// passed to the C# override.
		/// </summary>
		static void n_Evaluate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Evaluate (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Both Evaluate overloads map to the Java name evaluate and are told apart only by their
		/// signature strings, so each has its own cached ID.
		/// </summary>
		static IntPtr id_evaluate_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']/method[@name='evaluate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("evaluate", "(Ljava/lang/String;)V", "GetEvaluate_Ljava_lang_String_Handler")]
		public virtual unsafe void Evaluate (string p0)
		{
			if (id_evaluate_Ljava_lang_String_ == IntPtr.Zero)
				id_evaluate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "evaluate", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Same dispatch rule: a virtual call for the exact type, and a nonvirtual call on
			// ThresholdClass for a subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_evaluate_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "evaluate", "(Ljava/lang/String;)V"), new JValue (native_p0));
			// The string reference is released after the call whichever branch ran.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Connector delegate for the two-argument evaluate that takes a callback.
		/// </summary>
		static Delegate cb_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of Evaluate(string, IJsCallback).
		/// </summary>
		static Delegate GetEvaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Handler ()
		{
			if (cb_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_ == null)
				cb_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_);
			return cb_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_;
		}

		/// <summary>
		/// Java enters here for evaluate(String, JsCallback) on a subclass instance. The callback
		/// handle is wrapped without taking ownership, since it belongs to the Java caller.
		/// </summary>
		static void n_Evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Evaluate (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the callback overload of evaluate.
		/// </summary>
		static IntPtr id_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']/method[@name='evaluate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.pelteno.softwarekeyjsevaluator.interfaces.JsCallback']]"
		[Register ("evaluate", "(Ljava/lang/String;Lcom/pelteno/softwarekeyjsevaluator/interfaces/JsCallback;)V", "GetEvaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Handler")]
		public virtual unsafe void Evaluate (string p0, global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback p1)
		{
			if (id_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_ == IntPtr.Zero)
				id_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_ = JNIEnv.GetMethodID (class_ref, "evaluate", "(Ljava/lang/String;Lcom/pelteno/softwarekeyjsevaluator/interfaces/JsCallback;)V");
			// Only p0 needs conversion; p1 is passed as an object JValue.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_evaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "evaluate", "(Ljava/lang/String;Lcom/pelteno/softwarekeyjsevaluator/interfaces/JsCallback;)V"), new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached static method ID for getJsForEval, whose second argument is a Java int.
		/// </summary>
		static IntPtr id_getJsForEval_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']/method[@name='getJsForEval' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("getJsForEval", "(Ljava/lang/String;I)Ljava/lang/String;", "")]
		public static unsafe string GetJsForEval (string p0, int p1)
		{
			// Looked up once, like the other static helpers.
			if (id_getJsForEval_Ljava_lang_String_I == IntPtr.Zero)
				id_getJsForEval_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "getJsForEval", "(Ljava/lang/String;I)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The int p1 goes straight into a JValue with no conversion and no reference to
			// delete.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getJsForEval_Ljava_lang_String_I, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Connector delegate for jsCallFinished.
		/// </summary>
		static Delegate cb_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of JsCallFinished.
		/// </summary>
		static Delegate GetJsCallFinished_Ljava_lang_String_Ljava_lang_Integer_Handler ()
		{
			if (cb_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_ == null)
				cb_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_JsCallFinished_Ljava_lang_String_Ljava_lang_Integer_);
			return cb_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Java enters here for jsCallFinished on a subclass instance. p1 arrives as a Java Integer
		/// handle and stays a Java.Lang.Integer object rather than a C# int.
		/// </summary>
		static void n_JsCallFinished_Ljava_lang_String_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Integer p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.JsCallFinished (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID keyed by the signature with a boxed Integer, not the primitive int used by
		/// getJsForEval.
		/// </summary>
		static IntPtr id_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']/method[@name='jsCallFinished' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Integer']]"
		[Register ("jsCallFinished", "(Ljava/lang/String;Ljava/lang/Integer;)V", "GetJsCallFinished_Ljava_lang_String_Ljava_lang_Integer_Handler")]
		public virtual unsafe void JsCallFinished (string p0, global::Java.Lang.Integer p1)
		{
			// Looked up once, then reused for the exact-type path.
			if (id_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_ == IntPtr.Zero)
				id_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "jsCallFinished", "(Ljava/lang/String;Ljava/lang/Integer;)V");
			// Only the string is converted; p1 is passed as an object JValue, matching the Java
			// parameter type Integer.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_jsCallFinished_Ljava_lang_String_Ljava_lang_Integer_, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "jsCallFinished", "(Ljava/lang/String;Ljava/lang/Integer;)V"), new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Connector delegate for setHandler. This class binds no matching getter for it.
		/// </summary>
		static Delegate cb_setHandler_Lcom_pelteno_softwarekeyjsevaluator_interfaces_HandlerWrapperInterface_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of SetHandler.
		/// </summary>
		static Delegate GetSetHandler_Lcom_pelteno_softwarekeyjsevaluator_interfaces_HandlerWrapperInterface_Handler ()
		{
			if (cb_setHandler_Lcom_pelteno_softwarekeyjsevaluator_interfaces_HandlerWrapperInterface_ == null)
				cb_setHandler_Lcom_pelteno_softwarekeyjsevaluator_interfaces_HandlerWrapperInterface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHandler_Lcom_pelteno_softwarekeyjsevaluator_interfaces_HandlerWrapperInterface_);
			return cb_setHandler_Lcom_pelteno_softwarekeyjsevaluator_interfaces_HandlerWrapperInterface_;
		}

		/// <summary>
		/// Java enters here for setHandler on a subclass instance; the handler handle is wrapped
		/// without taking ownership.
		/// </summary>
		static void n_SetHandler_Lcom_pelteno_softwarekeyjsevaluator_interfaces_HandlerWrapperInterface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.JsEvaluator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IHandlerWrapperInterface p0 = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IHandlerWrapperInterface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetHandler (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for setHandler.
		/// </summary>
		static IntPtr id_setHandler_Lcom_pelteno_softwarekeyjsevaluator_interfaces_HandlerWrapperInterface_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsEvaluator']/method[@name='setHandler' and count(parameter)=1 and parameter[1][@type='com.pelteno.softwarekeyjsevaluator.interfaces.HandlerWrapperInterface']]"
		[Register ("setHandler", "(Lcom/pelteno/softwarekeyjsevaluator/interfaces/HandlerWrapperInterface;)V", "GetSetHandler_Lcom_pelteno_softwarekeyjsevaluator_interfaces_HandlerWrapperInterface_Handler")]
		public virtual unsafe void SetHandler (global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IHandlerWrapperInterface p0)
		{
			// p0 is passed as an object JValue, so this method creates no local references of its
			// own.
			if (id_setHandler_Lcom_pelteno_softwarekeyjsevaluator_interfaces_HandlerWrapperInterface_ == IntPtr.Zero)
				id_setHandler_Lcom_pelteno_softwarekeyjsevaluator_interfaces_HandlerWrapperInterface_ = JNIEnv.GetMethodID (class_ref, "setHandler", "(Lcom/pelteno/softwarekeyjsevaluator/interfaces/HandlerWrapperInterface;)V");
			// Same dispatch rule as the other virtual members: a virtual call for the exact type,
			// and a nonvirtual call on ThresholdClass for a subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setHandler_Lcom_pelteno_softwarekeyjsevaluator_interfaces_HandlerWrapperInterface_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHandler", "(Lcom/pelteno/softwarekeyjsevaluator/interfaces/HandlerWrapperInterface;)V"), new JValue (p0));
		}

	}
}
