/*
 * Binds the Java class com/pelteno/softwarekeyjsevaluator/JavaScriptInterface for C#. The
 * constructor builds its Java object around an ICallJavaResultInterface, and ReturnResultToJava
 * calls the Java method returnResultToJava(String, int). Calls coming from Java enter through
 * n_ReturnResultToJava, which finds the C# peer and runs the virtual ReturnResultToJava on it. The
 * constructor and method IDs are looked up on first use and then kept in static fields.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Pelteno.Softwarekeyjsevaluator {
	[global::Android.Runtime.Register ("com/pelteno/softwarekeyjsevaluator/JavaScriptInterface", DoNotGenerateAcw=true)]
	public class JavaScriptInterface : global::Java.Lang.Object {
		/// <summary>
		/// Holds the class reference that the FindClass call in class_ref stores through its ref
		/// parameter, so later reads can reuse it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/pelteno/softwarekeyjsevaluator/JavaScriptInterface", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let ReturnResultToJava tell an object of exactly this
		/// bound type from one of a C# subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (JavaScriptInterface); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; Java.Lang.Object.GetObject reaches this
		/// constructor by reflection, passing the handle and its ownership.
		/// </summary>
		protected JavaScriptInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_pelteno_softwarekeyjsevaluator_interfaces_CallJavaResultInterface_;
		[global::Android.Runtime.Register (".ctor", "(Lcom/pelteno/softwarekeyjsevaluator/interfaces/CallJavaResultInterface;)V", "")]
		public unsafe JavaScriptInterface (global::Com.Pelteno.Softwarekeyjsevaluator.Interfaces.ICallJavaResultInterface p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the object already has a Java handle, no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// A C# subclass needs a Java object of its own Java class, so creation goes by the
			// runtime type and the constructor signature rather than by this class's cached ID.
			if (GetType () != typeof (JavaScriptInterface)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/pelteno/softwarekeyjsevaluator/interfaces/CallJavaResultInterface;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/pelteno/softwarekeyjsevaluator/interfaces/CallJavaResultInterface;)V", new JValue (p0));
				return;
			}

			// The <init> ID is looked up once and reused by every later construction of this exact
			// type.
			if (id_ctor_Lcom_pelteno_softwarekeyjsevaluator_interfaces_CallJavaResultInterface_ == IntPtr.Zero)
				id_ctor_Lcom_pelteno_softwarekeyjsevaluator_interfaces_CallJavaResultInterface_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/pelteno/softwarekeyjsevaluator/interfaces/CallJavaResultInterface;)V");
			// TransferLocalRef makes SetHandle keep a global reference and delete the local one.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_pelteno_softwarekeyjsevaluator_interfaces_CallJavaResultInterface_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_pelteno_softwarekeyjsevaluator_interfaces_CallJavaResultInterface_, new JValue (p0));
		}

		static Delegate cb_returnResultToJava_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetReturnResultToJava_Ljava_lang_String_IHandler ()
		{
			if (cb_returnResultToJava_Ljava_lang_String_I == null)
				cb_returnResultToJava_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_ReturnResultToJava_Ljava_lang_String_I);
			return cb_returnResultToJava_Ljava_lang_String_I;
		}

		/// <summary>
		/// Entry point from Java. native__this is only borrowed, hence DoNotTransfer, and the peer
		/// lookup returns the existing C# object. The virtual call lets a C# override run.
		/// </summary>
		static void n_ReturnResultToJava_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Pelteno.Softwarekeyjsevaluator.JavaScriptInterface __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Softwarekeyjsevaluator.JavaScriptInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReturnResultToJava (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_returnResultToJava_Ljava_lang_String_I;
		[global::Android.Runtime.Register ("returnResultToJava", "(Ljava/lang/String;I)V", "GetReturnResultToJava_Ljava_lang_String_IHandler")]
		public virtual unsafe void ReturnResultToJava (string p0, int p1)
		{
			if (id_returnResultToJava_Ljava_lang_String_I == IntPtr.Zero)
				id_returnResultToJava_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "returnResultToJava", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// For the exact type this is a normal virtual Java call. For a subclass it is a
			// non-virtual call on the bound class, so that a C# override calling base runs the
			// Java method instead of dispatching back to itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_returnResultToJava_Ljava_lang_String_I, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "returnResultToJava", "(Ljava/lang/String;I)V"), new JValue (native_p0), new JValue (p1));
			// The string from NewString is a local reference and is released once the call
			// returns.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
#pragma warning restore 1591
