// Stand-in for Prime31's other plugin namespaces: the game's files import them and call none of their members.
namespace P31RestKit
{
}

namespace P31.RestKit
{
}

namespace P31.Logging
{
}

namespace P31.ThreadSafe
{
}

namespace P31.ObjectCompileTime
{
}
