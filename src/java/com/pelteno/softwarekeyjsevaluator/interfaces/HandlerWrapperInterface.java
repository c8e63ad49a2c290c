package com.pelteno.softwarekeyjsevaluator.interfaces;

public interface HandlerWrapperInterface {
    void post(Runnable r);
}
