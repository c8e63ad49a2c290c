// What an app does with the bindings: gets a Context, creates a JsEvaluator, evaluates an expression and calls a
// JavaScript function with arguments; each result comes back to its callback.
using System;
using Android.App;
using Com.Pelteno.Softwarekeyjsevaluator;
using Com.Pelteno.Softwarekeyjsevaluator.Interfaces;

var jsEvaluator = new JsEvaluator (Application.Context);
jsEvaluator.Evaluate ("2 + 3", new PrintResult ("2 + 3"));
jsEvaluator.CallFunction ("function greet(name, apples) { return name + ' has ' + apples * 2 + ' apples'; }",
	new PrintResult ("greet"), "greet", new Java.Lang.String ("Ann O'Neil"), new Java.Lang.Integer (21));

class PrintResult : Java.Lang.Object, IJsCallback {
	readonly string label;

	public PrintResult (string label)
	{
		this.label = label;
	}

	public void OnResult (string value)
	{
		Console.WriteLine ($"{label}: {value}");
	}
}
