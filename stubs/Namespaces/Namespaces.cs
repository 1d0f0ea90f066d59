// Stand-in for namespaces that the game only names in `using` lines (nothing in them is used).
namespace UnityEngine.UI { internal class Placeholder {} }
namespace ArabicSupport { internal class Placeholder {} }
namespace GameDataEditor { internal class Placeholder {} }
namespace DG.Tweening { internal class Placeholder {} }
namespace Tapjoy { internal class Placeholder {} }
