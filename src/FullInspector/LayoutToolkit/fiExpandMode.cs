/*
 * Layout sizing modes: Expand is the zero default, and Fixed is the alternative.
 */
namespace FullInspector.LayoutToolkit {
    public enum fiExpandMode {
        Expand = 0,
        Fixed = 1
    }
}
