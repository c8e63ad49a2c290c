using System;
using Android.Runtime;

namespace Com.Pelteno.Softwarekeyjsevaluator.Interfaces {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator.interfaces']/interface[@name='WebViewWrapperInterface']"
	[Register ("com/pelteno/softwarekeyjsevaluator/interfaces/WebViewWrapperInterface", "", "Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IWebViewWrapperInterfaceInvoker")]
	public interface IWebViewWrapperInterface : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator.interfaces']/interface[@name='WebViewWrapperInterface']/method[@name='loadJavaScript' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("loadJavaScript", "(Ljava/lang/String;)V", "GetLoadJavaScript_Ljava_lang_String_Handler:Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IWebViewWrapperInterfaceInvoker, Client.JsEvaluatorBindings.Android")]
		void LoadJavaScript (string p0);

	}
}
