// Stand-in for the Android framework's android.webkit.WebSettings: only the JavaScript switch.
package android.webkit;

public class WebSettings {
    boolean javaScriptEnabled;

    public void setJavaScriptEnabled(boolean flag) {
        javaScriptEnabled = flag;
    }
}
