package com.pelteno.softwarekeyjsevaluator.interfaces;

public interface JsCallback {
    void onResult(String value);
}
