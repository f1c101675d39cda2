namespace FullInspector {
	/// <summary>
	/// A node-less custom editor that has no back-reference to the GUI graph.
	/// </summary>
	public interface tkCustomEditor {
		/// <summary>
		/// Return the editor that will construct the editor.
		/// </summary>
		tkControlEditor GetEditor();
	}
}
