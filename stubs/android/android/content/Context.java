// Stand-in for the Android framework's android.content.Context (no Android here): only what the library calls.
package android.content;

public class Context {
}
