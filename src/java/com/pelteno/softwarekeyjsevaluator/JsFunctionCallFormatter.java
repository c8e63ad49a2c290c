package com.pelteno.softwarekeyjsevaluator;

/** Builds the text of a JavaScript function call. */
public class JsFunctionCallFormatter {
    public static String paramToString(Object param) {
        if (param instanceof String) {
            String text = JsEvaluator.escapeSlash((String) param);
            return "'" + JsEvaluator.escapeNewLines(JsEvaluator.escapeSingleQuotes(text)) + "'";
        }
        return String.valueOf(param);
    }

    public static String toString(String functionName, Object... args) {
        StringBuilder params = new StringBuilder();
        for (Object arg : args) {
            if (params.length() > 0) params.append(", ");
            params.append(paramToString(arg));
        }
        return functionName + "(" + params + ")";
    }
}
