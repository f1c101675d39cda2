namespace FullInspector.Internal {
	/// <summary>
	/// API for value proxies.
	/// </summary>
	public interface fiIValueProxyAPI {
		/// <summary>
		/// The value of the proxy.
		/// </summary>
		object Value {
			// Typed as object, so value types are boxed on each get and set.
			get;
			set;
		}

		/// <summary>
		/// Saves the state to native serialized data, if possible.
		/// </summary>
		void SaveState();

		/// <summary>
		/// Loads the state from native serialized data, if possible.
		/// </summary>
		void LoadState();
	}
}
