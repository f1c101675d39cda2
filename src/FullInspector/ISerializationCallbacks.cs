namespace FullInspector {
	/// <summary>
	/// This interface allows you to add custom pre-serialization and post-deserialization callbacks
	/// to your types.
	/// </summary>
	public interface ISerializationCallbacks {
		/// <summary>
		/// Occurs before the serialization happens, you can use this to do preparatory work before
		/// serialization happens.
		/// </summary>
		void OnBeforeSerialize();
		/// <summary>
		/// Pairs with OnBeforeSerialize and runs once serialization completes, so temporary
		/// preparation done there can be undone here.
		/// </summary>
		void OnAfterSerialize();

		/// <summary>
		/// Occurs before the deserialization happens, you can use this to do preparatory work before
		/// deserialization takes place.
		/// </summary>
		void OnBeforeDeserialize();

		/// <summary>
		/// Occurs after the deserialization is finished.
		/// </summary>
		void OnAfterDeserialize();
	}
}
