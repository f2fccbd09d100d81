// Stand-ins for TMPro, DG.Tweening, CandyCoded.HapticFeedback and UnityEngine.Purchasing.Security:
// the game's scripts only name these namespaces in a using, so each holds one empty type.
namespace TMPro
{
    public class Placeholder
    {
    }
}

namespace DG.Tweening
{
    public class Placeholder
    {
    }
}

namespace CandyCoded.HapticFeedback
{
    public class Placeholder
    {
    }
}

namespace UnityEngine.Purchasing.Security
{
    public class Placeholder
    {
    }
}
