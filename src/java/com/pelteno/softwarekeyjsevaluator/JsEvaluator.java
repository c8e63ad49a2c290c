package com.pelteno.softwarekeyjsevaluator;

import android.content.Context;
import android.os.Handler;

import com.pelteno.softwarekeyjsevaluator.interfaces.CallJavaResultInterface;
import com.pelteno.softwarekeyjsevaluator.interfaces.HandlerWrapperInterface;
import com.pelteno.softwarekeyjsevaluator.interfaces.JsCallback;
import com.pelteno.softwarekeyjsevaluator.interfaces.JsEvaluatorInterface;
import com.pelteno.softwarekeyjsevaluator.interfaces.WebViewWrapperInterface;

import java.util.ArrayList;

/** Evaluates JavaScript in a WebView and hands each result to the callback given with the code. */
public class JsEvaluator implements CallJavaResultInterface, JsEvaluatorInterface {
    public static final String JS_NAMESPACE = "exampleJsEvaluator";

    protected WebViewWrapperInterface mWebViewWrapper;

    private final Context mContext;
    private final ArrayList<JsCallback> mResultCallbacks = new ArrayList<>();
    private HandlerWrapperInterface mHandler = new Handler()::post;

    public JsEvaluator(Context context) {
        mContext = context;
    }

    public static String escapeSlash(String str) {
        return str.replace("\\", "\\\\");
    }

    public static String escapeSingleQuotes(String str) {
        return str.replace("'", "\\'");
    }

    public static String escapeNewLines(String str) {
        return str.replace("\n", "\\n").replace("\r", "\\r");
    }

    public static String escapeClosingScript(String str) {
        return str.replace("</", "<\\/");
    }

    /** Script text that evaluates js and returns its result to the callback at callbackIndex. */
    public static String getJsForEval(String js, int callbackIndex) {
        String code = escapeClosingScript(escapeNewLines(escapeSingleQuotes(escapeSlash(js))));
        return String.format("%s.returnResultToJava(eval('%s'), %s);", JS_NAMESPACE, code, callbackIndex);
    }

    public ArrayList<JsCallback> getResultCallbacks() {
        return mResultCallbacks;
    }

    public WebViewWrapperInterface getWebViewWrapper() {
        if (mWebViewWrapper == null) mWebViewWrapper = new WebViewWrapper(mContext, this);
        return mWebViewWrapper;
    }

    public void setWebViewWrapper(WebViewWrapperInterface webViewWrapper) {
        mWebViewWrapper = webViewWrapper;
    }

    public void setHandler(HandlerWrapperInterface handler) {
        mHandler = handler;
    }

    @Override
    public void callFunction(String jsCode, JsCallback resultCallback, String name, Object... args) {
        evaluate(jsCode + ";\n" + JsFunctionCallFormatter.toString(name, args), resultCallback);
    }

    @Override
    public void evaluate(String js) {
        evaluate(js, null);
    }

    @Override
    public void evaluate(String js, JsCallback resultCallback) {
        int callbackIndex = mResultCallbacks.size();
        mResultCallbacks.add(resultCallback);
        getWebViewWrapper().loadJavaScript(getJsForEval(js, callbackIndex));
    }

    @Override
    public void jsCallFinished(final String value, Integer callIndex) {
        final JsCallback callback = mResultCallbacks.get(callIndex);
        if (callback != null) mHandler.post(() -> callback.onResult(value));
    }
}
