// Part of the stand-in for Xamarin.Android's Mono.Android: the Java peer of a C# object that implements bound
// interfaces. Each call on it goes to n_invoke, a native method that the C# side registers.
package mono.android;

import java.lang.invoke.MethodType;
import java.lang.reflect.InvocationHandler;
import java.lang.reflect.Method;
import java.lang.reflect.Proxy;

public final class PeerProxy implements InvocationHandler {
    static native Object n_invoke(Object proxy, String iface, String name, String signature, Object[] args);

    public static Object create(Class<?>[] interfaces) {
        return Proxy.newProxyInstance(PeerProxy.class.getClassLoader(), interfaces, new PeerProxy());
    }

    @Override
    public Object invoke(Object proxy, Method method, Object[] args) {
        if (method.getDeclaringClass() == Object.class) {
            switch (method.getName()) {
                case "equals": return proxy == args[0];
                case "hashCode": return System.identityHashCode(proxy);
                default: return "mono.android.PeerProxy@" + Integer.toHexString(System.identityHashCode(proxy));
            }
        }
        String signature = MethodType.methodType(method.getReturnType(), method.getParameterTypes()).toMethodDescriptorString();
        return n_invoke(proxy, method.getDeclaringClass().getName().replace('.', '/'), method.getName(), signature, args);
    }
}
