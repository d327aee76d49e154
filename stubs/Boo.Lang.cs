// Stand-in for Boo's runtime library: the one interface the scripts implement.
namespace Boo.Lang
{
    public interface ICallable
    {
        object Call(object[] args);
    }
}
