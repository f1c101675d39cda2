/*
 * Lets a graph metadata item report whether it should be serialized.
 */
namespace FullInspector {
	public interface IGraphMetadataItemPersistent {
		bool ShouldSerialize();
	}
}
