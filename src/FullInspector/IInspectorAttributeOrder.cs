namespace FullInspector {
	/// <summary>
	/// An interface marking an attribute that effects the inspector property order.
	/// For example, this interface is implemented by the [InspectorOrderAttribute].
	/// </summary>
	public interface IInspectorAttributeOrder {
		/// <summary>
		/// Returns the visual order for the annotated property.
		/// </summary>
		double Order {
			// Read-only. A double lets a member fall between two others, for example 1.5 between 1
			// and 2.
			get;
		}
	}
}
