/*
 * Parameterless delegate with no result, which DelayedAction calls when its delay runs out.
 */
namespace ZenviRix
{
    public delegate void Action();
}
