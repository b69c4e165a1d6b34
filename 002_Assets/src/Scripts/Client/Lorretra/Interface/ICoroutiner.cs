/*
 * Contract for work that a caller polls with IsDone until it reports completion.
 */
namespace IxlaRio
{
    public interface ICoroutiner
    {
        bool IsDone();
    }
}
