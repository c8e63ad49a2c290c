package com.pelteno.softwarekeyjsevaluator.interfaces;

public interface CallJavaResultInterface {
    void jsCallFinished(String value, Integer callIndex);
}
