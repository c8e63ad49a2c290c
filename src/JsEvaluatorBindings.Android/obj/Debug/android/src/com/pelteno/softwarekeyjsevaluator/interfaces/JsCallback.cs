using System;
using Android.Runtime;

namespace Com.Pelteno.Softwarekeyjsevaluator.Interfaces {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator.interfaces']/interface[@name='JsCallback']"
	[Register ("com/pelteno/softwarekeyjsevaluator/interfaces/JsCallback", "", "Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallbackInvoker")]
	public interface IJsCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator.interfaces']/interface[@name='JsCallback']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onResult", "(Ljava/lang/String;)V", "GetOnResult_Ljava_lang_String_Handler:Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallbackInvoker, Client.JsEvaluatorBindings.Android")]
		void OnResult (string p0);

	}
}
