/*
 * Decides, one overload each, whether an inspected property or method is of interest.
 */
namespace FullInspector
{
    public interface IInspectedMemberFilter
    {
        bool IsInterested(InspectedProperty property);
        bool IsInterested(InspectedMethod method);
    }
}
