using System;
using Android.Runtime;

namespace Com.Pelteno.Softwarekeyjsevaluator.Interfaces {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator.interfaces']/interface[@name='JsEvaluatorInterface']"
	[Register ("com/pelteno/softwarekeyjsevaluator/interfaces/JsEvaluatorInterface", "", "Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsEvaluatorInterfaceInvoker")]
	public interface IJsEvaluatorInterface : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator.interfaces']/interface[@name='JsEvaluatorInterface']/method[@name='callFunction' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.pelteno.softwarekeyjsevaluator.interfaces.JsCallback'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Object...']]"
		[Register ("callFunction", "(Ljava/lang/String;Lcom/pelteno/softwarekeyjsevaluator/interfaces/JsCallback;Ljava/lang/String;[Ljava/lang/Object;)V", "GetCallFunction_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Ljava_lang_String_arrayLjava_lang_Object_Handler:Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsEvaluatorInterfaceInvoker, Client.JsEvaluatorBindings.Android")]
		void CallFunction (string p0, Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback p1, string p2, params Java.Lang.Object[] p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator.interfaces']/interface[@name='JsEvaluatorInterface']/method[@name='evaluate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("evaluate", "(Ljava/lang/String;)V", "GetEvaluate_Ljava_lang_String_Handler:Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsEvaluatorInterfaceInvoker, Client.JsEvaluatorBindings.Android")]
		void Evaluate (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator.interfaces']/interface[@name='JsEvaluatorInterface']/method[@name='evaluate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.pelteno.softwarekeyjsevaluator.interfaces.JsCallback']]"
		[Register ("evaluate", "(Ljava/lang/String;Lcom/pelteno/softwarekeyjsevaluator/interfaces/JsCallback;)V", "GetEvaluate_Ljava_lang_String_Lcom_pelteno_softwarekeyjsevaluator_interfaces_JsCallback_Handler:Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsEvaluatorInterfaceInvoker, Client.JsEvaluatorBindings.Android")]
		void Evaluate (string p0, Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IJsCallback p1);

	}
}
