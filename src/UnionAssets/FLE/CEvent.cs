/*
 * Two callback shapes: one parameterless, and one receiving a CEvent.
 */
using System.Text; using System.Collections; 
namespace UnionAssets.FLE {
	public delegate void EventHandlerFunction();
	public delegate void DataEventHandlerFunction(CEvent e);
}
