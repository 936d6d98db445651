/*
 * Something that can be activated with a single parameterless call.
 */
namespace ZenviRix
{
    public interface IActivate
    {
        void Activate();
    }
}
