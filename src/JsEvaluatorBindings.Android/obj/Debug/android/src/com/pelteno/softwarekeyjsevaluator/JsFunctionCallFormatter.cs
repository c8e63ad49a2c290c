/*
 * Exposes the Java class com/pelteno/softwarekeyjsevaluator/JsFunctionCallFormatter to C#. Its two
 * static methods marshal managed arguments into JNI values and call the Java statics through
 * method IDs that are looked up once and cached in static fields. Each then converts the returned
 * Java string back into a managed string. class_ref must resolve the class before any method ID
 * can be looked up, so every call path reads it first.
 */
using System;
using Android.Runtime;

namespace Com.Pelteno.Softwarekeyjsevaluator {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsFunctionCallFormatter']"
	[global::Android.Runtime.Register ("com/pelteno/softwarekeyjsevaluator/JsFunctionCallFormatter", DoNotGenerateAcw=true)]
	public class JsFunctionCallFormatter : global::Java.Lang.Object {

		/// <summary>
		/// Hides the base field. FindClass fills it on the first class_ref read and returns the
		/// cached handle after that.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/pelteno/softwarekeyjsevaluator/JsFunctionCallFormatter", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base Java.Lang.Object uses ThresholdClass and ThresholdType to tell a call on this
		/// exact type from a call on a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (JsFunctionCallFormatter); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance. transfer says whether this
		/// wrapper takes over the given reference.
		/// </summary>
		protected JsFunctionCallFormatter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsFunctionCallFormatter']/constructor[@name='JsFunctionCallFormatter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public JsFunctionCallFormatter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java object of its own Java type so that its overrides
			// can be reached. The base constructor ID would build the wrong Java type.
			if (GetType () != typeof (JsFunctionCallFormatter)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Zero means the constructor ID has not been looked up yet.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_paramToString_Ljava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsFunctionCallFormatter']/method[@name='paramToString' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("paramToString", "(Ljava/lang/Object;)Ljava/lang/String;", "")]
		public static unsafe string ParamToString (global::Java.Lang.Object p0)
		{
			if (id_paramToString_Ljava_lang_Object_ == IntPtr.Zero)
				id_paramToString_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "paramToString", "(Ljava/lang/Object;)Ljava/lang/String;");
			// TransferLocalRef lets GetString release the local reference to the returned Java
			// string once it has been converted.
			return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_paramToString_Ljava_lang_Object_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_toString_Ljava_lang_String_arrayLjava_lang_Object_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator']/class[@name='JsFunctionCallFormatter']/method[@name='toString' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[Register ("toString", "(Ljava/lang/String;[Ljava/lang/Object;)Ljava/lang/String;", "")]
		public static unsafe string ToString (string p0, params global::Java.Lang.Object[] p1)
		{
			if (id_toString_Ljava_lang_String_arrayLjava_lang_Object_ == IntPtr.Zero)
				id_toString_Ljava_lang_String_arrayLjava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "toString", "(Ljava/lang/String;[Ljava/lang/Object;)Ljava/lang/String;");
			// The Java string and array are local references that must be freed after the call.
			// The result goes into __rsval first so it exists before cleanup.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			var __rsval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_toString_Ljava_lang_String_arrayLjava_lang_Object_, new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			// Copying back brings any element changes made by the Java method into the managed
			// array p1. When p1 is null there is nothing to copy or free.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __rsval;
		}
	}
}
