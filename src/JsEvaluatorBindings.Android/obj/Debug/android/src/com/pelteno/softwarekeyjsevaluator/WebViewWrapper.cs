/*
 * Wraps the Java class WebViewWrapper, which takes an Android Context and an
 * ICallJavaResultInterface when constructed and implements IWebViewWrapperInterface. C# reaches
 * its protected mWebView field through MWebView and its loadJavaScript method through
 * LoadJavaScript. Each uses a JNI field or method ID fetched on first use and kept in a static
 * field. When a managed subclass overrides LoadJavaScript, Java calls come back in through the
 * delegate from GetLoadJavaScript_Ljava_lang_String_Handler and
 * n_LoadJavaScript_Ljava_lang_String_, which find the managed peer and invoke the override.
 */
using System;
using Android.Runtime;

namespace Com.Pelteno.Softwarekeyjsevaluator {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='WebViewWrapper']"
	[global::Android.Runtime.Register ("com/pelteno/softwarekeyjsevaluator/WebViewWrapper", DoNotGenerateAcw=true)]
	public class WebViewWrapper : global::Java.Lang.Object, global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IWebViewWrapperInterface {
		/// <summary>
		/// Stays zero until MWebView is first read or written. The getter and setter share it.
		/// </summary>
		static IntPtr mWebView_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='WebViewWrapper']/field[@name='mWebView']"
		[Register ("mWebView")]
		 protected global::Android.Webkit.WebView MWebView {
			get {
				if (mWebView_jfieldId == IntPtr.Zero)
					mWebView_jfieldId = JNIEnv.GetFieldID (class_ref, "mWebView", "Landroid/webkit/WebView;");
				// GetObjectField returns a new local reference. GetObject with TransferLocalRef
				// hands that reference to the returned wrapper, which releases it.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mWebView_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mWebView_jfieldId == IntPtr.Zero)
					mWebView_jfieldId = JNIEnv.GetFieldID (class_ref, "mWebView", "Landroid/webkit/WebView;");
				// The Java field keeps its own reference to the WebView, so the temporary local
				// reference can be deleted right after SetField.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetField (Handle, mWebView_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Hides the base field. FindClass fills it on the first class_ref read.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/pelteno/softwarekeyjsevaluator/WebViewWrapper", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WebViewWrapper); }
		}

		protected WebViewWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Lcom_pelteno_softwarekeyjsevaluator_interfaces_CallJavaResultInterface_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='WebViewWrapper']/constructor[@name='WebViewWrapper' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.pelteno.softwarekeyjsevaluator.interfaces.CallJavaResultInterface']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/pelteno/softwarekeyjsevaluator/interfaces/CallJavaResultInterface;)V", "")]
		public unsafe WebViewWrapper (global::Android.Content.Context p0, global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.ICallJavaResultInterface p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java peer already exists, for example when Java created
			// the object, so no new instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java object of its own Java type so Java can reach its
			// overrides. That object is built from the constructor signature alone rather than
			// this class's constructor ID.
			if (GetType () != typeof (WebViewWrapper)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lcom/pelteno/softwarekeyjsevaluator/interfaces/CallJavaResultInterface;)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lcom/pelteno/softwarekeyjsevaluator/interfaces/CallJavaResultInterface;)V", new JValue (p0), new JValue (p1));
				return;
			}

			// The constructor ID is looked up once and reused for every later instance.
			if (id_ctor_Landroid_content_Context_Lcom_pelteno_softwarekeyjsevaluator_interfaces_CallJavaResultInterface_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lcom_pelteno_softwarekeyjsevaluator_interfaces_CallJavaResultInterface_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lcom/pelteno/softwarekeyjsevaluator/interfaces/CallJavaResultInterface;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lcom_pelteno_softwarekeyjsevaluator_interfaces_CallJavaResultInterface_, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_pelteno_softwarekeyjsevaluator_interfaces_CallJavaResultInterface_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached so the same delegate is returned on every registration. It has to stay referenced
		/// for as long as native code can call it.
		/// </summary>
		static Delegate cb_loadJavaScript_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLoadJavaScript_Ljava_lang_String_Handler ()
		{
			if (cb_loadJavaScript_Ljava_lang_String_ == null)
				cb_loadJavaScript_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadJavaScript_Ljava_lang_String_);
			return cb_loadJavaScript_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls to loadJavaScript on an instance of a managed subclass.
		/// DoNotTransfer leaves both references owned by the Java caller.
		/// </summary>
		static void n_LoadJavaScript_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.WebViewWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.WebViewWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch here reaches the subclass override.
			__this.LoadJavaScript (p0);
		}
#pragma warning restore 0169

		static IntPtr id_loadJavaScript_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='WebViewWrapper']/method[@name='loadJavaScript' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("loadJavaScript", "(Ljava/lang/String;)V", "GetLoadJavaScript_Ljava_lang_String_Handler")]
		public virtual unsafe void LoadJavaScript (string p0)
		{
			if (id_loadJavaScript_Ljava_lang_String_ == IntPtr.Zero)
				id_loadJavaScript_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "loadJavaScript", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// An exact WebViewWrapper gets a normal virtual call. A subclass needs a nonvirtual
			// call to this class's Java method, or a base call from an override would re-enter the
			// managed override and recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_loadJavaScript_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadJavaScript", "(Ljava/lang/String;)V"), new JValue (native_p0));
			// The Java string is a local reference owned here, so it is freed after the call.
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
