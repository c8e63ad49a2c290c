package com.pelteno.softwarekeyjsevaluator.interfaces;

public interface WebViewWrapperInterface {
    void loadJavaScript(String javascript);
}
