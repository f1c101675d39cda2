// Stand-in for the OneSignal push SDK: only the types the game's platform interface names. Nothing
// registers for push.
using System.Collections.Generic;

public class OneSignal
{
    public enum LOG_LEVEL { NONE, FATAL, ERROR, WARN, INFO, DEBUG, VERBOSE }
    public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);
}
