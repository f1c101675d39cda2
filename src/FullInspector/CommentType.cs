/*
 * Comment severity levels, rising in value from None through Error.
 */
namespace FullInspector {
    public enum CommentType {
        None = 0,
        Info = 1,
        Warning = 2,
        Error = 3
    }
}
