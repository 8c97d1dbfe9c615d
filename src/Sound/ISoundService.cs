/*
 * Contract for a sound player set up from a named resource, playing once, twice or three times
 * asynchronously.
 */
using System.Media;
using System.Threading.Tasks;

namespace ArcheryTimerSystem.Sound
{
    public interface ISoundService
    {
        Task PlayOnceAsync();
        Task PlayTwiceAsync();
        Task PlayThriceAsync();
        void Initialize(string resourceName);
        void Dispose();
    }
}
