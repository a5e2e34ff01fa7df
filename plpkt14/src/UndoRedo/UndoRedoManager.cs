/*
 * Holds no state; only a public parameterless constructor.
 */
namespace plpkt14.UndoRedo
{
	public class UndoRedoManager
	{
		public UndoRedoManager()
		{
		}
	}
}
