/*
 * Contract for redoing an action, reporting success as a bool.
 */
namespace plpkt14.UndoRedo
{
	public interface IRedo
	{
		bool Redo();
	}
}
