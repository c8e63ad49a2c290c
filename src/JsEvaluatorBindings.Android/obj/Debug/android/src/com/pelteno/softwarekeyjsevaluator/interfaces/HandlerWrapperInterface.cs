using Android.Runtime;

namespace Com.Pelteno.Softwarekeyjsevaluator.Interfaces {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator.interfaces']/interface[@name='HandlerWrapperInterface']"
	[Register ("com/pelteno/softwarekeyjsevaluator/interfaces/HandlerWrapperInterface", "", "Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IHandlerWrapperInterfaceInvoker")]
	public interface IHandlerWrapperInterface : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.softwarekeyjsevaluator.interfaces']/interface[@name='HandlerWrapperInterface']/method[@name='post' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("post", "(Ljava/lang/Runnable;)V", "GetPost_Ljava_lang_Runnable_Handler:Com.Pelteno.Softwarekeyjsevaluator.Interfaces.IHandlerWrapperInterfaceInvoker, Client.JsEvaluatorBindings.Android")]
		void Post (Java.Lang.IRunnable p0);

	}
}
