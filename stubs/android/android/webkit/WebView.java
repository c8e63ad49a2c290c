// Stand-in for the Android framework's android.webkit.WebView: no page is rendered; the <script> elements of
// the HTML it loads run in Rhino, in one scope per WebView, with each added JavaScript interface visible
// to them under its name.
package android.webkit;

import android.content.Context;

import java.util.regex.Matcher;
import java.util.regex.Pattern;

import org.mozilla.javascript.Scriptable;
import org.mozilla.javascript.ScriptableObject;

public class WebView {
    private static final Pattern SCRIPT = Pattern.compile("<script>(.*?)</script", Pattern.DOTALL | Pattern.CASE_INSENSITIVE);

    private final WebSettings mSettings = new WebSettings();
    private final Scriptable mScope;

    public WebView(Context context) {
        org.mozilla.javascript.Context cx = org.mozilla.javascript.Context.enter();
        try {
            mScope = cx.initStandardObjects();
        } finally {
            org.mozilla.javascript.Context.exit();
        }
    }

    public WebSettings getSettings() {
        return mSettings;
    }

    public void addJavascriptInterface(Object object, String name) {
        org.mozilla.javascript.Context.enter();
        try {
            ScriptableObject.putProperty(mScope, name, org.mozilla.javascript.Context.javaToJS(object, mScope));
        } finally {
            org.mozilla.javascript.Context.exit();
        }
    }

    public void loadDataWithBaseURL(String baseUrl, String data, String mimeType, String encoding, String historyUrl) {
        if (!mSettings.javaScriptEnabled) return;
        org.mozilla.javascript.Context cx = org.mozilla.javascript.Context.enter();
        try {
            Matcher script = SCRIPT.matcher(data);
            while (script.find()) cx.evaluateString(mScope, script.group(1), baseUrl, 1, null);
        } finally {
            org.mozilla.javascript.Context.exit();
        }
    }
}
