using System;
using UnityEngine;
namespace FullInspector {
	/// <summary>
	/// Handles support for object references, assets or game objects in the scene.
	/// </summary>
	public interface ISerializationOperator {
		/// <summary>
		/// Retrieves the referenced UnityEngine.Object stored at the given id.
		/// </summary>
		UnityEngine.Object RetrieveObjectReference(int storageId);

		/// <summary>
		/// Stores the given object reference and returns its identifier.
		/// </summary>
		int StoreObjectReference(UnityEngine.Object obj);
	};
}
