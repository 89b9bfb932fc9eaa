/*
 * A parameterless delegate that returns a TResult and is covariant in it.
 */
namespace Utility
{
    public delegate TResult Func<out TResult>();
}
