// Stands in for the Android host: the small namespaces the app names, some of them only in a
// using line (those hold one internal type each, so that the namespace exists for the app).
namespace Android
{
    public class Resource
    {
        public class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
            public const int SimpleDropDownItem1Line = 17367050;
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public static readonly Color Transparent = new Color();
    }
}

namespace Android.Graphics.Drawables
{
    public class ColorDrawable
    {
        public ColorDrawable(Android.Graphics.Color color)
        {
        }
    }
}

namespace Java.Lang
{
    public class Object
    {
    }
}

namespace Java.Util { internal class Unused { } }
namespace Android.Content.PM { internal class Unused { } }
namespace Android.Util { internal class Unused { } }
namespace Android.Media { internal class Unused { } }
namespace Android.Gms.Common { internal class Unused { } }
namespace Android.Gms.Maps { internal class Unused { } }
namespace Android.Gms.Maps.Model { internal class Unused { } }
namespace Org.Json { internal class Unused { } }
