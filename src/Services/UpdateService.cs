/*
 * Carries an update check's result: notice level, latest version string and page URL.
 */
namespace ArcheryTimerSystem.Services
{
    public enum UpdateNoticeKind { None, Available, Critical }

    public struct UpdateDecision
    {
        public UpdateNoticeKind Kind;
        public string Latest;
        public string PageUrl;
    }
}
