/*
 * A struct wrapping a single graph metadata field.
 */
namespace FullInspector {
	public struct fiGraphMetadataChild {
		public fiGraphMetadata Metadata;
	}
}
