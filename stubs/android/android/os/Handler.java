// Stand-in for the Android framework's android.os.Handler: there is no message loop here, so post runs the
// runnable at once, on the calling thread.
package android.os;

public class Handler {
    public final boolean post(Runnable r) {
        r.run();
        return true;
    }
}
