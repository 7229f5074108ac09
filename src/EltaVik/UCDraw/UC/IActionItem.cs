/*
 * Declares an action that can be done, undone and redone.
 */
namespace EltaVik.UCDraw.UC
{
    public interface IActionItem
    {
        void Do();
        void Undo();
        void Redo();
    }
}
