using UnityEngine;

namespace FullInspector {
	/// <summary>
	/// An editors attribute provider that can return an editors label.
	/// </summary>
	public interface tkContextLabelRequest {
		/// <summary>
		/// Should be a valid GUIContent object with the label set or null if no label should be
		/// shown.
		/// </summary>
		GUIContent Label { get; set; }
	}
}
