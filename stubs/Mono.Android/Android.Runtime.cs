// Stand-in for Xamarin.Android's Mono.Android (Android.Runtime), which needs a device: only what the bindings,
// the example and the tests call. It does real JNI against a JVM that it creates in this process on first use,
// with the jars beside the assemblies and Debian's Rhino on the class path; each calling thread is attached.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Android.Runtime {

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	// A JNI jvalue: 8 bytes, the int in the low half.
	public struct JValue {
		readonly long value;

		public JValue (int value)
		{
			this.value = value;
		}

		public JValue (IntPtr value)
		{
			this.value = (long) value;
		}

		public JValue (IJavaObject value) : this (value == null ? IntPtr.Zero : value.Handle)
		{
		}
	}

	public static class JNINativeWrapper {
		// Exceptions are caught once, where Java calls into C# (JNIEnv.Invoke), so the delegate is used as it is.
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}

	public static class JavaList<T> {
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			IntPtr list_class = JNIEnv.FindClass ("java/util/List");
			// The items are copied into a new List<T>, so later changes on either side are not
			// seen by the other, unlike Xamarin.Android, whose JavaList<T> wraps the Java list
			// itself.
			var items = new List<T> ();
			int size = JNIEnv.CallIntMethod (handle, JNIEnv.GetMethodID (list_class, "size", "()I"));
			for (int i = 0; i < size; i++) {
				IntPtr item = JNIEnv.CallObjectMethod (handle, JNIEnv.GetMethodID (list_class, "get", "(I)Ljava/lang/Object;"), new JValue (i));
				items.Add ((T) (object) Java.Lang.Object.GetObject (item, JniHandleOwnership.TransferLocalRef, typeof (T)));
			}
			JNIEnv.Release (handle, transfer);
			return items;
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			IntPtr list = JNIEnv.NewObject ("java/util/ArrayList", "()V");
			IntPtr add = JNIEnv.GetMethodID (JNIEnv.FindClass ("java/util/ArrayList"), "add", "(ILjava/lang/Object;)V");
			for (int i = 0; i < items.Count; i++)
				JNIEnv.CallVoidMethod (list, add, new JValue (i), new JValue ((IJavaObject) items [i]));
			return list;
		}
	}

	// Each call goes through the JNI function table; the indices are those of the JDK's include/jni.h.
	public static unsafe class JNIEnv {
		static readonly object vm_lock = new object ();
		static readonly ConcurrentDictionary<string, IntPtr> classes = new ConcurrentDictionary<string, IntPtr> ();
		static IntPtr vm, id_identityHashCode, id_toString, id_getName;
		[ThreadStatic] static IntPtr env;

		struct JavaVMInitArgs {
			public int version, nOptions;
			public IntPtr* options;
			public byte ignoreUnrecognized;
		}

		static IntPtr Env {
			get {
				if (env == IntPtr.Zero) {
					lock (vm_lock) {
						if (vm == IntPtr.Zero)
							CreateJavaVM ();
					}
					IntPtr attached;
					if (env == IntPtr.Zero && ((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) vm) [7]) (vm, &attached, IntPtr.Zero) == 0)
						env = attached;
				}
				return env;
			}
		}

		static IntPtr* Fn => *(IntPtr**) Env;

		static void CreateJavaVM ()
		{
			string home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				string java = Environment.GetEnvironmentVariable ("PATH").Split (':').Select (dir => Path.Combine (dir, "java")).First (File.Exists);
				home = Path.GetDirectoryName (Path.GetDirectoryName (File.ResolveLinkTarget (java, true)?.FullName ?? java));
			}
			IntPtr libjvm = NativeLibrary.Load (Path.Combine (home, "lib", "server", "libjvm.so"));
			var jars = Directory.GetFiles (AppContext.BaseDirectory, "*.jar").Append ("/usr/share/java/rhino.jar");
			IntPtr* option = stackalloc IntPtr [2] { Marshal.StringToCoTaskMemUTF8 ("-Djava.class.path=" + string.Join (":", jars)), IntPtr.Zero };
			var args = new JavaVMInitArgs { version = 0x00010008, nOptions = 1, options = option };
			IntPtr created_vm, created_env;
			int status = ((delegate* unmanaged<IntPtr*, IntPtr*, JavaVMInitArgs*, int>) NativeLibrary.GetExport (libjvm, "JNI_CreateJavaVM")) (&created_vm, &created_env, &args);
			if (status != 0)
				throw new InvalidOperationException ($"JNI_CreateJavaVM failed ({status}), with {libjvm}");
			env = created_env;
			fixed (byte* name = Z ("n_invoke"), signature = Z ("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)Ljava/lang/Object;")) {
				IntPtr* method = stackalloc IntPtr [3] { (IntPtr) name, (IntPtr) signature, (IntPtr) (delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) &Invoke };
				Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr*, int, int>) Fn [215]) (env, FindClass ("mono/android/PeerProxy"), method, 1));
			}
			vm = created_vm;
			// As the runtime does at start: each assembly's generated type registrations.
			AppDomain.CurrentDomain.AssemblyLoad += (sender, e) => RegisterPackages (e.LoadedAssembly);
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
				RegisterPackages (assembly);
		}

		static void RegisterPackages (Assembly assembly)
		{
			assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages")?.Invoke (null, null);
		}

		// Java calls each method of a C# object's PeerProxy here; the call goes on through the connector that the
		// [Register] of the interface method names, as on a device. A C# exception goes back as a Java one.
		[UnmanagedCallersOnly]
		static IntPtr Invoke (IntPtr jnienv, IntPtr klass, IntPtr proxy, IntPtr iface, IntPtr name, IntPtr signature, IntPtr args)
		{
			try {
				env = jnienv;
				string java_interface = GetString (iface, JniHandleOwnership.DoNotTransfer);
				string method = GetString (name, JniHandleOwnership.DoNotTransfer);
				string method_signature = GetString (signature, JniHandleOwnership.DoNotTransfer);
				var peer = Java.Lang.Object.GetObject<Java.Lang.Object> (proxy, JniHandleOwnership.DoNotTransfer);
				string[] connector = peer.GetType ().GetInterfaces ()
					.Where (i => i.GetCustomAttribute<RegisterAttribute> ()?.Name == java_interface)
					.SelectMany (i => i.GetMethods ())
					.Select (m => m.GetCustomAttribute<RegisterAttribute> ())
					.First (r => r != null && r.Name == method && r.Signature == method_signature)
					.Connector.Split (':');
				var handler = (Delegate) Type.GetType (connector [1], true)
					.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
					.Invoke (null, null);
				var parms = new List<object> { jnienv, proxy };
				for (int i = 0; args != IntPtr.Zero && i < GetArrayLength (args); i++)
					parms.Add (GetObjectArrayElement (args, i));
				return handler.DynamicInvoke (parms.ToArray ()) is IntPtr result ? result : IntPtr.Zero;
			} catch (Exception e) {
				fixed (byte* message = Z ((e is TargetInvocationException ? e.InnerException : e).ToString ()))
					((delegate* unmanaged<IntPtr, IntPtr, byte*, int>) Fn [14]) (Env, FindClass ("java/lang/RuntimeException"), message);
				return IntPtr.Zero;
			}
		}

		static byte[] Z (string value) => Encoding.UTF8.GetBytes (value + "\0");

		// A Java exception pending after a call becomes a C# exception with Java's message.
		static void Check ()
		{
			if (((delegate* unmanaged<IntPtr, byte>) Fn [228]) (Env) == 0)
				return;
			IntPtr throwable = ((delegate* unmanaged<IntPtr, IntPtr>) Fn [15]) (Env);
			((delegate* unmanaged<IntPtr, void>) Fn [17]) (Env);
			if (id_toString == IntPtr.Zero)
				id_toString = GetMethodID (FindClass ("java/lang/Object"), "toString", "()Ljava/lang/String;");
			// Java's exception comes back as a plain System.Exception holding only the text of the
			// throwable's toString, unlike Xamarin.Android, which throws a Java.Lang.Throwable
			// peer of the Java exception.
			throw new Exception (GetString (CallObjectMethod (throwable, id_toString), JniHandleOwnership.TransferLocalRef));
		}

		static T Check<T> (T result)
		{
			Check ();
			return result;
		}

		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
			else if (transfer == JniHandleOwnership.TransferGlobalRef)
				DeleteGlobalRef (handle);
		}

		// A global reference, the same one for each call with that name.
		public static IntPtr FindClass (string classname)
		{
			return classes.GetOrAdd (classname, name => {
				fixed (byte* n = Z (name)) {
					IntPtr local = Check (((delegate* unmanaged<IntPtr, byte*, IntPtr>) Fn [6]) (Env, n));
					IntPtr global = NewGlobalRef (local);
					DeleteLocalRef (local);
					return global;
				}
			});
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		public static IntPtr NewGlobalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn [21]) (Env, jobject);

		public static void DeleteGlobalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, void>) Fn [22]) (Env, jobject);

		public static void DeleteLocalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, void>) Fn [23]) (Env, jobject);

		internal static bool IsSameObject (IntPtr a, IntPtr b) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn [24]) (Env, a, b) != 0;

		public static IntPtr GetObjectClass (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn [31]) (Env, jobject);

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn [32]) (Env, obj, clazz) != 0;

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			IntPtr cls = GetObjectClass (jobject);
			if (id_getName == IntPtr.Zero)
				id_getName = GetMethodID (FindClass ("java/lang/Class"), "getName", "()Ljava/lang/String;");
			string name = GetString (CallObjectMethod (cls, id_getName), JniHandleOwnership.TransferLocalRef);
			DeleteLocalRef (cls);
			return name.Replace ('.', '/');
		}

		internal static int IdentityHashCode (IntPtr jobject)
		{
			IntPtr system = FindClass ("java/lang/System");
			if (id_identityHashCode == IntPtr.Zero)
				id_identityHashCode = GetStaticMethodID (system, "identityHashCode", "(Ljava/lang/Object;)I");
			return CallStaticIntMethod (system, id_identityHashCode, new JValue (jobject));
		}

		static IntPtr GetId (int index, IntPtr kls, string name, string signature)
		{
			fixed (byte* n = Z (name), s = Z (signature))
				return Check (((delegate* unmanaged<IntPtr, IntPtr, byte*, byte*, IntPtr>) Fn [index]) (Env, kls, n, s));
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => GetId (33, kls, name, signature);

		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string signature) => GetId (113, jclass, name, signature);

		public static IntPtr GetFieldID (IntPtr jclass, string name, string signature) => GetId (94, jclass, name, signature);

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) Fn [95]) (Env, jobject, jfieldID);

		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr value) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, void>) Fn [104]) (Env, jobject, jfieldID, value);

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn [25]) (Env, value.Handle);
		}

		static IntPtr CallObject (int index, IntPtr target, IntPtr jclass, IntPtr jmethod, JValue[] parms)
		{
			fixed (JValue* args = parms) {
				if (jclass == IntPtr.Zero)
					return Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Fn [index]) (Env, target, jmethod, args));
				return Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Fn [index]) (Env, target, jclass, jmethod, args));
			}
		}

		static int CallInt (int index, IntPtr target, IntPtr jmethod, JValue[] parms)
		{
			fixed (JValue* args = parms)
				return Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, int>) Fn [index]) (Env, target, jmethod, args));
		}

		static void CallVoid (int index, IntPtr target, IntPtr jclass, IntPtr jmethod, JValue[] parms)
		{
			fixed (JValue* args = parms) {
				if (jclass == IntPtr.Zero)
					((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, void>) Fn [index]) (Env, target, jmethod, args);
				else
					((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, void>) Fn [index]) (Env, target, jclass, jmethod, args);
			}
			Check ();
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => CallObject (36, jobject, IntPtr.Zero, jmethod, parms);

		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallObject (66, jobject, jclass, jmethod, parms);

		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallObject (116, jclass, IntPtr.Zero, jmethod, parms);

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => CallInt (51, jobject, jmethod, parms);

		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallInt (131, jclass, jmethod, parms);

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => CallVoid (63, jobject, IntPtr.Zero, jmethod, parms);

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallVoid (93, jobject, jclass, jmethod, parms);

		internal static IntPtr NewObject (string classname, string signature, params JValue[] parms)
		{
			IntPtr jclass = FindClass (classname);
			return CallObject (30, jclass, IntPtr.Zero, GetMethodID (jclass, "<init>", signature), parms);
		}

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			return Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn [27]) (Env, jclass));
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			CallNonvirtualVoidMethod (instance, jclass, constructorId, constructorParameters);
		}

		// A C# subclass of a bound class gets an instance of the nearest bound Java class.
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
		{
			// Unlike Xamarin.Android, which instantiates the Java class generated for the C# type
			// itself, this walks up to the first type that carries [Register] and allocates that
			// class.
			while (type.GetCustomAttribute<RegisterAttribute> (false) == null)
				type = type.BaseType;
			return StartCreateInstance (FindClass (type.GetCustomAttribute<RegisterAttribute> (false).Name), IntPtr.Zero);
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
		{
			IntPtr jclass = GetObjectClass (instance);
			FinishCreateInstance (instance, jclass, GetMethodID (jclass, "<init>", jniCtorSignature), constructorParameters);
			DeleteLocalRef (jclass);
		}

		public static IntPtr NewString (string text)
		{
			if (text == null)
				return IntPtr.Zero;
			fixed (char* chars = text)
				return Check (((delegate* unmanaged<IntPtr, char*, int, IntPtr>) Fn [163]) (Env, chars, text.Length));
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			var chars = new char [((delegate* unmanaged<IntPtr, IntPtr, int>) Fn [164]) (Env, value)];
			fixed (char* buffer = chars)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, char*, void>) Fn [220]) (Env, value, 0, chars.Length, buffer);
			Release (value, transfer);
			return new string (chars);
		}

		static int GetArrayLength (IntPtr array) => ((delegate* unmanaged<IntPtr, IntPtr, int>) Fn [171]) (Env, array);

		static IntPtr GetObjectArrayElement (IntPtr array, int index) => Check (((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>) Fn [173]) (Env, array, index));

		static void SetObjectArrayElement (IntPtr array, int index, IntPtr value)
		{
			((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr, void>) Fn [174]) (Env, array, index, value);
			Check ();
		}

		internal static IntPtr NewObjectArray (int length, IntPtr elementClass)
		{
			return Check (((delegate* unmanaged<IntPtr, int, IntPtr, IntPtr, IntPtr>) Fn [172]) (Env, length, elementClass, IntPtr.Zero));
		}

		public static IntPtr NewArray (IJavaObject[] array)
		{
			if (array == null)
				return IntPtr.Zero;
			IntPtr result = NewObjectArray (array.Length, FindClass ("java/lang/Object"));
			CopyArray (array, result);
			return result;
		}

		public static void CopyArray (IJavaObject[] src, IntPtr dest)
		{
			for (int i = 0; i < src.Length; i++)
				SetObjectArrayElement (dest, i, src [i] == null ? IntPtr.Zero : src [i].Handle);
		}

		public static void CopyArray (IntPtr src, Java.Lang.Object[] dest)
		{
			for (int i = 0; i < dest.Length; i++)
				dest [i] = Java.Lang.Object.GetObject<Java.Lang.Object> (GetObjectArrayElement (src, i), JniHandleOwnership.TransferLocalRef);
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			var result = Array.CreateInstance (element_type, GetArrayLength (array_ptr));
			for (int i = 0; i < result.Length; i++)
				result.SetValue (Java.Lang.Object.GetObject (GetObjectArrayElement (array_ptr, i), JniHandleOwnership.TransferLocalRef, element_type), i);
			Release (array_ptr, transfer);
			return result;
		}

		// The Java peer of a C# object: a java.lang.reflect.Proxy over the Java interfaces that its own [Register] name.
		internal static IntPtr CreatePeerProxy (Type type)
		{
			var names = type.GetInterfaces ().Select (i => i.GetCustomAttribute<RegisterAttribute> ()?.Name).Where (n => n != null).ToArray ();
			IntPtr interfaces = NewObjectArray (names.Length, FindClass ("java/lang/Class"));
			for (int i = 0; i < names.Length; i++)
				SetObjectArrayElement (interfaces, i, FindClass (names [i]));
			IntPtr peer_proxy = FindClass ("mono/android/PeerProxy");
			IntPtr proxy = CallStaticObjectMethod (peer_proxy, GetStaticMethodID (peer_proxy, "create", "([Ljava/lang/Class;)Ljava/lang/Object;"), new JValue (interfaces));
			DeleteLocalRef (interfaces);
			return proxy;
		}
	}
}
