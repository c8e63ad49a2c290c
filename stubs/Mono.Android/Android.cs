// Stand-in for Xamarin.Android's Mono.Android (Android.App, Android.Content, Android.Webkit): only what the
// bindings, the example and the tests call. See Android.Runtime.cs.
using System;
using Android.Runtime;

namespace Android.Content {

	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : Java.Lang.Object {
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.Webkit {

	[Register ("android/webkit/WebView", DoNotGenerateAcw = true)]
	public class WebView : Java.Lang.Object {
		protected WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.App {

	public class Application {
		static Android.Content.Context context;

		// The application's context: here, a Context of the Android framework stand-in.
		public static Android.Content.Context Context =>
			context ??= Java.Lang.Object.GetObject<Android.Content.Context> (JNIEnv.NewObject ("android/content/Context", "()V"), JniHandleOwnership.TransferLocalRef);
	}
}
