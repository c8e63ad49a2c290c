/*
 * xUnit tests that drive JsEvaluator and its helpers through the bindings. They cover evaluation,
 * function calls with escaped arguments, the text-building helpers, delivery of a result to the
 * callback at a given index, delivery posted through a handler, replacing the web view wrapper,
 * and exceptions crossing between Java and C#. The nested classes implement the bound interfaces
 * and only record what reaches them, so each test can check the results in the order they arrived.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Com.Pelteno.Softwarekeyjsevaluator;
using Com.Pelteno.Softwarekeyjsevaluator.Interfaces;
using Java.Lang;
using Xunit;

public class JsEvaluatorTests {
	class Callback : Java.Lang.Object, IJsCallback {
		public readonly List<string> Results = new List<string> ();
		public void OnResult (string value) => Results.Add (value);
	}

	/// <summary>
	/// Packs value and index into one "value@index" string, so a single assertion checks both
	/// arguments.
	/// </summary>
	class CallJavaResult : Java.Lang.Object, ICallJavaResultInterface {
		public readonly List<string> Calls = new List<string> ();
		public void JsCallFinished (string value, Integer index) => Calls.Add ($"{value}@{index.IntValue ()}");
	}

	/// <summary>
	/// Holds each posted runnable without running it, so the test decides when delivery happens.
	/// </summary>
	class Handler : Java.Lang.Object, IHandlerWrapperInterface {
		public readonly List<IRunnable> Posted = new List<IRunnable> ();
		public void Post (IRunnable runnable) => Posted.Add (runnable);
	}

	/// <summary>
	/// Records the JavaScript instead of running it, so no result comes back on its own.
	/// </summary>
	class WebViewWrapperRecorder : Java.Lang.Object, IWebViewWrapperInterface {
		public readonly List<string> Loaded = new List<string> ();
		public void LoadJavaScript (string js) => Loaded.Add (js);
	}

	/// <summary>
	/// xUnit makes a new class instance for each fact, so each test starts with a fresh evaluator
	/// and an empty callback.
	/// </summary>
	readonly JsEvaluator evaluator = new JsEvaluator (Application.Context);
	readonly Callback callback = new Callback ();

	[Fact]
	public void Evaluate_HandsTheResultToTheCallback ()
	{
		evaluator.Evaluate ("2 + 3", callback);
		Assert.Equal (new[] { "5" }, callback.Results);
	}

	[Fact]
	public void Evaluate_CodeWithQuotesBackslashesNewLinesAndClosingScript_IsExact ()
	{
		// The JavaScript source here reads var s = 'It\'s "quoted" \\ </script>'; then CRLF, then
		// s + '\n' + "end", and the exact string the callback receives shows that every escape
		// survived.
		evaluator.Evaluate ("var s = 'It\\'s \"quoted\" \\\\ </script>';\r\ns + '\\n' + \"end\"", callback);
		Assert.Equal (new[] { "It's \"quoted\" \\ </script>\nend" }, callback.Results);
	}

	[Fact]
	public void Evaluate_WithoutCallback_RunsTheCode_AndLaterCallsGetTheirOwnResults ()
	{
		// The variable set by a call without a callback is still there for the later calls, so all
		// calls share one JavaScript scope.
		evaluator.Evaluate ("var x = 40;");
		evaluator.Evaluate ("x + 2", callback);
		evaluator.Evaluate ("x + 3", callback);
		Assert.Equal (new[] { "42", "43" }, callback.Results);
	}

	[Fact]
	public void CallFunction_PassesStringsAndNumbers ()
	{
		// The string argument holds a single quote, double quotes, a newline and a backslash, and
		// the result shows that it arrived unchanged.
		evaluator.CallFunction ("function join(a, b) { return a + '|' + b; }", callback, "join",
			new Java.Lang.String ("it's \"x\"\n\\"), new Integer (7));
		Assert.Equal (new[] { "it's \"x\"\n\\|7" }, callback.Results);
	}

	[Fact]
	public void StaticHelpers_EscapeWhatTheirNamesSay ()
	{
		Assert.Equal ("it\\'s", JsEvaluator.EscapeSingleQuotes ("it's"));
		Assert.Equal ("a\\nb\\r", JsEvaluator.EscapeNewLines ("a\nb\r"));
		Assert.Equal ("a\\\\b", JsEvaluator.EscapeSlash ("a\\b"));
		Assert.Equal ("<\\/script>", JsEvaluator.EscapeClosingScript ("</script>"));
		// The index is appended as the second argument, and single quotes in the code are escaped
		// so that it fits inside eval('...').
		Assert.Equal ("exampleJsEvaluator.returnResultToJava(eval('f(\\'a\\')'), 3);", JsEvaluator.GetJsForEval ("f('a')", 3));
	}

	[Fact]
	public void JsFunctionCallFormatter_BuildsTheCallText ()
	{
		// Strings are quoted and escaped, Integers are written bare, and the arguments are joined
		// by ", ".
		Assert.Equal ("f('it\\'s', 2)", JsFunctionCallFormatter.ToString ("f", new Java.Lang.String ("it's"), new Integer (2)));
		Assert.Equal ("f()", JsFunctionCallFormatter.ToString ("f"));
		Assert.Equal ("5", JsFunctionCallFormatter.ParamToString (new Integer (5)));
		Assert.Equal ("'a\\\\b\\n'", JsFunctionCallFormatter.ParamToString (new Java.Lang.String ("a\\b\n")));
	}

	[Fact]
	public void JsCallFinished_HandsTheValueToTheCallbackAtThatIndex ()
	{
		var other = new Callback ();
		// With the recorder, nothing runs, so the only result delivered is the manual one below.
		// other is registered at index 0 and callback at index 1.
		evaluator.WebViewWrapper = new WebViewWrapperRecorder ();
		evaluator.Evaluate ("1", other);
		evaluator.Evaluate ("2", callback);

		evaluator.JsCallFinished ("value", new Integer (1));

		Assert.Equal (new[] { "value" }, callback.Results);
		Assert.Empty (other.Results);
		// Callbacks stay in the list after their result has been delivered.
		Assert.Equal (new IJsCallback[] { other, callback }, evaluator.ResultCallbacks);
	}

	[Fact]
	public void SetHandler_PostsEachResult_AndTheRunnableDeliversIt ()
	{
		var handler = new Handler ();
		evaluator.SetHandler (handler);
		evaluator.Evaluate ("1 + 1", callback);
		Assert.Empty (callback.Results);

		handler.Posted [0].Run ();
		Assert.Equal (new[] { "2" }, callback.Results);
	}

	[Fact]
	public void WebViewWrapper_GetsTheLibrarysWrapper_AndSetReplacesIt ()
	{
		IWebViewWrapperInterface wrapper = evaluator.WebViewWrapper;
		evaluator.Evaluate ("1", callback);
		// Index 0 is the callback registered by Evaluate("1"), so the same callback gets "1" and
		// then "42".
		wrapper.LoadJavaScript (JsEvaluator.GetJsForEval ("6 * 7", 0));
		Assert.Equal (new[] { "1", "42" }, callback.Results);

		var recorder = new WebViewWrapperRecorder ();
		evaluator.WebViewWrapper = recorder;
		evaluator.Evaluate ("1 + 1", callback);
		Assert.Same (recorder, evaluator.WebViewWrapper);
		// After the replacement, the second Evaluate uses index 1, and the recorder gets exactly
		// the text that GetJsForEval builds.
		Assert.Equal (new[] { JsEvaluator.GetJsForEval ("1 + 1", 1) }, recorder.Loaded);
	}

	[Fact]
	public void WebViewWrapper_LoadJavaScript_RunsTheCode_AndItsResultsReachCallJavaResult ()
	{
		var callJavaResult = new CallJavaResult ();
		// The script calls exampleJsEvaluator.returnResultToJava itself, so it gets 'x3' with
		// index 4, recorded as "x3@4".
		new WebViewWrapper (Application.Context, callJavaResult).LoadJavaScript ("exampleJsEvaluator.returnResultToJava('x' + (1 + 2), 4)");
		Assert.Equal (new[] { "x3@4" }, callJavaResult.Calls);
	}

	[Fact]
	public void JavaScriptInterface_ReturnResultToJava_ReachesJsCallFinished ()
	{
		var callJavaResult = new CallJavaResult ();
		new JavaScriptInterface (callJavaResult).ReturnResultToJava ("v", 3);
		Assert.Equal (new[] { "v@3" }, callJavaResult.Calls);
	}

	[Fact]
	public void Invoker_GivenAnObjectOfAnotherType_ThrowsInvalidCastNamingBoth ()
	{
		// The evaluator's handle is a JsEvaluator Java object and not a JsCallback, so building
		// the invoker for IJsCallback fails with both class names in the message.
		var e = Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<IJsCallback> (evaluator.Handle, JniHandleOwnership.DoNotTransfer));
		Assert.Contains ("com/pelteno/softwarekeyjsevaluator/JsEvaluator", e.Message);
		Assert.Contains ("com.pelteno.softwarekeyjsevaluator.interfaces.JsCallback", e.Message);
	}

	[Fact]
	public void Errors_CrossBetweenJavaAndCSharpAsExceptionsWithTheirMessages ()
	{
		// A JavaScript syntax error, an index that has no callback, and an exception thrown by a
		// C# callback each surface here as exceptions that keep their type name and message.
		var syntax = Assert.Throws<System.Exception> (() => evaluator.Evaluate ("2 +", callback));
		Assert.Contains ("SyntaxError", syntax.Message);

		var unknownIndex = Assert.Throws<System.Exception> (() => evaluator.JsCallFinished ("x", new Integer (9)));
		Assert.Contains ("IndexOutOfBoundsException", unknownIndex.Message);

		var fromCallback = Assert.Throws<System.Exception> (() => evaluator.Evaluate ("1", new ThrowingCallback ()));
		Assert.Contains ("InvalidOperationException: callback failed", fromCallback.Message);
	}

	class ThrowingCallback : Java.Lang.Object, IJsCallback {
		public void OnResult (string value) => throw new InvalidOperationException ("callback failed");
	}
}
