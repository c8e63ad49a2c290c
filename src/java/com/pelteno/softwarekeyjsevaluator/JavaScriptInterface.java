package com.pelteno.softwarekeyjsevaluator;

import android.webkit.JavascriptInterface;

import com.pelteno.softwarekeyjsevaluator.interfaces.CallJavaResultInterface;

/** The object that scripts in the WebView see as JsEvaluator.JS_NAMESPACE. */
public class JavaScriptInterface {
    private final CallJavaResultInterface mCallJavaResultInterface;

    public JavaScriptInterface(CallJavaResultInterface callJavaResult) {
        mCallJavaResultInterface = callJavaResult;
    }

    @JavascriptInterface
    public void returnResultToJava(String value, int callIndex) {
        mCallJavaResultInterface.jsCallFinished(value, callIndex);
    }
}
