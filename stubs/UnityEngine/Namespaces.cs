// Stands in for UnityEngine.UI, Events, EventSystems, Analytics and SocialPlatforms: files only import them, so each holds one placeholder type to exist.
namespace UnityEngine.UI { internal static class Placeholder { } }
namespace UnityEngine.Events { internal static class Placeholder { } }
namespace UnityEngine.EventSystems { internal static class Placeholder { } }
namespace UnityEngine.Analytics { internal static class Placeholder { } }
namespace UnityEngine.SocialPlatforms { internal static class Placeholder { } }
