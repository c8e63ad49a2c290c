// Stand-in for Xamarin.Android's Mono.Android (Java.Lang, Java.Interop): only what the bindings, the example and
// the tests call. See Android.Runtime.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject {
		// Each C# object with a Java side, by the identity hash code of that Java object; held until disposed,
		// since Java may still call a caller's object that C# no longer references.
		static readonly Dictionary<int, List<Object>> peers = new Dictionary<int, List<Object>> ();
		static IntPtr java_class_ref;
		int identity;

		// A C# class of the caller's: its Java peer is a proxy over the bound interfaces that it implements.
		public Object () : this (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.CreatePeerProxy (GetType ()), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Object", ref java_class_ref);

		protected virtual Type ThresholdType => typeof (Object);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = transfer == JniHandleOwnership.TransferGlobalRef ? value : JNIEnv.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (value);
			identity = JNIEnv.IdentityHashCode (Handle);
			lock (peers) {
				if (!peers.TryGetValue (identity, out var list))
					peers [identity] = list = new List<Object> ();
				list.Add (this);
			}
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			lock (peers)
				peers [identity].Remove (this);
			JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) GetObject (handle, transfer, typeof (T));
		}

		// The C# peer of the Java object where it has one of that type; else a new one of the type that
		// TypeManager maps its Java class to, or of the type asked for; for an interface, its invoker.
		public static IJavaObject GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			Object peer;
			lock (peers)
				peer = peers.GetValueOrDefault (JNIEnv.IdentityHashCode (handle))?.FirstOrDefault (p => JNIEnv.IsSameObject (p.Handle, handle));
			if (type.IsInstanceOfType (peer)) {
				JNIEnv.Release (handle, transfer);
				return peer;
			}
			if (type.IsInterface)
				type = type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ().Connector, true);
			else if (Java.Interop.TypeManager.GetJavaToManagedType (JNIEnv.GetClassNameFromInstance (handle)) is Type mapped && type.IsAssignableFrom (mapped))
				type = mapped;
			try {
				return (IJavaObject) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object {
		public Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public Integer (int value) : base (JNIEnv.NewObject ("java/lang/Integer", "(I)V", new JValue (value)), JniHandleOwnership.TransferLocalRef)
		{
		}

		public int IntValue ()
		{
			return JNIEnv.CallIntMethod (Handle, JNIEnv.GetMethodID (JNIEnv.FindClass ("java/lang/Integer"), "intValue", "()I"));
		}
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object {
		public String (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public String (string value) : base (JNIEnv.NewString (value), JniHandleOwnership.TransferLocalRef)
		{
		}
	}

	[Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
	public interface IRunnable : IJavaObject {
		void Run ();
	}

	[Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
	internal sealed class IRunnableInvoker : Object, IRunnable {
		public IRunnableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public void Run ()
		{
			JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (JNIEnv.FindClass ("java/lang/Runnable"), "run", "()V"));
		}
	}
}

namespace Java.Interop {

	public static class TypeManager {
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages) {
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages [packages [i]] = lookups [i];
			}
		}

		// mappings: "java/class/Name:Managed.Type, Assembly" entries.
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			string prefix = javaType + ":";
			return mappings.FirstOrDefault (m => m.StartsWith (prefix, StringComparison.Ordinal))?.Substring (prefix.Length);
		}

		internal static Type GetJavaToManagedType (string class_name)
		{
			int slash = class_name.LastIndexOf ('/');
			lock (packages)
				return packages.GetValueOrDefault (slash < 0 ? "" : class_name.Substring (0, slash))?.Invoke (class_name);
		}
	}
}
