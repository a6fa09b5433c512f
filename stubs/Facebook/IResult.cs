// Stand-in for the Facebook SDK for Unity: only the IResult interface that FacebookDelegate<T>
// constrains on. The game calls none of its members.
namespace Facebook.Unity {
    public interface IResult {
    }
}
