using System;

namespace FullInspector.Internal {
	/// <summary>
	/// Both members return types rather than instances of the providers.
	/// </summary>
	public interface fiILoadedSerializers {
		/// <summary>
		/// Returns the default serializer provider type.
		/// </summary>
		Type DefaultSerializerProvider {
			get;
		}

		/// <summary>
		/// Returns all of the serializer providers that were compiled into Full Inspector.
		/// </summary>
		Type[] AllLoadedSerializerProviders {
			get;
		}
	}
}
