using System;
using Android.Runtime;

namespace Com.Pelteno.Softwarekeyjsevaluator.Interfaces {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator.interfaces']/interface[@name='CallJavaResultInterface']"
	[Register ("com/pelteno/softwarekeyjsevaluator/interfaces/CallJavaResultInterface", "", "Com.Pelteno.Softwarekeyjsevaluator.Interfaces.ICallJavaResultInterfaceInvoker")]
	public interface ICallJavaResultInterface : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator.interfaces']/interface[@name='CallJavaResultInterface']/method[@name='jsCallFinished' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Integer']]"
		[Register ("jsCallFinished", "(Ljava/lang/String;Ljava/lang/Integer;)V", "GetJsCallFinished_Ljava_lang_String_Ljava_lang_Integer_Handler:Com.Pelteno.Softwarekeyjsevaluator.Interfaces.ICallJavaResultInterfaceInvoker, Client.JsEvaluatorBindings.Android")]
		void JsCallFinished (string p0, Java.Lang.Integer p1);

	}
}
