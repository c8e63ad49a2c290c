package com.pelteno.softwarekeyjsevaluator;

import android.content.Context;
import android.webkit.WebView;

import com.pelteno.softwarekeyjsevaluator.interfaces.CallJavaResultInterface;
import com.pelteno.softwarekeyjsevaluator.interfaces.WebViewWrapperInterface;

public class WebViewWrapper implements WebViewWrapperInterface {
    protected WebView mWebView;

    public WebViewWrapper(Context context, CallJavaResultInterface callJavaResult) {
        mWebView = new WebView(context);
        mWebView.getSettings().setJavaScriptEnabled(true);
        mWebView.addJavascriptInterface(new JavaScriptInterface(callJavaResult), JsEvaluator.JS_NAMESPACE);
    }

    @Override
    public void loadJavaScript(String javascript) {
        String html = "<script>" + javascript + "</script>";
        mWebView.loadDataWithBaseURL(null, html, "text/html", "UTF-8", null);
    }
}
