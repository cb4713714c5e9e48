// Stand-ins for namespaces of outside packages that the scripts name only in a using line.
namespace GUIAnimator
{
}

namespace UnityStandardAssets.CrossPlatformInput
{
}
