/*
 * Contract for undoing an action, reporting success as a bool.
 */
namespace plpkt14.UndoRedo
{
	public interface IUndo
	{
		bool Undo();
	}
}
