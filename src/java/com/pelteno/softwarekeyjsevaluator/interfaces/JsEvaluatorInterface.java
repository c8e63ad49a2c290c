package com.pelteno.softwarekeyjsevaluator.interfaces;

public interface JsEvaluatorInterface {
    void callFunction(String jsCode, JsCallback resultCallback, String name, Object... args);

    void evaluate(String js);

    void evaluate(String js, JsCallback resultCallback);
}
